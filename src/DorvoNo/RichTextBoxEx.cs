using System.Windows.Forms;

namespace DorvoNo
{
    /// <summary>
    /// A rich text box placed on the viewer; RetrieveRTB hands out the box itself for rendering.
    /// </summary>
    internal class RichTextBoxEx : RichTextBox
    {
        public RichTextBox RetrieveRTB
        {
            get
            {
                return this;
            }
        }
    }
}
