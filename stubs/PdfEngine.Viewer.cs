// Stand-in for the native PDF engine, continued (see PdfEngine.cs): the members DorvoNo's viewer
// calls besides those. Page images come from Debian's poppler-utils (pdftoppm), which renders
// the page to a PNG that is drawn onto the caller's device context: a renderer is not rebuilt.
// Text is written with PDFsharp, its fonts from PDFsharp's own failsafe font resolver.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Stubs
{
    public partial class PdfEngine
    {
        private double textSize = 12;
        // The standard fonts by StandardFontID, and the IDs added (font ID n is the n-th added).
        private static readonly string[] StandardFonts = { "Courier", "Courier-Bold", "Courier-BoldOblique", "Courier-Oblique", "Helvetica", "Helvetica-Bold", "Helvetica-BoldOblique", "Helvetica-Oblique", "Times-Roman", "Times-Bold", "Times-Italic", "Times-BoldItalic", "Symbol", "ZapfDingbats" };
        private readonly List<int> addedFonts = new List<int>();
        private string selectedFont = "Helvetica";

        // Renders the page at DPI and draws it at the DC's top-left corner. 1 on success, 0 when
        // there is no such page or pdftoppm fails.
        public int RenderPageToDC(double DPI, int Page, IntPtr DC)
        {
            Doc d = Current;
            if (d == null || Page < 1 || Page > PageCount() || DPI <= 0)
            {
                return 0;
            }
            string outBase = Path.Combine(Path.GetTempPath(), "pdfengine-" + Guid.NewGuid().ToString("N"));
            string renderFile = outBase + ".pdf";
            File.WriteAllBytes(renderFile, BytesOf(d));
            string args = string.Format(CultureInfo.InvariantCulture, "-f {0} -l {0} -r {1} -png -singlefile", Page, DPI);
            if (!string.IsNullOrEmpty(d.Password))
            {
                args += " -upw \"" + d.Password.Replace("\"", "\\\"") + "\"";
            }
            var start = new ProcessStartInfo("pdftoppm", args + " \"" + renderFile + "\" \"" + outBase + "\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(start))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                File.Delete(renderFile);
                if (p.ExitCode != 0 || !File.Exists(outBase + ".png"))
                {
                    return 0;
                }
            }
            byte[] png = File.ReadAllBytes(outBase + ".png");
            File.Delete(outBase + ".png");
            using (var image = new Bitmap(new MemoryStream(png)))
            using (Graphics g = Graphics.FromHdc(DC))
            {
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return 1;
        }

        // 1 when the file is an encrypted PDF (whether or not it opens without a password), else 0.
        public int FileEncryptionStatus(string FileName)
        {
            try
            {
                using (var doc = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(FileName)))
                {
                    return doc.IsEncrypted ? 1 : 0;
                }
            }
            catch (UglyToad.PdfPig.Exceptions.PdfDocumentEncryptedException)
            {
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        // The new font's ID, 0 for an unknown StandardFontID.
        public int AddStandardFont(int StandardFontID)
        {
            if (StandardFontID < 0 || StandardFontID >= StandardFonts.Length)
            {
                return 0;
            }
            addedFonts.Add(StandardFontID);
            return addedFonts.Count;
        }

        public int SelectFont(int FontID)
        {
            if (FontID < 1 || FontID > addedFonts.Count)
            {
                return 0;
            }
            selectedFont = StandardFonts[addedFonts[FontID - 1]];
            return 1;
        }

        public int SetTextSize(double TextSize)
        {
            textSize = TextSize;
            return 1;
        }

        // Text on the selected page, its baseline YPos points above the page's bottom edge.
        public int DrawText(double XPos, double YPos, string Text)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
            {
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
            PdfPage page = EditOf(d).Pages[d.SelectedPage - 1];
            using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                // The selected standard font, drawn in the TrueType family and style that match it.
                string family = selectedFont.StartsWith("Courier") ? "Courier New" : selectedFont.StartsWith("Times") ? "Times New Roman" : "Arial";
                XFontStyleEx style = (selectedFont.Contains("Bold") ? XFontStyleEx.Bold : XFontStyleEx.Regular)
                    | (selectedFont.Contains("Italic") || selectedFont.Contains("Oblique") ? XFontStyleEx.Italic : XFontStyleEx.Regular);
                gfx.DrawString(Text, new XFont(family, textSize, style), XBrushes.Black, XPos, page.Height.Point - YPos);
            }
            return 1;
        }

        // Takes the page's rotation and the origin of its media box into its content, so the page
        // is upright with its boxes at 0,0 and the size of the media box.
        public int NormalizePage(int NormalizeOptions)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            PdfPage page = EditOf(d).Pages[d.SelectedPage - 1];
            PdfRectangle box = page.MediaBox;
            double x0 = box.X1, y0 = box.Y1, w = box.Width, h = box.Height;
            int rotate = ((page.Rotate % 360) + 360) % 360;
            double[] m;
            switch (rotate)
            {
                case 90: m = new[] { 0, -1, 1, 0, -y0, w + x0 }; break;
                case 180: m = new[] { -1, 0, 0, -1, w + x0, h + y0 }; break;
                case 270: m = new[] { 0, 1, -1, 0, h + y0, -x0 }; break;
                default: m = new[] { 1, 0, 0, 1, -x0, -y0 }; break;
            }
            if (rotate != 0 || x0 != 0 || y0 != 0)
            {
                string cm = string.Join(" ", Array.ConvertAll(m, v => v.ToString("0.####", CultureInfo.InvariantCulture)));
                page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q " + cm + " cm\n"));
                page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes("\nQ\n"));
            }
            bool turned = rotate == 90 || rotate == 270;
            page.Elements.Remove("/Rotate");
            foreach (string key in new[] { "/CropBox", "/BleedBox", "/TrimBox", "/ArtBox" })
            {
                page.Elements.Remove(key);
            }
            page.MediaBox = new PdfRectangle(new XPoint(0, 0), new XPoint(turned ? h : w, turned ? w : h));
            return 1;
        }
    }
}
