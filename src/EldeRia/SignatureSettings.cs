using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace EldeRia
{
    /// <summary>
    /// The PAdES signature settings dialog over SigsettingsVariables: Load shows the stored
    /// values, OK stores what the dialog shows, Cancel leaves them as they were.
    /// </summary>
    partial class SignatureSettings
    {
        // SigsettingsVariables.dHashAlgo counts from 1 in this order.
        private static readonly string[] HashNames = { "SHA-1", "SHA-256", "SHA-384", "SHA-512" };
        // dSigFormat: 0 plain PKCS#7, 1 PAdES (CAdES); a CRL can only go into the second.
        private static readonly string[] FormatNames = { "PKCS#7 (adbe.pkcs7.detached)", "PAdES (ETSI.CAdES.detached)" };
        // textSettings_Flag: 0 the signer's name, date and reason, 1 the text below, 2 no text.
        private static readonly string[] TextNames = { "Name, date and reason", "Own text", "No text" };
        /// <summary>
        /// These are suggestions only. Reason text typed by hand is stored as typed.
        /// </summary>
        private static readonly string[] Reasons = { "I am the author of this document", "I have reviewed this document", "I agree to the terms defined by this document", "I attest to the accuracy and integrity of this document" };

        private void SignatureSettings_Load(object sender, EventArgs e)
        {
            // DropDownList allows only the listed entries, so each index maps straight to the
            // stored number.
            hashalgo.DropDownStyle = ComboBoxStyle.DropDownList;
            SigFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            TextSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            hashalgo.Items.Clear();
            hashalgo.Items.AddRange(HashNames);
            SigFormat.Items.Clear();
            SigFormat.Items.AddRange(FormatNames);
            TextSettings.Items.Clear();
            TextSettings.Items.AddRange(TextNames);
            reason.Items.Clear();
            reason.Items.AddRange(Reasons);

            // The certificate and image are held in fields until OK. Cancel drops them.
            SignCertSerial = SigsettingsVariables.dSignCertSerial;
            SignCertDetails = SigsettingsVariables.dSignCertDetails;
            SignatureImagePath = SigsettingsVariables.dSignatureImagePath;
            certserial.Text = SignCertSerial;
            certdetail.Text = SignCertDetails;
            enabletsa.Checked = SigsettingsVariables.dEnableTS;
            tsa.Text = SigsettingsVariables.dTSA_URL;
            siglocation.Text = SigsettingsVariables.dLocation;
            reason.Text = SigsettingsVariables.dReason;
            contact.Text = SigsettingsVariables.dContact;
            // Stored values count from 1 and are clamped: 0 or less gives SHA-1, 2 gives SHA-256,
            // and 9 gives SHA-512.
            hashalgo.SelectedIndex = Math.Max(0, Math.Min(HashNames.Length, SigsettingsVariables.dHashAlgo) - 1);
            // An out-of-range value is clamped, so 5 shows PAdES and -1 shows PKCS#7.
            SigFormat.SelectedIndex = Math.Max(0, Math.Min(FormatNames.Length - 1, SigsettingsVariables.dSigFormat));
            // This runs after the format is set. A stored CRL with format 0 makes
            // CRL_CheckedChanged switch the dialog to PAdES.
            CRL.Checked = SigsettingsVariables.dIncludeCRL;
            SignatureText.Text = SigsettingsVariables.SignatureText;
            // This is set after SignatureText, so the stored choice wins over any switch the text
            // change made.
            TextSettings.SelectedIndex = Math.Max(0, Math.Min(TextNames.Length - 1, SigsettingsVariables.textSettings_Flag));
            // A missing or broken image leaves the preview empty but keeps the path, and OK writes
            // it back unchanged.
            ShowImage(SignatureImagePath);
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            SigsettingsVariables.dSignCertSerial = certserial.Text.Trim();
            SigsettingsVariables.dSignCertDetails = certdetail.Text;
            SigsettingsVariables.dSignatureImagePath = SignatureImagePath;
            SigsettingsVariables.dEnableTS = enabletsa.Checked;
            SigsettingsVariables.dTSA_URL = tsa.Text.Trim();
            SigsettingsVariables.dIncludeCRL = CRL.Checked;
            SigsettingsVariables.dLocation = siglocation.Text;
            SigsettingsVariables.dReason = reason.Text;
            SigsettingsVariables.dContact = contact.Text;
            // Back to counting from 1. Load always sets an index, so this gives 1 to 4.
            SigsettingsVariables.dHashAlgo = hashalgo.SelectedIndex + 1;
            SigsettingsVariables.dSigFormat = SigFormat.SelectedIndex;
            SigsettingsVariables.textSettings_Flag = TextSettings.SelectedIndex;
            SigsettingsVariables.SignatureText = SignatureText.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ChooseImage_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files (*.*)|*.*";
                // The path changes only when the file loads as an image. A failed pick keeps the
                // old path but clears the preview.
                if (dialog.ShowDialog(this) == DialogResult.OK && ShowImage(dialog.FileName))
                    SignatureImagePath = dialog.FileName;
            }
        }

        /// <summary>Shows the image in the preview without keeping the file open; false when it is no image.</summary>
        private bool ShowImage(string path)
        {
            PictureBox1.Image = null;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            try
            {
                // Image.FromStream needs its stream for the image's life. The Bitmap copy lets the
                // stream close and leaves the file unlocked.
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                    PictureBox1.Image = new Bitmap(Image.FromStream(stream));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Lets the user pick one of their certificates that has a private key.</summary>
        private void choosecert_Click(object sender, EventArgs e)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                var candidates = new X509Certificate2Collection();
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (cert.HasPrivateKey)
                        candidates.Add(cert);
                }
                // Handle makes this dialog the owner of the selection window.
                X509Certificate2Collection chosen = X509Certificate2UI.SelectFromCollection(candidates, Text, "Choose signing certificate", X509SelectionFlag.SingleSelection, Handle);
                if (chosen.Count > 0)
                {
                    // SerialNumber is the hex serial as X509Certificate2 gives it.
                    SignCertSerial = chosen[0].SerialNumber;
                    SignCertDetails = chosen[0].Subject;
                    certserial.Text = SignCertSerial;
                    certdetail.Text = SignCertDetails;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                store.Close();
            }
        }

        private void reason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Typed text leaves SelectedIndex at -1, so it is not overwritten.
            if (reason.SelectedIndex >= 0)
                reason.Text = (string)reason.SelectedItem;
        }

        /// <summary>A CRL is only carried by the PAdES format, so asking for one selects it.</summary>
        private void CRL_CheckedChanged(object sender, EventArgs e)
        {
            // Together with SigFormat_SelectedIndexChanged this keeps CRL only with PAdES. Neither
            // change sets off the other again, so there is no loop.
            if (CRL.Checked && SigFormat.SelectedIndex != 1)
                SigFormat.SelectedIndex = 1;
        }

        private void SigFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SigFormat.SelectedIndex != 1)
                CRL.Checked = false;
        }

        /// <summary>Typing into the image text makes it the own text.</summary>
        private void SignatureText_TextChanged(object sender, EventArgs e)
        {
            // Text set by code while the box lacks focus leaves the choice as it is.
            TextHasFocus = SignatureText.Focused;
            if (TextHasFocus && TextSettings.SelectedIndex != 1)
                TextSettings.SelectedIndex = 1;
        }

        private void TextSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "No text" disables the box. The name-and-reason choice keeps it editable.
            SignatureText.Enabled = TextSettings.SelectedIndex != 2;
        }
    }
}
