using System.IO;
using CyleNix;
using Xunit;

namespace Tests
{
    /// <summary>Job 5, local certificate: SignConfig.SignFileUI (what SignPanel's Sign button calls) with the certificate the settings name by serial number.</summary>
    [Collection("SigningGui")]
    public class LocalSigningGuiTests
    {
        [Theory]
        [InlineData(false)] // SignPanel's default: XML.SignPDF
        [InlineData(true)]  // UseStaticPDFSign: PDF.Sign_PDF
        public void SignsWithTheStoreCertificateAndTheSignatureVerifies(bool useStatic)
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                {
                    SignConfig.CertSerial = setup.Certificate.SerialNumber;
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "", level = "";
                    Assert.True(SignConfig.SignFileUI(input, output, "", "I have seen this document", useStatic, ref error, ref level), error);
                    var signature = SignedPdf.Verify(output);
                    Assert.True(signature.SignatureIsValid);
                    Assert.Equal(setup.Certificate.Thumbprint, signature.SignatureCertificate.Thumbprint);
                }
            });
        }

        [Fact]
        public void MissingCertificateGivesTheSignersMessage()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                {
                    SignConfig.CertSerial = "0BADC0FFEE0BADC0FFEE";
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "", level = "";
                    Assert.False(SignConfig.SignFileUI(input, output, "", "I have seen this document", false, ref error, ref level));
                    Assert.Equal("Certificate not defined", error);
                    Assert.False(File.Exists(output));
                }
            });
        }

        [Fact]
        public void WithoutLicenceTheCodeAsksForOneAndSignsNothing()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (ModalAnswers answers = new ModalAnswers())
                {
                    AlviNia.ZUGFeRDCache.SomethingIsLicensed = false;
                    SignConfig.CertSerial = setup.Certificate.SerialNumber;
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "", level = "";
                    Assert.False(SignConfig.SignFileUI(input, output, "NOT-A-KEY", "", false, ref error, ref level));
                    Assert.Equal("No valid licence installed.", error);
                    Assert.StartsWith("Digital signatures need a valid licence.", Assert.Single(answers.Texts));
                    Assert.False(File.Exists(output));
                }
            });
        }
    }
}
