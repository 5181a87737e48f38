using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyleNix;
using Xunit;

namespace Tests
{
    /// <summary>Signing with a local certificate: the Sign PDF button of SignPanel (SignConfig.SignFileUI) with the certificate the settings name by serial number.</summary>
    [Collection("SigningGui")]
    public class LocalSigningGuiTests
    {
        /// <summary>Signs through a SignPanel on a shown window and returns the message it shows.</summary>
        private static string SignWithPanel(string input, bool useStatic)
        {
            // The driver answers every window with true and collects the message texts.
            using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
            using (Form host = new Form())
            {
                SignPanel panel = new SignPanel { Dock = DockStyle.Fill, UseStaticPDFSign = useStatic };
                host.Controls.Add(panel);
                host.Show();
                panel.SetFile(input);
                // btnSign is not public, so it is reached through reflection.
                SigningGuiSetup.Field<Button>(panel, "btnSign").PerformClick();
                // The message can arrive after the click returns; Single() fails if more than one
                // was shown.
                Assert.True(SigningGuiSetup.WaitFor(() => answers.Messages.Count > 0, 10));
                return answers.Messages.Single();
            }
        }

        [Theory]
        [InlineData(false)] // SignPanel's default: XML.SignPDF
        [InlineData(true)]  // UseStaticPDFSign: PDF.Sign_PDF
        public void SignsWithTheStoreCertificateAndTheSignatureVerifies(bool useStatic)
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                {
                    // The serial number selects the certificate used to sign.
                    SignConfig.CertSerial = setup.Certificate.SerialNumber;
                    string input = setup.Pdf("invoice.pdf");
                    // SignPanel proposes name_signed.pdf beside the input.
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    Assert.Equal("The PDF was signed:\r\n" + output, SignWithPanel(input, useStatic));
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
                    // A serial that picks no certificate; the expected message confirms that.
                    SignConfig.CertSerial = "0BADC0FFEE0BADC0FFEE";
                    string input = setup.Pdf("invoice.pdf");
                    Assert.Equal("Signing failed: Certificate not defined", SignWithPanel(input, false));
                    // A failed signature leaves no output file.
                    Assert.False(File.Exists(Path.Combine(setup.Folder, "invoice_signed.pdf")));
                }
            });
        }

        [Fact]
        public void WithoutLicenceTheCodeAsksForOneAndSignsNothing()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
                {
                    // Set after SigningGuiSetup is created, so it is the state the signer sees.
                    AlviNia.ZUGFeRDCache.SomethingIsLicensed = false;
                    SignConfig.CertSerial = setup.Certificate.SerialNumber;
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "", level = "";
                    Assert.False(SignConfig.SignFileUI(input, output, "NOT-A-KEY", "", false, ref error, ref level));
                    Assert.Equal("No valid licence installed.", error);
                    // Exactly one message box is shown, and it asks for a licence.
                    Assert.StartsWith("Digital signatures need a valid licence.", Assert.Single(answers.Messages));
                    Assert.False(File.Exists(output));
                }
            });
        }
    }
}
