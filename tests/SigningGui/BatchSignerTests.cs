using System.IO;
using System.Windows.Forms;
using CyleNix;
using Xunit;

namespace Tests
{
    /// <summary>The batch signer window watches a folder and signs every PDF put into it.</summary>
    [Collection("SigningGui")]
    public class BatchSignerTests
    {
        [Fact]
        public void SignsBothPdfsDroppedIntoTheWatchedFolder()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (ModalDriver answers = new ModalDriver
                {
                    OnWindow = f =>
                    {
                        // "Signature Appearance": the certificate is chosen in EldeRia's signature settings.
                        EldeRia.SignatureSettings settings = f as EldeRia.SignatureSettings;
                        if (settings != null)
                        {
                            // The driver answers every window with true; only SignatureSettings
                            // gets the serial number filled in.
                            settings.certserial.Text = setup.Certificate.SerialNumber;
                            settings.OK_Button.PerformClick();
                        }
                        return true;
                    }
                })
                {
                    // AutoStart is off so Show does not start watching before the folder is set.
                    CyleNix.My.MySettingsProperty.Settings.AutoStart = false;
                    string watched = Path.Combine(setup.Folder, "watched");
                    Directory.CreateDirectory(watched);
                    using (SelravioBatchSigner batch = new SelravioBatchSigner())
                    {
                        batch.Show();
                        // Lets the window's load and show handlers run before the buttons are
                        // clicked.
                        Application.DoEvents();
                        // Button2 leads to the settings window handled above; the assert shows its
                        // serial reached SigsettingsVariables.
                        batch.Button2.PerformClick();
                        Assert.Equal(setup.Certificate.SerialNumber, EldeRia.SigsettingsVariables.dSignCertSerial);
                        batch.SignFolder.Text = watched;
                        batch.StartButton.PerformClick();
                        // An enabled Stop button is the sign that watching has started.
                        Assert.True(SigningGuiSetup.WaitFor(() => batch.StopButton.Enabled, 5));

                        // The PDFs are created only after watching starts, so they arrive as new
                        // files; the signed copies go to a "signed" subfolder under the same
                        // names.
                        SignedPdf.Make(Path.Combine(watched, "a.pdf"));
                        SignedPdf.Make(Path.Combine(watched, "b.pdf"));
                        string a = Path.Combine(watched, "signed", "a.pdf"), b = Path.Combine(watched, "signed", "b.pdf");
                        Assert.True(SigningGuiSetup.WaitFor(() => File.Exists(a) && File.Exists(b), 60));

                        batch.StopButton.PerformClick();
                        // The files are verified only after the watch has stopped and Start is
                        // enabled again.
                        Assert.True(SigningGuiSetup.WaitFor(() => batch.StartButton.Enabled, 10));
                        Assert.True(SignedPdf.Verify(a).SignatureIsValid);
                        Assert.Equal(setup.Certificate.Thumbprint, SignedPdf.Verify(b).SignatureCertificate.Thumbprint);
                        Assert.Equal(watched, CyleNix.My.MySettingsProperty.Settings.LastFolder);
                        // Any message box shown during the run would fail the test.
                        Assert.Empty(answers.Messages);
                    }
                }
            });
        }

        [Fact]
        public void AutoStartWatchesTheKeptFolderWhenTheWindowOpens()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                {
                    CyleNix.My.MySettingsProperty.Settings.AutoStart = true;
                    // LastFolder stands for the folder kept from an earlier session.
                    CyleNix.My.MySettingsProperty.Settings.LastFolder = setup.Folder;
                    using (SelravioBatchSigner batch = new SelravioBatchSigner())
                    {
                        batch.Show();
                        Application.DoEvents();
                        Assert.True(batch.CheckBox1.Checked);
                        Assert.Equal(setup.Folder, batch.SignFolder.Text);
                        Assert.True(batch.StopButton.Enabled);
                        // Unchecking the box writes AutoStart back at once.
                        batch.CheckBox1.Checked = false;
                        Assert.False(CyleNix.My.MySettingsProperty.Settings.AutoStart);
                        // Stopped here so the watch does not outlive the window.
                        batch.StopButton.PerformClick();
                        Assert.True(SigningGuiSetup.WaitFor(() => batch.StartButton.Enabled, 10));
                    }
                }
            });
        }

        [Fact]
        public void WithoutLicenceTheWatchDoesNotStart()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                {
                    // Set after SigningGuiSetup is created, so it is the state the window sees.
                    AlviNia.ZUGFeRDCache.SomethingIsLicensed = false;
                    CyleNix.My.MySettingsProperty.Settings.AutoStart = false;
                    using (SelravioBatchSigner batch = new SelravioBatchSigner())
                    {
                        batch.Show();
                        Application.DoEvents();
                        Assert.Equal("No valid licence installed.", batch.Label2.Text);
                        batch.SignFolder.Text = setup.Folder;
                        batch.StartButton.PerformClick();
                        Assert.Equal("Licence problem", batch.StatusLicenseProblem.Text);
                        // Start still enabled and Stop disabled show that the watch never started.
                        Assert.True(batch.StartButton.Enabled);
                        Assert.False(batch.StopButton.Enabled);
                    }
                }
            });
        }
    }
}
