using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using AlviNia;
using Xunit;

namespace Tests
{
    /// <summary>The invoice PDF: template filled from the XML, converted, the XML embedded and found again.</summary>
    public class XmlInvoicePdfTests
    {
        private static string Template(string dir, string body)
        {
            string p = Path.Combine(dir, "template.docx");
            using (var zip = ZipFile.Open(p, ZipArchiveMode.Create))
            {
                // Each entry is written and closed before the next is created, and without a BOM.
                Action<string, string> put = (name, text) => { using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text); };
                put("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                put("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                put("word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>" + body + "</w:body></w:document>");
            }
            return p;
        }

        private static string DocText(string docx)
        {
            // Tags become spaces, so a phrase matches only when its text sits inside one run.
            using (var zip = ZipFile.OpenRead(docx))
            using (var r = new StreamReader(zip.GetEntry("word/document.xml").Open()))
                return System.Text.RegularExpressions.Regex.Replace(r.ReadToEnd(), "<[^>]+>", " ");
        }

        private static string SavedInvoice(XML x)
        {
            XmlInvoiceTests.BuildSample(x);
            string path = XmlInvoiceTests.XmlPath("pdfinvoice");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            return XmlInvoiceTests.Plain(path);
        }

        [Fact]
        public void Template_IsFilled_WithPlaceholdersAndOneRowPerItem()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x);
            string dir = Path.GetDirectoryName(xml);
            string template = Template(dir,
                "<w:p><w:r><w:t>Rechnung {Invoice</w:t></w:r><w:r><w:t>ID} vom {InvoiceDate}</w:t></w:r></w:p>" +
                "<w:tbl><w:tr><w:tc><w:p><w:r><w:t>{ItemNo}</w:t></w:r></w:p></w:tc><w:tc><w:p><w:r><w:t>{ItemName}</w:t></w:r></w:p></w:tc><w:tc><w:p><w:r><w:t>{ItemTotal}</w:t></w:r></w:p></w:tc></w:tr></w:tbl>" +
                "<w:p><w:r><w:t>Summe {GrandTotal} {Currency} {Unknown}</w:t></w:r></w:p>");
            string docx = Path.Combine(dir, "filled.docx");
            // The last argument true gives German formatting, 357,00 and 15.03.2024; false below
            // gives 357.00.
            Assert.True(x.CreateDocFromXML(xml, docx, ref template, "", true, "", true), x.LastError);
            string text = DocText(docx);
            Assert.Contains("Rechnung RE-2024-001 vom 15.03.2024", text);
            Assert.Contains("Widget", text);
            Assert.Contains("Service", text);
            Assert.Contains("200,00", text);
            Assert.Contains("Summe 357,00 EUR {Unknown}", text);
            Assert.DoesNotContain("{ItemName}", text);
        }

        [Fact]
        public void DocxToPdf_ThenMerge_GivesAPdfWithTheInvoiceXml()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x);
            string dir = Path.GetDirectoryName(xml);
            string template = Template(dir, "<w:p><w:r><w:rPr><w:b/></w:rPr><w:t>Muster GmbH</w:t></w:r></w:p>");
            string docx = Path.Combine(dir, "letter.docx");
            Assert.True(x.CreateDocFromXML(xml, docx, ref template, "", true, "", false), x.LastError);
            Assert.Contains("357.00", DocText(docx));
            string pdf = Path.Combine(dir, "letter.pdf");
            Assert.True(x.ConvertDOCX2PDF(docx, ref pdf, true, "", false), x.LastError);
            string output = Path.Combine(dir, "invoice.pdf");
            Assert.True(x.MergeXMLIntoPDF(xml, pdf, output, true, "", "", "Muster GmbH", "Rechnung RE-2024-001", "", ""), x.LastError);

            int length = 0;
            // The XML read back from the PDF must match the saved file byte for byte.
            Assert.Equal(File.ReadAllBytes(xml), x.GetZUGFeRD_XMLfromPDF(output, "", ref length));
            string version = "", level = "", name = "", type = "", meta = "";
            Assert.True(x.PDFAMetaProperties(output, ref version, ref level, ref name, "", ref type, ref meta), meta);
            Assert.Equal("factur-x.xml", name);
            // The sample saved as xInvoice is declared at level EN 16931.
            Assert.Equal("EN 16931", level);
            Assert.Equal("INVOICE", type);
            Assert.Contains("<pdfaid:part>3</pdfaid:part>", meta);
            // Without overwrite an existing output stays as it is.
            Assert.False(x.MergeXMLIntoPDF(xml, pdf, output, false, "", "", "", "", "", ""));
        }

        [Fact]
        public void Attachments_AreAdded_AndTheFingerprintChanges()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x);
            string dir = Path.GetDirectoryName(xml);
            string pdf = Path.Combine(dir, "plain.pdf");
            var doc = new PdfSharp.Pdf.PdfDocument();
            doc.AddPage();
            doc.Save(pdf);
            string note = Path.Combine(dir, "lieferschein.csv");
            File.WriteAllText(note, "pos;qty\n1;2\n");
            string output = Path.Combine(dir, "with-attachments.pdf");
            Assert.True(x.AddAttachments2PDF(pdf, new[] { xml, note }, output, true, ""), x.LastError);
            var attached = x.get_PDFAttachments(output);
            Assert.Equal(2, attached.Length);
            // An attachment is found by its file name, and its content must come back unchanged.
            Assert.Equal(File.ReadAllBytes(note), Array.Find(attached, a => a.FileName == "lieferschein.csv").Data);

            byte[] before = File.ReadAllBytes(output);
            // The SHA-256 must differ afterwards, yet another library must still open the file and
            // see its single page.
            byte[] after = x.ChangePDF_hashFingerPrint(before, "", "");
            Assert.NotEmpty(after);
            Assert.NotEqual(Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(before)), Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(after)));
            using (var reread = UglyToad.PdfPig.PdfDocument.Open(after))
                Assert.Equal(1, reread.NumberOfPages);
        }

        [Fact]
        public void Ascii2PDF_WritesTheTextOnPages()
        {
            var x = XmlInvoiceTests.Licensed();
            string dir = Path.Combine(Path.GetTempPath(), "xmlascii_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string letterhead = Path.Combine(dir, "letterhead.pdf");
            var doc = new PdfSharp.Pdf.PdfDocument();
            using (var g = PdfSharp.Drawing.XGraphics.FromPdfPage(doc.AddPage()))
                g.DrawRectangle(PdfSharp.Drawing.XBrushes.LightGray, 0, 0, 595, 40);
            doc.Save(letterhead);
            var text = new StringBuilder("Rechnung RE-1\n\nPos\tMenge\n");
            // 80 numbered lines after the header do not fit on one page, so "Zeile 80" has to land
            // on page 2.
            for (int i = 1; i <= 80; i++) text.Append("Zeile " + i + "\n");
            // Joining 60 nulls gives 59 spaces, each replaced by "wort ", making one long line
            // that has to be wrapped.
            text.Append(new string('x', 40) + " " + string.Join(" ", new string[60]).Replace(" ", "wort "));
            string output = Path.Combine(dir, "text.pdf");
            Assert.True(x.Ascii2PDF(text.ToString(), output, "", 0, 0, letterhead, true), x.LastError);
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(output))
            {
                Assert.Equal(2, pdf.NumberOfPages);
                Assert.Contains("Rechnung RE-1", pdf.GetPage(1).Text);
                Assert.Contains("Zeile 80", pdf.GetPage(2).Text);
            }
            // An empty output path makes Ascii2PDF return false.
            Assert.False(x.Ascii2PDF("text", "", "", 0, 0, "", false));
        }

        [Fact]
        public void MergeXMLIntoPDF_WithoutLicence_IsRefused()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x);
            string dir = Path.GetDirectoryName(xml);
            string pdf = Path.Combine(dir, "blank.pdf");
            var doc = new PdfSharp.Pdf.PdfDocument();
            doc.AddPage();
            doc.Save(pdf);
            var v = iXML.ZUGFeRDVersion.xInvoice;
            // Built with an empty key, unlike the instance from Licensed.
            var unlicensed = new XML("", ref v);
            // The key "NOT-A-KEY" is refused before any PDF is written, and LastError names the
            // licence.
            Assert.False(unlicensed.MergeXMLIntoPDF(xml, pdf, Path.Combine(dir, "out.pdf"), true, "", "NOT-A-KEY", "", "", "", ""));
            Assert.Equal("License Problem", unlicensed.LastError);
        }
    }
}
