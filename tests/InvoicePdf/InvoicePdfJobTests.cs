using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using AlviNia;
using AlviNia.Validation;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SDK's invoice-PDF jobs on files made for the run: an invoice saved through XML.SaveXML
    /// (the sample of tests/Xml, number RE-2024-001, total 357.00 EUR) and PDFs drawn with PDFsharp.
    /// The objects are put into their licensed state as tests/Xml does. ValidateInvoicePDF and
    /// CheckPDFTextAgainstXML ask LicKey itself (QA_ValidationLicensed), which always refuses: their
    /// work is run here by the same steps they take after that check.
    /// </summary>
    public class InvoicePdfJobTests
    {
        /// <summary>
        /// Saves the sample invoice under the given profile and returns the path whose bytes later
        /// tests compare with what comes out of a PDF. The profile is set after BuildSample so the
        /// save uses the one asked for.
        /// </summary>
        private static string SavedInvoice(XML x, string name, iXML.ZUGFeRDProfile profile = iXML.ZUGFeRDProfile.comfort)
        {
            XmlInvoiceTests.BuildSample(x);
            x.ZUGFeRD_Profile = profile;
            string path = XmlInvoiceTests.XmlPath(name);
            var v = iXML.ZUGFeRDVersion.xInvoice;
            // SaveXML takes the version by ref. LastError is the failure message, so a refused
            // save shows its reason.
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            return XmlInvoiceTests.Plain(path);
        }

        /// <summary>A one-page PDF showing the given lines; optional files attached as they are named.</summary>
        private static string Pdf(string dir, string name, string[] lines, Action<PdfDocument> more = null)
        {
            // PDFsharp needs a font resolver to draw text. One is set only when none exists, so a
            // resolver set earlier in the run is kept.
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            string path = Path.Combine(dir, name);
            using (var doc = new PdfDocument())
            {
                PdfPage page = doc.AddPage();
                using (XGraphics g = XGraphics.FromPdfPage(page))
                {
                    var font = new XFont("DejaVu Sans", 11);
                    for (int i = 0; i < lines.Length; i++)
                        g.DrawString(lines[i], font, XBrushes.Black, 50, 60 + 18 * i);
                }
                // Runs after drawing and before Save, so attachments and security settings it adds
                // end up in the written file.
                more?.Invoke(doc);
                doc.Save(path);
            }
            return path;
        }

        /// <summary>
        /// Page text matching the sample: 2 x 100.00 = 200.00, 1.5 x 80.00 = 120.00, net 300.00, 19
        /// % of 300.00 = 57.00, gross 357.00. The page-text test swaps the "357.00" in one of these
        /// lines.
        /// </summary>
        private static readonly string[] Shown = { "Rechnung RE-2024-001", "Muster GmbH, Hauptstr. 1, 10115 Berlin", "Kunde AG", "Widget 2 x 100.00 = 200.00", "Service 1,5 x 80.00 = 120.00", "Netto 300.00  USt 19 % 57.00  Gesamt 357.00 EUR", "IBAN DE02120300000000202051" };

        private static string Merged(XML x, out string xml, iXML.ZUGFeRDProfile profile = iXML.ZUGFeRDProfile.comfort)
        {
            xml = SavedInvoice(x, "merge", profile);
            string dir = Path.GetDirectoryName(xml);
            string plain = Pdf(dir, "letter.pdf", Shown);
            string output = Path.Combine(dir, "RE-2024-001.pdf");
            Assert.True(x.MergeXMLIntoTargetPDF(xml, plain, output, true, "", "", "Muster GmbH", "Rechnung RE-2024-001", "", ""), x.LastError);
            return output;
        }

        private static InvoiceValidation Engine(XML x)
        {
            // The method is non-public, so reflection is used. If it is renamed, GetMethod gives
            // null and Invoke throws here instead of the test passing.
            return (InvoiceValidation)typeof(XML).GetMethod("QA_ValidationResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(x, null);
        }

        /// <summary>
        /// Each profile must come out with the XMP conformance level named beside it; comfort is
        /// reported as "EN 16931".
        /// </summary>
        [Theory]
        [InlineData(iXML.ZUGFeRDProfile.minimum, "MINIMUM")]
        [InlineData(iXML.ZUGFeRDProfile.basicwl, "BASIC WL")]
        [InlineData(iXML.ZUGFeRDProfile.basic, "BASIC")]
        [InlineData(iXML.ZUGFeRDProfile.comfort, "EN 16931")]
        [InlineData(iXML.ZUGFeRDProfile.extended, "EXTENDED")]
        [InlineData(iXML.ZUGFeRDProfile.xrechnung, "XRECHNUNG")]
        public void MergedPdf_IsAcceptedByThePdfValidation(iXML.ZUGFeRDProfile profile, string level)
        {
            var x = XmlInvoiceTests.Licensed();
            string xml;
            string pdf = Merged(x, out xml, profile);
            string version = "", conformance = "", name = "", type = "", meta = "";
            Assert.True(x.PDFAMetaProperties(pdf, ref version, ref conformance, ref name, "", ref type, ref meta), meta);
            Assert.Equal(level, conformance);

            // ValidateInvoicePDF itself stops at the licence check.
            Assert.False(x.ValidateInvoicePDF(pdf, ""));
            Assert.Equal("License Problem", x.LastError);
            // Behind it, QA_ValidateInvoice extracts the XML and runs RunPdf on both.
            int length = 0;
            byte[] data = x.GetZUGFeRD_XMLfromPDF(pdf, "", ref length);
            // The embedded XML must be the saved file byte for byte, with nothing re-encoded.
            Assert.Equal(File.ReadAllBytes(xml), data);
            var engine = Engine(x);
            engine.Language = "en";
            bool ok = engine.RunPdf(File.ReadAllBytes(pdf), data);
            Assert.True(ok, engine.Report());
            // No PDF rule may report anything at any verdict level, not only at error level.
            Assert.DoesNotContain(engine.Messages, m => m.RuleId.StartsWith("PDF-"));
            Assert.Equal(0, x.ValidationErrorCount);
            // The PDF checks called directly with the engine's scenario must also give an empty
            // list.
            Assert.Empty(AlviNia.Validation.PdfInvoiceChecks.Check(File.ReadAllBytes(pdf), engine.Scenario));
        }

        [Fact]
        public void Wait4PDF_MergesIntoAPdfThatAppearsLater_AndGivesUpOnAMissingOne()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x, "wait");
            string dir = Path.GetDirectoryName(xml);
            string made = Pdf(dir, "made.pdf", Shown);
            string late = Path.Combine(dir, "late.pdf");
            string output = Path.Combine(dir, "late_merged.pdf");
            // Copies under a ".part" name and then renames, so the awaited path never shows a
            // half-copied file. The 300 ms delay is well inside the 5000 ms wait.
            var writer = new Thread(() => { Thread.Sleep(300); File.Copy(made, late + ".part"); File.Move(late + ".part", late); });
            writer.Start();
            Assert.True(x.MergeXMLIntoPDFWait4PDF(xml, late, output, true, 5000), x.LastError);
            writer.Join();
            Assert.Equal(File.ReadAllBytes(xml), Encoding.UTF8.GetBytes(x.ExtractXML(output)));

            var y = XmlInvoiceTests.Licensed();
            // A fresh object, so LastError comes from this call alone. It waits 200 ms for a file
            // that never appears.
            Assert.False(y.MergeXMLIntoPDFWait4PDF(xml, Path.Combine(dir, "never.pdf"), output, true, 200));
            Assert.Equal("PDFInputPath did not exist or is locked", y.LastError);
        }

        [Fact]
        public void Attachments_AreListedNamedAndSaved()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x, "attach");
            string dir = Path.GetDirectoryName(xml);
            string note = Path.Combine(dir, "lieferschein.csv");
            File.WriteAllText(note, "pos;qty\n1;2\n");
            string plain = Pdf(dir, "letter.pdf", Shown);
            string pdf = Path.Combine(dir, "with-note.pdf");
            Assert.True(x.MergeXMLIntoPDF(xml, plain, pdf, true, note, "", "", "", "", ""), x.LastError);

            var y = XmlInvoiceTests.Licensed();
            Assert.True(y.LoadPDF2Mem(pdf));
            Assert.Equal(2, y.get_AttachmentCount());
            var names = new[] { y.get_AttachmentName(0), y.get_AttachmentName(1) };
            Assert.Contains("factur-x.xml", names);
            Assert.Contains("lieferschein.csv", names);
            // The test does not fix attachment order: the invoice is found by name and the other
            // attachment is 1 - ix.
            int ix = Array.IndexOf(names, "factur-x.xml");
            Assert.Equal(File.ReadAllBytes(xml), y.get_AttachmentBytes(ix));
            string saved = Path.Combine(dir, "saved.xml");
            Assert.True(y.SaveAttachment(saved, ix));
            Assert.Equal(File.ReadAllBytes(xml), File.ReadAllBytes(saved));
            // saved.xml already exists, so saving without the overwrite flag is refused; passing
            // true overwrites it.
            Assert.False(y.SaveAttachment(saved, 1 - ix));
            Assert.Equal("File exists: " + saved, y.LastError);
            Assert.True(y.SaveAttachment(saved, 1 - ix, true));
            Assert.Equal(File.ReadAllBytes(note), File.ReadAllBytes(saved));
            // Only indexes 0 and 1 exist.
            Assert.False(y.SaveAttachment(Path.Combine(dir, "none.bin"), 2));
            Assert.Equal("No attachment 2", y.LastError);
        }

        [Fact]
        public void PdfWithoutInvoice_GivesTheCodesMessage()
        {
            var x = XmlInvoiceTests.Licensed();
            // Used only for its directory.
            string dir = Path.GetDirectoryName(XmlInvoiceTests.XmlPath("none"));
            string pdf = Pdf(dir, "plain.pdf", Shown, d => d.AddEmbeddedFile("notes.txt", new MemoryStream(Encoding.ASCII.GetBytes("no invoice"))));
            // Starts at 7 to prove the call resets it to 0.
            int length = 7;
            Assert.Empty(x.GetZUGFeRD_XMLfromPDF(pdf, "", ref length));
            Assert.Equal(0, length);
            Assert.Equal("No invoice XML found in " + pdf, x.LastError);
            Assert.Equal("", x.ExtractXML(pdf));
            Assert.Equal(1, x.get_AttachmentCount(pdf));
        }

        [Fact]
        public void InvoiceUnderAWrongName_IsReadButRejected()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x, "wrongname");
            string dir = Path.GetDirectoryName(xml);
            // The invoice is embedded directly by PDFsharp under another name. Extraction still
            // finds it, but RunPdf must reject the file.
            string pdf = Pdf(dir, "wrong.pdf", Shown, d => d.AddEmbeddedFile("rechnung.xml", new MemoryStream(File.ReadAllBytes(xml))));
            int length = 0;
            byte[] data = x.GetZUGFeRD_XMLfromPDF(pdf, "", ref length);
            Assert.Equal(File.ReadAllBytes(xml), data);
            var engine = Engine(x);
            Assert.False(engine.RunPdf(File.ReadAllBytes(pdf), data));
            var ids = engine.Messages.Where(m => m.Source == "pdf").Select(m => m.RuleId).ToList();
            Assert.Contains("PDF-AF-04", ids);
            Assert.Contains("PDF-AF-01", ids);
            Assert.Contains("PDF-AF-02", ids);
            Assert.Contains("PDF-XMP-02", ids);
        }

        [Fact]
        public void EncryptedPdf_IsNotReadWithoutItsPassword()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml = SavedInvoice(x, "encrypted");
            string dir = Path.GetDirectoryName(xml);
            string pdf = Pdf(dir, "locked.pdf", Shown, d =>
            {
                d.AddEmbeddedFile("factur-x.xml", new MemoryStream(File.ReadAllBytes(xml)));
                // With a user password set, the file cannot be opened with "".
                d.SecuritySettings.UserPassword = "user";
                d.SecuritySettings.OwnerPassword = "owner";
            });
            int length = 0;
            Assert.Empty(x.GetZUGFeRD_XMLfromPDF(pdf, "", ref length));
            Assert.StartsWith("GetZUGFeRD_XMLfromPDF: ", x.LastError);
            Assert.False(x.MergeXMLIntoPDF(xml, pdf, Path.Combine(dir, "out.pdf"), true, "", "", "", "", "", ""));
            Assert.StartsWith("MergeXMLIntoPDF: ", x.LastError);
            // An unreadable file gives exactly one message, PDF-STRUCTURE, and no further rule
            // results.
            var checks = AlviNia.Validation.PdfInvoiceChecks.Check(File.ReadAllBytes(pdf), "en16931");
            Assert.Equal("PDF-STRUCTURE", Assert.Single(checks).RuleId);
            // With the owner password the attachments are read.
            var files = x.FileAttachments(pdf, "owner");
            Assert.Equal("factur-x.xml", Assert.Single(files).FileName);
            Assert.Equal(File.ReadAllBytes(xml), files[0].Data);
            var y = XmlInvoiceTests.Licensed();
            Assert.True(y.LoadPDF2Mem(pdf, "owner"));
            Assert.Equal(1, y.get_AttachmentCount());
            Assert.Equal("factur-x.xml", y.get_AttachmentName(0));
            Assert.Equal(File.ReadAllBytes(xml), y.get_AttachmentBytes(0));
        }

        [Fact]
        public void PageTextCheck_MatchesTheShownTotal_AndNamesAnotherOne()
        {
            var x = XmlInvoiceTests.Licensed();
            string xml;
            string pdf = Merged(x, out xml);
            string dir = Path.GetDirectoryName(pdf);
            // CheckPDFTextAgainstXML itself stops at the licence check and says why.
            Assert.Equal(-1, x.CheckPDFTextAgainstXML(pdf, ""));
            Assert.Equal("PDF text check: NOT CHECKABLE - License Problem", x.PDFTextCheckReport);

            // The page now shows 375.00 while the embedded XML still says 357.00.
            string plain = Pdf(dir, "other.pdf", Shown.Select(l => l.Replace("357.00", "375.00")).ToArray());
            string other = Path.Combine(dir, "other_merged.pdf");
            Assert.True(x.MergeXMLIntoPDF(xml, plain, other, true, "", "", "", "", "", ""), x.LastError);

            MethodInfo pageText = typeof(XML).GetMethod("QA_ExtractPdfText", BindingFlags.NonPublic | BindingFlags.Instance);
            int length = 0;
            string text = (string)pageText.Invoke(x, new object[] { pdf });
            Assert.Contains("357.00", text);
            var match = PdfTextCheck.Compare(x.GetZUGFeRD_XMLfromPDF(pdf, "", ref length), text);
            // Verdict 1 is a match and 0 a mismatch; -1 is not checkable, as above.
            Assert.True(match.Verdict == 1, match.Report);
            Assert.StartsWith("PDF text check: MATCH", match.Report);
            var differ = PdfTextCheck.Compare(x.GetZUGFeRD_XMLfromPDF(other, "", ref length), (string)pageText.Invoke(x, new object[] { other }));
            Assert.True(differ.Verdict == 0, differ.Report);
            Assert.StartsWith("PDF text check: MISMATCH", differ.Report);
            // The report names the XML's 357.00, the value the page no longer shows.
            Assert.Contains("MISSING  BT-112 grand total 357.00", differ.Report);
        }
    }
}
