using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using AlviNia;
using EldeRia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another. Shared with PdfFormsTests because both
    /// sign and because SigsettingsVariables are static.
    /// </summary>
    [Collection("SigningGui")]
    public class LocalSigningTests
    {
        /// <summary>A PDF object behind the licence check (LicKey refuses every key): its licensed state set as the object keeps it.</summary>
        internal static PDF LicensedPdf()
        {
            PDF pdf = new PDF("");
            // If the field is renamed, GetField gives null and SetValue throws, so the test fails
            // here.
            typeof(PDF).GetField("_Licensed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pdf, true);
            return pdf;
        }

        private static bool Sign(PDF pdf, string input, string output, string certificate, string tsa, bool cades, double width, ref string error, string password = "")
        {
            string mail = "";
            X509Certificate2 used = null;
            // The height is width / 3, so 180 gives a 180 x 60 box and 0 gives no box.
            return pdf.SignPDF(input, "", certificate, 2, "Approved", "test@example.org", "Test City", output, "", 300, 80, width, width / 3, 1, password, true, tsa, 30000, false, false, true, ref error, cades, false, TestCertificates.Password, ref mail, "", false, true, ref used);
        }

        [Fact]
        public void PfxSignatureWithTimestampVerifiesOverTheByteRange()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
            string output = Path.Combine(folder, "out.pdf");
            string error = "";
            using (var tsa = new LocalTsa())
                Assert.True(Sign(LicensedPdf(), input, output, TestCertificates.SignerPfxPath, tsa.Url, true, 180, ref error), error);

            var signature = SignedPdf.Verify(output);
            Assert.True(signature.SignatureIsValid);
            Assert.True(signature.SignatureIsTimestamped);
            Assert.Equal(TestCertificates.Signer().Thumbprint, signature.SignatureCertificate.Thumbprint);
            // ISO-8859-1 maps each byte to one char, so the binary parts do not break the regex
            // search.
            string text = File.ReadAllText(output, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            Assert.Matches(@"/Reason\s*\(Approved\)", text);
            // The box at 300/80 from the top left becomes [300 702 480 762], which puts the page
            // top at 842 points: 842 - 80 = 762, and 762 - 60 = 702.
            Assert.Matches(@"/Rect\s*\[300 702 480 762\]", text);
        }

        [Fact]
        public void SecondSignatureIsAppendedWithItsSubFilterAndTheBoxShowsTheText()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
            string once = Path.Combine(folder, "once.pdf"), twice = Path.Combine(folder, "twice.pdf");
            string error = "";
            Assert.True(Sign(LicensedPdf(), input, once, TestCertificates.SignerPfxPath, "", false, 180, ref error), error);
            // Signs once.pdf again, this time with DoCAdES.
            Assert.True(Sign(LicensedPdf(), once, twice, TestCertificates.SignerPfxPath, "", true, 0, ref error), error);

            // The first signature still holds over its byte range; each field has a name of its own; DoCAdES names the format.
            Assert.Equal(2, SignedPdf.VerifyAll(File.ReadAllBytes(twice)).Count(s => s.SignatureIsValid));
            string text = File.ReadAllText(twice, Encoding.GetEncoding("ISO-8859-1"));
            Assert.Equal(new[] { "Sig1", "Signature1", "Signature2" }, Regex.Matches(text, @"/FT\s*/Sig\s*/T\s*\((\w+)\)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Equal(new[] { "adbe.pkcs7.detached", "ETSI.CAdES.detached" }, Regex.Matches(text, @"/SubFilter\s*/([\w.]+)").Cast<Match>().Select(m => m.Groups[1].Value));
            // The box, 300/80 points from the top left and 180 x 60 large, shows the signature's text (at 72 dpi a pixel is a point).
            Process.Start(new ProcessStartInfo("pdftoppm", "-r 72 -x 300 -y 80 -W 180 -H 60 -png -singlefile \"" + twice + "\" \"" + twice + "\"") { UseShellExecute = false }).WaitForExit();
            using (Bitmap box = new Bitmap(twice + ".png"))
                Assert.Contains(Enumerable.Range(0, box.Width * box.Height).Select(i => box.GetPixel(i % box.Width, i / box.Width)), p => p.R < 128);
        }

        [Fact]
        public void PlainPkcs7SignatureAsTheProgramAsksForIt()
        {
            // SignConfig.SignFile: DoCAdES false, invisible, no time stamp.
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
            string error = "";
            // An empty output signs in place, so input is the file that is verified.
            Assert.True(Sign(LicensedPdf(), input, "", TestCertificates.SignerPfxPath, "", false, 0, ref error), error);
            var signature = SignedPdf.Verify(input);
            Assert.True(signature.SignatureIsValid);
            Assert.False(signature.SignatureIsTimestamped);
        }

        [Fact]
        public void EncryptedPdfIsRefusedWithTheReason()
        {
            string folder = SignedPdf.NewFolder();
            string input = Path.Combine(folder, "encrypted.pdf"), output = Path.Combine(folder, "out.pdf");
            using (PdfSharp.Pdf.PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(SignedPdf.Make(Path.Combine(folder, "in.pdf")), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                document.SecuritySettings.UserPassword = "user";
                document.SecuritySettings.OwnerPassword = "owner";
                ((PdfSharp.Pdf.Security.PdfStandardSecurityHandler)document.SecurityHandler).SetEncryptionToV5();
                document.Save(input);
            }
            // The update would go in unencrypted and the pages would no longer decode: no damaged file as success.
            // Without the password, as the windows sign, the reason is the same.
            foreach (string password in new[] { "user", "" })
            {
                string error = "";
                Assert.False(Sign(LicensedPdf(), input, output, TestCertificates.SignerPfxPath, "", false, 0, ref error, password));
                Assert.Equal("The PDF is encrypted and can't be signed: save it without password protection first.", error);
                Assert.False(File.Exists(output));
            }
        }

        [Fact]
        public void TextFileNamedPdfIsNotAValidPdfDocument()
        {
            string folder = SignedPdf.NewFolder();
            string input = Path.Combine(folder, "x.pdf");
            File.WriteAllText(input, "just some text");
            string error = "";
            Assert.False(Sign(LicensedPdf(), input, Path.Combine(folder, "out.pdf"), TestCertificates.SignerPfxPath, "", false, 0, ref error));
            Assert.Equal("The file is not a valid PDF document.", error);
        }

        [Fact]
        public void WithoutLicenceNothingIsSigned()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
            PDF pdf = new PDF("NOT-A-KEY");
            bool problem = false;
            pdf.LicenseProblem += () => problem = true;
            string error = "";
            Assert.False(Sign(pdf, input, Path.Combine(folder, "out.pdf"), TestCertificates.SignerPfxPath, "", true, 0, ref error));
            Assert.Equal("Not Licensed", error);
            Assert.True(problem);
            Assert.False(File.Exists(Path.Combine(folder, "out.pdf")));
        }

        [Fact]
        public void MissingCertificateGivesTheSignersMessage()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
            string output = Path.Combine(folder, "out.pdf");
            string error = "";
            // A serial that matches no certificate.
            Assert.False(Sign(LicensedPdf(), input, output, "0BADC0FFEE0BADC0FFEE", "", true, 0, ref error));
            Assert.Equal("Certificate not defined", error);
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void BatchSignerSignsEveryPdfDroppedIntoTheFolder()
        {
            string folder = SignedPdf.NewFolder();
            // The batch signer signs with the settings dialog's certificate and no PIN: here a PFX file without password.
            string pfx = Path.Combine(folder, "..", Path.GetFileName(folder) + ".pfx");
            File.WriteAllBytes(pfx, TestCertificates.Signer().Export(X509ContentType.Pfx, ""));
            // In the batch settings this field holds the PFX path.
            SigsettingsVariables.dSignCertSerial = pfx;
            SigsettingsVariables.dSigFormat = 1;
            SigsettingsVariables.dReason = "Batch";
            SigsettingsVariables.dEnableTS = false;
            PDF pdf = LicensedPdf();
            var stopped = new ManualResetEventSlim();
            pdf.SignFolderEvent += (ref string f) => f = folder;
            pdf.SigningStopped += () => stopped.Set();
            string error = "";
            pdf.StartSigning(ref error);
            Assert.Equal("", error);
            // A PDF still being written (8 parts over 4 s) is taken half-written under Mono: it ends whole in error/.
            byte[] whole = File.ReadAllBytes(SignedPdf.Make(Path.Combine(folder, "..", Path.GetFileName(folder) + ".pdf")));
            // FileShare.Read lets the signer open the file while it is still being written. Eight
            // chunks with 500 ms after each make 4 s.
            using (FileStream slow = new FileStream(Path.Combine(folder, "c.pdf"), FileMode.Create, FileAccess.Write, FileShare.Read))
                for (int i = 0; i < 8; i++, Thread.Sleep(500))
                {
                    // Chunk i runs from i * len / 8 to (i + 1) * len / 8, so the last one ends
                    // exactly at len. For len 1001 the bounds are 0, 125, ..., 875, 1001.
                    slow.Write(whole, i * whole.Length / 8, (i + 1) * whole.Length / 8 - i * whole.Length / 8);
                    slow.Flush();
                }
            SignedPdf.Make(Path.Combine(folder, "a.pdf"));
            SignedPdf.Make(Path.Combine(folder, "b.pdf"));
            string a = Path.Combine(folder, "signed", "a.pdf"), b = Path.Combine(folder, "signed", "b.pdf");
            // Waits up to 300 x 100 ms = 30 s.
            for (int i = 0; i < 300 && !(File.Exists(a) && File.Exists(b)); i++)
                Thread.Sleep(100);
            pdf.StopSigning();
            Assert.True(stopped.Wait(10000));
            Assert.True(SignedPdf.Verify(a).SignatureIsValid);
            Assert.True(SignedPdf.Verify(b).SignatureIsValid);
            // The file taken half-written must still end complete in error/.
            Assert.Equal(whole, File.ReadAllBytes(Path.Combine(folder, "error", "c.pdf")));
            // Every PDF has been moved out of the watched folder.
            Assert.Empty(Directory.GetFiles(folder, "*.pdf"));
        }
    }
}
