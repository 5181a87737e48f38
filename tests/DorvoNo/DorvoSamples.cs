using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Tests
{
    // PDFs made for the DorvoNo runs: four pages, each filled with its own colour, with an outline.
    internal static class DorvoSamples
    {
        public static readonly Color[] PageColours = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };

        public static string Dir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dorvo-tests");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static PdfDocument FourPages()
        {
            var doc = new PdfDocument();
            foreach (Color c in PageColours)
            {
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromPoint(300);
                page.Height = XUnit.FromPoint(400);
                using (XGraphics g = XGraphics.FromPdfPage(page))
                {
                    // The rectangle covers the whole 300 by 400 point page, so any rendered spot
                    // of a page shows its colour.
                    g.DrawRectangle(new XSolidBrush(XColor.FromArgb(c.R, c.G, c.B)), 0, 0, 300, 400);
                }
            }
            // Opened, so Section 1.1 shows under Chapter 1. Entries go to pages 1, 2 and 3; page 4
            // has none.
            PdfOutline chapter1 = doc.Outlines.Add("Chapter 1", doc.Pages[0], true);
            chapter1.Outlines.Add("Section 1.1", doc.Pages[1]);
            doc.Outlines.Add("Chapter 2", doc.Pages[2]);
            return doc;
        }

        public static string FourPagesFile()
        {
            string path = Path.Combine(Dir(), "four-pages.pdf");
            // Each call writes the same file again.
            FourPages().Save(path);
            return path;
        }

        // Raises a protected On* event method of a control, as the window system would.
        public static void Raise(Control c, string method, EventArgs e)
        {
            // The argument's exact runtime type picks the overload, e.g. MouseEventArgs for
            // OnMouseDown; with no match GetMethod gives null and Invoke throws.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static void Mouse(Control c, string method, MouseButtons b, int x, int y)
        {
            Raise(c, method, new MouseEventArgs(b, 1, x, y, 0));
        }
    }
}
