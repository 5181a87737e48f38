using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using CyleNix;
using Xunit;

namespace Tests
{
    /// <summary>The signature settings dialog (saved to and read from signing.xml), its remote connection test and the remote seal, both through the CSC stand-in (https).</summary>
    [Collection("SigningGui")]
    public class SignSettingsFormTests
    {
        private static T Get<T>(SignSettingsForm f, string name)
        {
            return SigningGuiSetup.Field<T>(f, name);
        }

        /// <summary>
        /// Port 0 lets the system pick a free port; it is free once the probe stops, but could be
        /// taken before it is used.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string SettingOf(XmlDocument doc, string name)
        {
            // The name goes straight into the XPath, so it must not contain a single quote.
            XmlNode node = doc.SelectSingleNode("/signing/setting[@name='" + name + "']");
            // null means the setting is absent, as opposed to present but empty.
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void SavesToSigningXmlAndShowsItAgain()
        {
            UiThread.Run(() =>
            {
                using (new SigningGuiSetup())
                {
                    using (SignSettingsForm f = new SignSettingsForm())
                    {
                        f.Show();
                        Get<RadioButton>(f, "rbRemote").Checked = true;
                        // The spaces around the URL are trimmed on save, as the asserts below
                        // show.
                        Get<TextBox>(f, "txtURL").Text = " https://127.0.0.1:9443 ";
                        Get<TextBox>(f, "txtUser").Text = "seal-user";
                        Get<TextBox>(f, "txtPassword").Text = "seal pass";
                        // With chkSavePW checked the password goes into the file, encrypted.
                        Get<CheckBox>(f, "chkSavePW").Checked = true;
                        Get<ComboBox>(f, "cboLevel").SelectedItem = "B-T";
                        Get<ComboBox>(f, "cboMinLevel").SelectedItem = "B-B";
                        Get<TextBox>(f, "txtReason").Text = "Approved";
                        Get<TextBox>(f, "txtLocation").Text = "Test City";
                        Get<TextBox>(f, "txtWUser").Text = "wallet-user";
                        Get<Button>(f, "btnOK").PerformClick();
                        Assert.Equal(DialogResult.OK, f.DialogResult);
                    }

                    XmlDocument doc = new XmlDocument();
                    doc.Load(SignConfig.ConfigPath());
                    Assert.Equal("remote", SettingOf(doc, "method"));
                    Assert.Equal("https://127.0.0.1:9443", SettingOf(doc, "remoteurl"));
                    Assert.Equal("B-T", SettingOf(doc, "remotelevel"));
                    // The password is kept only encrypted.
                    Assert.False(string.IsNullOrEmpty(SettingOf(doc, "password")));
                    // The plain password appears nowhere in the file.
                    Assert.DoesNotContain("seal pass", File.ReadAllText(SignConfig.ConfigPath()));

                    // Read back as a new session would: nothing in memory but the file.
                    SignConfig.Method = "local";
                    SignConfig.RemoteUser = "";
                    SignConfig.SetPassword("", false);
                    SignConfig.Load();
                    Assert.True(SignConfig.IsRemote());
                    Assert.Equal("seal-user", SignConfig.RemoteUser);
                    Assert.Equal("seal pass", SignConfig.GetPassword());
                    Assert.Equal("Approved", SignConfig.Reason);
                    Assert.Equal("wallet-user", SignConfig.WalletUser);

                    using (SignSettingsForm f = new SignSettingsForm())
                    {
                        // Checked before Show: a new form already holds the saved values once
                        // constructed.
                        Assert.True(Get<RadioButton>(f, "rbRemote").Checked);
                        Assert.Equal("https://127.0.0.1:9443", Get<TextBox>(f, "txtURL").Text);
                        Assert.Equal("B-T", Get<ComboBox>(f, "cboLevel").SelectedItem);
                        Assert.Equal("Test City", Get<TextBox>(f, "txtLocation").Text);
                    }
                }
            });
        }

        [Fact]
        public void EachGroupIsAsTallAsItsFields()
        {
            UiThread.Run(() =>
            {
                using (new SigningGuiSetup())
                using (SignSettingsForm f = new SignSettingsForm())
                {
                    f.Show();
                    // Lets layout finish before sizes are read.
                    Application.DoEvents();
                    foreach (string name in new[] { "grpLocal", "grpRemote", "grpWallet", "grpDetails" })
                    {
                        GroupBox group = Get<GroupBox>(f, name);
                        // Each group holds exactly one TableLayoutPanel; Single() fails otherwise.
                        int rows = group.Controls.OfType<TableLayoutPanel>().Single().PreferredSize.Height;
                        // The group may exceed its rows by up to 60 px: rows 120 allows heights
                        // 120 to 180.
                        Assert.InRange(group.Height, rows, rows + 60);
                    }
                }
            });
        }

        [Fact]
        public void RemoteUrlWithoutHttpsIsRefusedAndNothingSaved()
        {
            UiThread.Run(() =>
            {
                using (new SigningGuiSetup())
                using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
                using (SignSettingsForm f = new SignSettingsForm())
                {
                    f.Show();
                    Get<RadioButton>(f, "rbRemote").Checked = true;
                    // Plain http is refused on OK.
                    Get<TextBox>(f, "txtURL").Text = "http://127.0.0.1:9443";
                    Get<Button>(f, "btnOK").PerformClick();
                    Assert.True(SigningGuiSetup.WaitFor(() => answers.Messages.Count > 0, 10));
                    Assert.Equal("Please enter the server URL of your CodeB server (starting with https://).", answers.Messages.Single());
                    Assert.NotEqual(DialogResult.OK, f.DialogResult);
                    // This means something only because no signing.xml exists before the click.
                    Assert.False(File.Exists(SignConfig.ConfigPath()));
                }
            });
        }

        private static string ConnectionTest(string url, string user, string password)
        {
            using (ModalDriver answers = new ModalDriver { OnWindow = f => true })
            using (SignSettingsForm f = new SignSettingsForm())
            {
                f.Show();
                Get<RadioButton>(f, "rbRemote").Checked = true;
                Get<TextBox>(f, "txtURL").Text = url;
                Get<TextBox>(f, "txtUser").Text = user;
                Get<TextBox>(f, "txtPassword").Text = password;
                Get<ComboBox>(f, "cboLevel").SelectedItem = "B-T";
                // The test result comes back as a message box, not a return value.
                Get<Button>(f, "btnTest").PerformClick();
                Assert.True(SigningGuiSetup.WaitFor(() => answers.Messages.Count > 0, 10));
                return answers.Messages.Single();
            }
        }

        [Fact]
        public void ConnectionTestSealsThroughTheCscService()
        {
            UiThread.Run(() =>
            {
                using (new SigningGuiSetup())
                using (Stubs.CscServer csc = Stubs.CscServer.Start(FreePort()))
                {
                    // The URL is entered without the trailing slash.
                    string message = ConnectionTest(csc.BaseURL.TrimEnd('/'), csc.User, csc.Password);
                    Assert.Equal("Connection OK - the service signed a test PDF.\r\nSignature level delivered: PAdES B-T", message);
                }
            });
        }

        [Fact]
        public void ConnectionTestToAnUnreachableServerShowsTheReason()
        {
            UiThread.Run(() =>
            {
                using (new SigningGuiSetup())
                {
                    // Only the first line is fixed; the second carries the reason, whose wording
                    // is not checked.
                    string message = ConnectionTest("http://127.0.0.1:" + FreePort(), "seal-user", "seal-pass");
                    string[] lines = message.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    Assert.Equal("Connection test failed:", lines[0]);
                    Assert.NotEqual("", lines[1]);
                }
            });
        }

        [Fact]
        public void RemoteSealOfAFileVerifies()
        {
            UiThread.Run(() =>
            {
                using (SigningGuiSetup setup = new SigningGuiSetup())
                using (Stubs.CscServer csc = Stubs.CscServer.Start(FreePort()))
                {
                    // The stand-in's https URL saved through the dialog's OK path, as the user would.
                    using (SignSettingsForm f = new SignSettingsForm())
                    {
                        f.Show();
                        Get<RadioButton>(f, "rbRemote").Checked = true;
                        // This URL passes the dialog's https check, since OK must succeed below.
                        Get<TextBox>(f, "txtURL").Text = csc.BaseURL;
                        Get<TextBox>(f, "txtUser").Text = csc.User;
                        Get<TextBox>(f, "txtPassword").Text = csc.Password;
                        Get<ComboBox>(f, "cboLevel").SelectedItem = "B-T";
                        Get<ComboBox>(f, "cboMinLevel").SelectedItem = "B-B";
                        Get<Button>(f, "btnOK").PerformClick();
                        Assert.Equal(DialogResult.OK, f.DialogResult);
                    }
                    string input = setup.Pdf("invoice.pdf");
                    string output = Path.Combine(setup.Folder, "invoice_signed.pdf");
                    string error = "", level = "";
                    // With remote as the saved method this signs through the CSC service, as the
                    // certificate check below confirms; the level delivered comes back in level.
                    Assert.True(SignConfig.SignFileUI(input, output, "", "Sealed", false, ref error, ref level), error);
                    Assert.Equal("B-T", level);
                    var signature = SignedPdf.Verify(output);
                    Assert.True(signature.SignatureIsValid);
                    Assert.True(signature.SignatureIsTimestamped);
                    Assert.Equal(csc.Certificate.Thumbprint, signature.SignatureCertificate.Thumbprint);
                }
            });
        }
    }
}
