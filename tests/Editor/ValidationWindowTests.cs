using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CyleNix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The validation windows. The SDK's validation asks LicKey, which refuses: the program's own
    /// path (InvoiceCheck.ValidateFile) shows that refusal; the result windows are then filled by
    /// the SDK object whose validation ran behind the check (its own engine, its own result).
    /// </summary>
    public class ValidationWindowTests
    {
        private static AlviNia.XML ValidatedBehindTheGate(string path, bool pdf, out bool ok)
        {
            var version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
            AlviNia.XML x = new AlviNia.XML("", ref version);
            var engine = (AlviNia.Validation.InvoiceValidation)EditorTests.Call(x, "QA_ValidationResult");
            if (pdf)
            {
                int len = 0;
                ok = engine.RunPdf(File.ReadAllBytes(path), x.GetZUGFeRD_XMLfromPDF(path, "", ref len));
            }
            else
            {
                ok = engine.Run(File.ReadAllBytes(path));
            }
            return x;
        }

        private static Label Verdict(Form f)
        {
            return ModalDriver.AllControls(f).OfType<Label>().First(l => l.Dock == DockStyle.Top && l.Font.Bold);
        }

        [Fact]
        public void ValidateFileShowsTheLicenceRefusal()
        {
            string xml = Path.Combine(EditorTests.TempDir(), "RE-2024-001.xml");
            UiThread.Run(() =>
            {
                EditorTests.SaveInvoice(xml);
                using (Form owner = new Form())
                using (ModalDriver d = new ModalDriver(owner))
                {
                    owner.Show();
                    InvoiceCheck.ValidateFile(owner, xml, "");
                    Assert.Single(d.Messages);
                    Assert.StartsWith("The invoice could not be validated:\r\nLicense Problem", d.Messages[0]);
                    Assert.Contains("needs a valid licence", d.Messages[0]);
                }
            });
        }

        [Fact]
        public void ResultWindowShowsTheVerdictOfAnXmlAndAPdfAndSavesItsReport()
        {
            string dir = EditorTests.TempDir();
            string xml = Path.Combine(dir, "RE-2024-001.xml");
            string pdf = Path.Combine(dir, "RE-2024-001.pdf");
            string report = Path.Combine(dir, "report.txt");
            UiThread.Run(() =>
            {
                EditorTests.SaveInvoice(xml);
                string plain = Path.Combine(dir, "letter.pdf");
                EditorTests.MakeInvoicePdf(plain, null, EditorTests.InvoiceLines);
                var version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
                AlviNia.XML merger = new AlviNia.XML("", ref version);
                merger.GetType().GetField("_licensed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(merger, true);
                Assert.True(merger.MergeXMLIntoPDF(xml, plain, pdf, true), merger.Last_Error);
                bool ok;
                AlviNia.XML x = ValidatedBehindTheGate(xml, false, out ok);
                Assert.True(ok, x.ValidationReport);
                using (ValidationResultForm f = new ValidationResultForm(x, xml, ok))
                using (ModalDriver d = new ModalDriver(f))
                {
                    f.Show();
                    Application.DoEvents();
                    Assert.StartsWith("Valid", Verdict(f).Text);
                    Assert.Contains("errors: 0", Verdict(f).Text);
                    d.Paths.Enqueue(report);
                    EditorTests.Call(f, "BtnSave_Click", f, EventArgs.Empty);
                    Assert.Equal(x.ValidationReport, File.ReadAllText(report, Encoding.UTF8));
                }
                x = ValidatedBehindTheGate(pdf, true, out ok);
                using (ValidationResultForm f = new ValidationResultForm(x, pdf, ok))
                {
                    f.Show();
                    Application.DoEvents();
                    Assert.Contains(Path.GetFileName(pdf), f.Text);
                    Assert.StartsWith(ok ? "Valid" : "Rejected", Verdict(f).Text);
                    Assert.Contains("errors: " + x.ValidationErrorCount, Verdict(f).Text);
                }
            });
        }

        [Fact]
        public void PdfTextCheckWindowShowsWhetherThePdfTextMatchesTheXml()
        {
            string dir = EditorTests.TempDir();
            string xml = Path.Combine(dir, "RE-2024-001.xml");
            UiThread.Run(() =>
            {
                EditorTests.SaveInvoice(xml);
                byte[] data = File.ReadAllBytes(xml);
                var match = AlviNia.Validation.PdfTextCheck.Compare(data, string.Join("\n", EditorTests.InvoiceLines));
                var differ = AlviNia.Validation.PdfTextCheck.Compare(data, "Invoice RE-2024-001\nTotal 99.99 EUR");
                Assert.Equal(1, match.Verdict);
                Assert.Equal(0, differ.Verdict);
                string shown = null;
                using (Form owner = new Form())
                using (ModalDriver d = new ModalDriver(owner))
                {
                    owner.Show();
                    d.OnWindow = w =>
                    {
                        shown = Verdict(w).Text;
                        return false;
                    };
                    InvoiceCheck.ShowPdfTextCheck(owner, Path.ChangeExtension(xml, ".pdf"), differ.Verdict, differ.Report, "");
                }
                Assert.Equal("PDF and XML differ", shown);
            });
        }
    }
}
