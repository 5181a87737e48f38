using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace CyleNix
{
    /// <summary>
    /// Signing from the main window: a Sign menu with the signature settings (SignSettingsForm),
    /// the batch signer (SelravioBatchSigner) and signing into a box drawn in the viewer
    /// (WalletSignForm.RunSignInBox). The box is drawn with the left mouse button and handed over
    /// by a right click into it (PDFControl.MouseInBox).
    /// </summary>
    public partial class Form1
    {
        internal ToolStripMenuItem SignMenu;
        internal ToolStripMenuItem SignSettingsItem;
        internal ToolStripMenuItem BatchSignerItem;
        internal ToolStripMenuItem SignInBoxItem;
        private SelravioBatchSigner BatchSigner;
        // The last box handed over by the viewer, in pixels of the rendered page (top-left origin).
        private RectangleF SignBox = RectangleF.Empty;

        partial void AddSigningItems()
        {
            SignMenu = new ToolStripMenuItem();
            SignMenu.Name = "SignMenu";
            SignSettingsItem = new ToolStripMenuItem();
            SignSettingsItem.Name = "SignSettingsItem";
            SignSettingsItem.Click += SignSettingsItem_Click;
            BatchSignerItem = new ToolStripMenuItem();
            BatchSignerItem.Name = "BatchSignerItem";
            BatchSignerItem.Click += BatchSignerItem_Click;
            SignInBoxItem = new ToolStripMenuItem();
            SignInBoxItem.Name = "SignInBoxItem";
            SignInBoxItem.Enabled = false;
            SignInBoxItem.Click += SignInBoxItem_Click;
            SignMenu.DropDownItems.AddRange(new ToolStripItem[] { SignSettingsItem, BatchSignerItem, SignInBoxItem });
            MainMenu.Items.Insert(MainMenu.Items.IndexOf(LanguageMenu), SignMenu);
            Viewer.MouseInBox += Viewer_MouseInBox;
            // A PDF opened or dropped drops the viewer's box, and with it the marked one.
            Viewer.TriggerEvents += () =>
            {
                SignBox = RectangleF.Empty;
                SignInBoxItem.Enabled = false;
            };
            SigningTexts(this, EventArgs.Empty);
            // After SetLanguage (Load, the language menu) the texts follow the new language.
            Load += SigningTexts;
            EnglishItem.Click += SigningTexts;
            GermanItem.Click += SigningTexts;
        }

        private void SigningTexts(object sender, EventArgs e)
        {
            SignMenu.Text = SignConfig.T("&Sign", "&Signieren");
            SignSettingsItem.Text = SignConfig.T("Signature settings…", "Signatur-Einstellungen…");
            BatchSignerItem.Text = SignConfig.T("Batch signer (watched folder)…", "Stapelsignatur (überwachter Ordner)…");
            SignInBoxItem.Text = SignConfig.T("Sign into the drawn box (CodeB Wallet)…", "Im gezeichneten Feld signieren (CodeB Wallet)…");
        }

        private void SignSettingsItem_Click(object sender, EventArgs e)
        {
            SignSettingsForm.ShowSettings(this, My.MySettingsProperty.Settings.LicenseKey);
        }

        private void BatchSignerItem_Click(object sender, EventArgs e)
        {
            if (BatchSigner == null || BatchSigner.IsDisposed)
            {
                BatchSigner = new SelravioBatchSigner();
                BatchSigner.Show(this);
            }
            else
            {
                BatchSigner.Activate();
            }
        }

        private void Viewer_MouseInBox(Point Posi, RectangleF Box)
        {
            SignBox = Box;
            SignInBoxItem.Enabled = true;
            StatusLabel.Text = SignConfig.T("Signature box marked: Sign > Sign into the drawn box.", "Signaturfeld markiert: Signieren > Im gezeichneten Feld signieren.");
        }

        private void SignInBoxItem_Click(object sender, EventArgs e)
        {
            SignInBox();
        }

        /// <summary>
        /// Signs the viewer's PDF with CodeB Wallet into the marked box, saved beside it as
        /// name_signed.pdf and then shown. The box goes from rendered pixels to PDF points of the
        /// current page (origin bottom left).
        /// </summary>
        internal bool SignInBox()
        {
            string Src = Viewer.CurrentFile;
            string Key = My.MySettingsProperty.Settings.LicenseKey;
            if (string.IsNullOrEmpty(Src) || !File.Exists(Src) || SignBox.IsEmpty)
            {
                Interaction.MsgBox(SignConfig.T("Open a PDF, draw the signature box with the mouse and right-click into it.", "Öffnen Sie ein PDF, ziehen Sie das Signaturfeld mit der Maus auf und klicken Sie mit der rechten Maustaste hinein."), MsgBoxStyle.Information, Text);
                return false;
            }
            if (!SignConfig.CheckSigningLicense(Key))
                return false;
            Stubs.PdfEngine Engine = (Stubs.PdfEngine)Viewer.WorkingObject;
            int Page = Engine.SelectedPage();
            double Scale = Engine.GetPageBox(2, 2) / Viewer.PanelWidth;
            double PageHeight = Engine.GetPageBox(2, 3);
            string Dst = Path.Combine(Path.GetDirectoryName(Src), Path.GetFileNameWithoutExtension(Src) + "_signed.pdf");
            string Err = "";
            if (WalletSignForm.RunSignInBox(this, Src, Dst, Key, Page,
                SignBox.X * Scale, PageHeight - (SignBox.Y + SignBox.Height) * Scale,
                (SignBox.X + SignBox.Width) * Scale, PageHeight - SignBox.Y * Scale, ref Err))
            {
                OpenPDF(Dst);
                return true;
            }
            Interaction.MsgBox(SignConfig.T("Signing failed: ", "Signieren fehlgeschlagen: ") + Err, MsgBoxStyle.Critical, Text);
            return false;
        }
    }
}
