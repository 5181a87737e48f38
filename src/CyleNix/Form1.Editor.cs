using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CyleNix
{
    /// <summary>
    /// Form1's entries for the invoice editor, the e-invoice check and mail: File menu items that
    /// open ZUGFeRD_Form, InvoiceCheck.ChooseAndValidate and an Outlook mail with the current PDF,
    /// and the PDF/XML badge on the status strip for the PDF in the viewer (each PDF it opens).
    /// </summary>
    public partial class Form1
    {
        internal ToolStripMenuItem EditorItem;
        internal ToolStripMenuItem ValidateItem;
        internal ToolStripMenuItem MailItem;
        internal PdfTextCheckBadge PdfBadge;

        partial void AddEditorItems()
        {
            EditorItem = new ToolStripMenuItem();
            EditorItem.Name = "EditorItem";
            EditorItem.Click += EditorItem_Click;
            ValidateItem = new ToolStripMenuItem();
            ValidateItem.Name = "ValidateItem";
            ValidateItem.Click += ValidateItem_Click;
            MailItem = new ToolStripMenuItem();
            MailItem.Name = "MailItem";
            MailItem.Click += MailItem_Click;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { EditorItem, ValidateItem, MailItem })
            {
                resources.ApplyResources(item, item.Name);
            }
            int at = FileMenu.DropDownItems.IndexOf(ExitItem);
            FileMenu.DropDownItems.Insert(at, new ToolStripSeparator());
            FileMenu.DropDownItems.Insert(at, MailItem);
            FileMenu.DropDownItems.Insert(at, ValidateItem);
            FileMenu.DropDownItems.Insert(at, EditorItem);
            PdfBadge = new PdfTextCheckBadge(this, StatusBar, StatusLabel);
            // Each PDF the viewer opens, the one reopened at the start among them.
            if (Viewer != null)
                Viewer.GotNewFileName += name => CheckPdfInViewer(name);
        }

        /// <summary>Compares the text of the viewer's PDF with its embedded invoice XML (the badge shows the verdict).</summary>
        internal void CheckPdfInViewer(string path)
        {
            PdfBadge.Schedule(path, My.MySettingsProperty.Settings.LicenseKey);
        }

        private void EditorItem_Click(object sender, EventArgs e)
        {
            ZUGFeRD_Form editor = new ZUGFeRD_Form();
            editor.Icon = Icon;
            // The editor's language menu sets the language program-wide: Form1 takes it when the editor closes.
            editor.FormClosed += (s, a) => (SignConfig.Lang() == "de" ? GermanItem : EnglishItem).PerformClick();
            editor.Show(this);
        }

        private void ValidateItem_Click(object sender, EventArgs e)
        {
            InvoiceCheck.ChooseAndValidate(this, My.MySettingsProperty.Settings.LastPDFPath, My.MySettingsProperty.Settings.LicenseKey);
        }

        // an Outlook mail with the viewer's PDF attached
        private void MailItem_Click(object sender, EventArgs e)
        {
            string pdf = Viewer.CurrentFile ?? "";
            mail m = new mail();
            m.SendOutlookMail("", File.Exists(pdf) ? Path.GetFileName(pdf) : "", "", pdf);
        }
    }
}
