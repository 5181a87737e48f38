using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyleNix;
using Xunit;

namespace Tests
{
    /// <summary>Wallet signing: from the signing request to the download, through the wallet stand-in that signing.xml's walleturl names.</summary>
    [Collection("SigningGui")]
    public class WalletSigningTests
    {
        private static void UseWallet(Stubs.WalletServer wallet)
        {
            // Every wallet setting is set here, so nothing left in signing.xml by an earlier run
            // takes part.
            SignConfig.Method = "wallet";
            SignConfig.WalletURL = wallet.ServerURL;
            SignConfig.WalletUser = "me@example.org";
            SignConfig.WalletAgent = wallet.AgentID;
            SignConfig.SetWalletSecret(wallet.AgentSecret, false);
            SignConfig.WalletSelf = true;
            SignConfig.WalletInvites = "";
        }

        [Fact]
        public void SignsThroughTheWalletFromRequestToDownload()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (Stubs.WalletServer wallet = Stubs.WalletServer.Start(0))
                using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
                {
                    UseWallet(wallet);
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "", level = "";
                    // SignFileUI hands a wallet signature to WalletSignForm.RunSign.
                    Assert.True(SignConfig.SignFileUI(input, output, "", "", false, ref error, ref level), error);
                    var signature = SignedPdf.Verify(output);
                    Assert.True(signature.SignatureIsValid);
                    // The signer must be the wallet's user certificate, not the test certificate
                    // that the setup put in the store.
                    Assert.Equal(wallet.UserCertificate.Thumbprint, signature.SignatureCertificate.Thumbprint);
                    // The pages the dialog opens are on the server of the setting (no browser here: the code's own fallback message names them).
                    Assert.Contains(answers.Messages, t => t.Contains(wallet.ServerURL + "/agent-approvals.html"));
                }
            });
        }

        [Fact]
        public void UnreachableWalletServerEndsWithItsError()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
                {
                    // The server is disposed before signing starts, so the URL kept in the
                    // settings no longer answers and the approval request has to fail.
                    using (Stubs.WalletServer wallet = Stubs.WalletServer.Start(0))
                        UseWallet(wallet);
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "";
                    Assert.False(WalletSignForm.RunSign(null, input, output, "", ref error));
                    Assert.StartsWith("WalletSignRequest: approval request failed: ", error);
                    // A failed request must leave no partial output file behind.
                    Assert.False(File.Exists(output));
                }
            });
        }

        [Fact]
        public void SignsIntoTheBoxDrawnInTheViewer()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (Stubs.WalletServer wallet = Stubs.WalletServer.Start(0))
                using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
                using (Form1 main = new Form1())
                {
                    UseWallet(wallet);
                    main.Show();
                    Application.DoEvents();
                    string input = setup.Pdf("invoice.pdf");
                    Assert.True(main.OpenPDF(input));
                    Application.DoEvents();
                    // No box has been drawn yet, so the item starts disabled.
                    Assert.False(main.SignInBoxItem.Enabled);
                    Panel panel = main.Viewer.Panel1;
                    // A left drag from (50, 60) to (150, 140) pixels marks the box, then a right
                    // click follows; only after all three is the item expected to be enabled.
                    DorvoSamples.Mouse(panel, "OnMouseDown", MouseButtons.Left, 50, 60);
                    DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Left, 150, 140);
                    DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Right, 100, 100);
                    Assert.True(main.SignInBoxItem.Enabled);
                    // The asserts below take the page as 595 by 842 points; scale turns panel
                    // pixels into points across the page width.
                    double scale = 595 / main.Viewer.PanelWidth;

                    main.SignInBoxItem.PerformClick();

                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    Assert.True(File.Exists(output), string.Join("\n", answers.Messages));
                    Assert.True(SignedPdf.Verify(output).SignatureIsValid);
                    Assert.Equal(output, main.Viewer.CurrentFile);
                    // The signature field sits on the box: 50, 60 .. 150, 140 pixels from the top left, in points from the bottom left.
                    string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(output));
                    // Last() takes the last signature field in the file, the one written latest.
                    Match rect = Regex.Matches(text, @"/FT\s*/Sig\b[^\]]*?/Rect\s*\[\s*([\d.]+)\s+([\d.]+)\s+([\d.]+)\s+([\d.]+)").Cast<Match>().Last();
                    double[] r = Enumerable.Range(1, 4).Select(i => double.Parse(rect.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
                    // PDF y counts up from the bottom. The box's lower pixel edge, 140, gives the
                    // smaller y, 842 - 140 * scale; with a scale of 1 that is 702. The precision
                    // of 0 compares whole points.
                    Assert.Equal(50 * scale, r[0], 0);
                    Assert.Equal(842 - 140 * scale, r[1], 0);
                    Assert.Equal(150 * scale, r[2], 0);
                    Assert.Equal(842 - 60 * scale, r[3], 0);
                }
            });
        }
    }
}
