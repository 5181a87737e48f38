using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DorvoNo
{
    internal partial class pdf
    {
        public pdf(string LicenseKey)
        {
            this.LicenseKey = LicenseKey;
            this.PDFPath = "";
            this.pass = "";
            this.QP = this[LicenseKey];
        }

        /// <summary>
        /// A new engine instance (the managed stand-in of the PDF engine).
        /// </summary>
        public object this[string LicenseKey]
        {
            get
            {
                return new Stubs.PdfEngine();
            }
        }

        public int Pages
        {
            get
            {
                return Conversions.ToInteger(NewLateBinding.LateGet(this.QP, null, "PageCount", new object[0], null, null, null));
            }
        }

        public int BookMarkCount
        {
            get
            {
                return Conversions.ToInteger(NewLateBinding.LateGet(this.QP, null, "OutlineCount", new object[0], null, null, null));
            }
        }

        /// <summary>
        /// Loads a file with the stored password. Raises DocumentIs_Encrypted or
        /// DocumentIs_NotEncrypted for the file, then, when it loaded, GotNewFileName and
        /// TriggerEvents. A file that does not load (damaged, or encrypted without the right
        /// password) returns false and keeps the document shown before.
        /// </summary>
        public bool OpenPDF(string FileName)
        {
            object previous = NewLateBinding.LateGet(this.QP, null, "SelectedDocument", new object[0], null, null, null);
            object loaded = NewLateBinding.LateGet(this.QP, null, "LoadFromFile", new object[] { FileName, this.pass }, null, null, null);
            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(this.QP, null, "FileEncryptionStatus", new object[] { FileName }, null, null, null), 0, false))
            {
                DocumentIs_NotEncrypted?.Invoke();
            }
            else
            {
                DocumentIs_Encrypted?.Invoke();
            }
            if (!Operators.ConditionalCompareObjectEqual(loaded, 1, false))
            {
                return false;
            }
            if (Operators.ConditionalCompareObjectNotEqual(previous, 0, false))
            {
                NewLateBinding.LateCall(this.QP, null, "RemoveDocument", new object[] { previous }, null, null, null, true);
            }
            GotNewFileName?.Invoke(FileName);
            this.PDFPath = FileName;
            TriggerEvents?.Invoke();
            return true;
        }

        /// <summary>
        /// Draws a page of the loaded document at DPI onto the device context.
        /// </summary>
        public bool Render2DC(IntPtr hdc, long DPI, long Page)
        {
            object rendered = NewLateBinding.LateGet(this.QP, null, "RenderPageToDC", new object[] { (double)DPI, checked((int)Page), hdc }, null, null, null);
            return Operators.ConditionalCompareObjectEqual(rendered, 1, false);
        }

        /// <summary>
        /// Writes the text of the rich text box into a new PDF, line by line where the box lays
        /// its lines out, each in the style of its font, one page per box height. DPI converts the box's pixels to points and
        /// Zoom scales the result. With SetCreator the creator and producer are set as well.
        /// </summary>
        public bool RenderRTF2PDF(ref RichTextBox rtfBox, ref byte[] PDFOut, int DPI, bool SetCreator, float Zoom)
        {
            object engine = this[""];
            double scale = 72.0 / DPI * Zoom;
            NewLateBinding.LateCall(engine, null, "NewDocument", new object[0], null, null, null, true);
            NewLateBinding.LateCall(engine, null, "SetPageDimensions", new object[] { rtfBox.Width * scale, rtfBox.Height * scale }, null, null, null, true);
            // The box lays its lines out once it has a window handle.
            IntPtr hwnd = rtfBox.Handle;
            int selStart = rtfBox.SelectionStart;
            int selLength = rtfBox.SelectionLength;
            string text = rtfBox.Text;
            // Helvetica, Helvetica-Bold, Helvetica-Oblique and Helvetica-BoldOblique (standard fonts
            // 4, 5, 7, 6), indexed by the bold and italic bits of a FontStyle.
            int[] styleFonts = new int[] { 4, 5, 7, 6 };
            for (int i = 0; i < styleFonts.Length; i++)
            {
                styleFonts[i] = Conversions.ToInteger(NewLateBinding.LateGet(engine, null, "AddStandardFont", new object[] { styleFonts[i] }, null, null, null));
            }
            int pageTop = 0;
            int start = 0;
            while (start < text.Length)
            {
                int line = rtfBox.GetLineFromCharIndex(start);
                int end = start;
                while (end < text.Length && text[end] != '\n' && rtfBox.GetLineFromCharIndex(end) == line)
                {
                    end++;
                }
                Point pos = rtfBox.GetPositionFromCharIndex(start);
                rtfBox.Select(start, 1);
                Font font = rtfBox.SelectionFont ?? rtfBox.Font;
                int lineHeight = font.Height;
                if (pos.Y + lineHeight - pageTop > rtfBox.Height && pos.Y > pageTop)
                {
                    NewLateBinding.LateCall(engine, null, "NewPage", new object[0], null, null, null, true);
                    pageTop = pos.Y;
                }
                string lineText = text.Substring(start, end - start).TrimEnd('\r');
                if (lineText.Trim().Length > 0)
                {
                    NewLateBinding.LateCall(engine, null, "SelectFont", new object[] { styleFonts[(int)font.Style & 3] }, null, null, null, true);
                    NewLateBinding.LateCall(engine, null, "SetTextSize", new object[] { font.SizeInPoints * Zoom }, null, null, null, true);
                    double baseline = (pos.Y - pageTop) * scale + font.SizeInPoints * Zoom;
                    NewLateBinding.LateCall(engine, null, "DrawText", new object[] { pos.X * scale, (rtfBox.Height * scale) - baseline, lineText }, null, null, null, true);
                }
                start = end < text.Length && text[end] == '\n' ? end + 1 : end;
            }
            rtfBox.Select(selStart, selLength);
            PDFOut = (byte[])NewLateBinding.LateGet(engine, null, "SaveToVariant", new object[0], null, null, null);
            if (SetCreator)
            {
                this.ChangeCreator(ref PDFOut);
            }
            return PDFOut != null && PDFOut.Length > 0;
        }

        /// <summary>
        /// Normalises every page of the engine's selected document: page rotation and box origin
        /// are taken into the page content, so drawing and page boxes start at 0,0 upright.
        /// </summary>
        public void NormalisePDFPages(ref object PDFObject)
        {
            int count = Conversions.ToInteger(NewLateBinding.LateGet(PDFObject, null, "PageCount", new object[0], null, null, null));
            for (int page = 1; page <= count; page++)
            {
                NewLateBinding.LateCall(PDFObject, null, "SelectPage", new object[] { page }, null, null, null, true);
                NewLateBinding.LateCall(PDFObject, null, "NormalizePage", new object[] { 0 }, null, null, null, true);
            }
            this.lastNormalisePDFPagesID = Conversions.ToInteger(NewLateBinding.LateGet(PDFObject, null, "SelectedDocument", new object[0], null, null, null));
        }
    }
}
