using EldeRia;
using Xunit;

namespace Tests
{
    [Collection("EldeRiaSign")]
    public class SignatureSettingsTests
    {
        [Fact]
        public void DialogShowsStoredValuesAndKeepsWhatOkTakes()
        {
            SigsettingsVariables.dSignCertSerial = "0A1B2C";
            SigsettingsVariables.dTSA_URL = "http://127.0.0.1:9/tsa";
            SigsettingsVariables.dHashAlgo = 2;
            SigsettingsVariables.dSigFormat = 0;
            SigsettingsVariables.dIncludeCRL = false;
            SigsettingsVariables.dReason = "I have reviewed this document";

            using (var dialog = new SignatureSettings())
            {
                dialog.Show();
                // The dialog fills its fields from the SigsettingsVariables statics when shown.
                Assert.Equal("0A1B2C", dialog.certserial.Text);
                Assert.Equal("http://127.0.0.1:9/tsa", dialog.tsa.Text);
                // A stored dHashAlgo of 2 shows SHA-256.
                Assert.Equal("SHA-256", dialog.hashalgo.Text);
                Assert.Equal(0, dialog.SigFormat.SelectedIndex);

                // dHashAlgo becomes SelectedIndex + 1, so index 3 is stored as 4 and shows SHA-512
                // next time.
                dialog.hashalgo.SelectedIndex = 3;
                // Checking CRL moves the format to 1 even though SigFormat was 0; choosing format
                // 0 later clears CRL again.
                dialog.CRL.Checked = true;
                dialog.siglocation.Text = "Berlin";
                // With text setting 2, SignatureText is disabled when the dialog is next shown.
                dialog.TextSettings.SelectedIndex = 2;
                dialog.OK_Button.PerformClick();
            }
            Assert.Equal(4, SigsettingsVariables.dHashAlgo);
            Assert.True(SigsettingsVariables.dIncludeCRL);
            Assert.Equal(1, SigsettingsVariables.dSigFormat);
            Assert.Equal("Berlin", SigsettingsVariables.dLocation);
            Assert.Equal(2, SigsettingsVariables.textSettings_Flag);

            using (var dialog = new SignatureSettings())
            {
                dialog.Show();
                Assert.Equal("SHA-512", dialog.hashalgo.Text);
                Assert.True(dialog.CRL.Checked);
                Assert.False(dialog.SignatureText.Enabled);
                dialog.SigFormat.SelectedIndex = 0;
                Assert.False(dialog.CRL.Checked);
                dialog.siglocation.Text = "Hamburg";
                // Cancel writes nothing back, so Hamburg and the cleared CRL box are discarded.
                dialog.Cancel_Button.PerformClick();
            }
            Assert.Equal("Berlin", SigsettingsVariables.dLocation);
            Assert.True(SigsettingsVariables.dIncludeCRL);
        }
    }
}
