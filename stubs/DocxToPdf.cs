// Stand-in for the maker's Word-to-PDF conversion (the PDF library's DOCX renderer), which can't
// be had here and is not rebuilt: it lays the document's paragraphs out as plain text lines on
// A4 pages with PDFsharp - one line per paragraph (wrapped at the page width), tabs as spaces,
// bold where the whole run is bold. Tables give one line per row with the cells side by side.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace SelravioPDF.NET
{
    public static class DocxToPdf
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        /// <summary>Writes the text of a DOCX as a PDF; false with the reason in Error when it can't.</summary>
        public static bool Convert(string DocxPath, string PdfPath, ref string Error)
        {
            try
            {
                XDocument doc;
                string unpacked = Path.Combine(Path.GetTempPath(), "docx-" + Guid.NewGuid().ToString("N"));
                try
                {
                    ZipFile.ExtractToDirectory(DocxPath, unpacked);
                    string body = Path.Combine(unpacked, "word", "document.xml");
                    if (!File.Exists(body))
                    {
                        Error = "not a Word document (word/document.xml missing): " + DocxPath;
                        return false;
                    }
                    doc = XDocument.Load(body);
                }
                finally
                {
                    if (Directory.Exists(unpacked))
                        Directory.Delete(unpacked, true);
                }
                var lines = new List<KeyValuePair<string, bool>>();
                XElement root = doc.Root.Element(W + "body");
                foreach (XElement block in root.Elements())
                {
                    if (block.Name == W + "p")
                        lines.Add(Paragraph(block));
                    else if (block.Name == W + "tbl")
                        foreach (XElement row in block.Elements(W + "tr"))
                            lines.Add(new KeyValuePair<string, bool>(string.Join("    ", row.Elements(W + "tc").Select(c => string.Join(" ", c.Elements(W + "p").Select(p => Paragraph(p).Key)))), false));
                }
                Write(lines, PdfPath);
                return true;
            }
            catch (Exception ex)
            {
                Error = "DOCX to PDF: " + ex.Message;
                return false;
            }
        }

        private static KeyValuePair<string, bool> Paragraph(XElement p)
        {
            var runs = p.Descendants(W + "r").ToList();
            string text = string.Concat(runs.SelectMany(r => r.Elements()).Select(e => e.Name == W + "t" ? e.Value : e.Name == W + "tab" ? "    " : e.Name == W + "br" ? " " : ""));
            bool bold = runs.Count > 0 && runs.All(r => r.Element(W + "rPr") != null && r.Element(W + "rPr").Element(W + "b") != null);
            return new KeyValuePair<string, bool>(text, bold);
        }

        private static void Write(List<KeyValuePair<string, bool>> lines, string pdfPath)
        {
            if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            using (PdfDocument pdf = new PdfDocument())
            {
                XFont normal = new XFont("Arial", 10);
                XFont bold = new XFont("Arial", 10, XFontStyleEx.Bold);
                const double margin = 56, lineHeight = 14;
                PdfPage page = null;
                XGraphics g = null;
                double y = 0;
                foreach (KeyValuePair<string, bool> line in lines)
                {
                    XFont font = line.Value ? bold : normal;
                    foreach (string part in Wrap(line.Key, font, 595 - 2 * margin))
                    {
                        if (g == null || y > 842 - margin)
                        {
                            g?.Dispose();
                            page = pdf.AddPage();
                            page.Size = PdfSharp.PageSize.A4;
                            g = XGraphics.FromPdfPage(page);
                            y = margin;
                        }
                        if (part.Length > 0)
                            g.DrawString(part, font, XBrushes.Black, margin, y);
                        y += lineHeight;
                    }
                }
                if (g == null)
                    pdf.AddPage();
                g?.Dispose();
                pdf.Save(pdfPath);
            }
        }

        // splits a line at spaces so that each part fits the width
        private static IEnumerable<string> Wrap(string text, XFont font, double width)
        {
            string line = "";
            foreach (string word in text.Split(' '))
            {
                string next = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && XGraphics.CreateMeasureContext(new XSize(595, 842), XGraphicsUnit.Point, XPageDirection.Downwards).MeasureString(next, font).Width > width)
                {
                    yield return line;
                    line = word;
                }
                else
                {
                    line = next;
                }
            }
            yield return line;
        }
    }
}
