using System.Runtime.InteropServices;

namespace DorvoNo
{
    /// <summary>
    /// COM interface of the viewer control: its public properties and methods.
    /// </summary>
    [Guid(PDFControl.InterfaceId)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    internal interface iPDFControl
    {
        string CurrentFile { get; }
        string PDFFile { get; }
        int Pages { get; }
        double PanelWidth { get; }
        double PanelHeight { get; }
        int BookMarkCount { get; }
        object WorkingObject { get; }
        void RenderRTF2PDF();
        bool OpenPDF(string FileName, string Password = "");
        void NewPage(int Page, int AllPages);
    }
}
