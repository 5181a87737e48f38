using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyleNix;
using Xunit;

namespace Tests
{
    public class Form1EditorTests
    {
        [Fact]
        public void MainWindowOpensTheEditorAndMailsTheViewersPdf()
        {
            string pdf = Path.Combine(EditorTests.TempDir(), "letter.pdf");
            EditorTests.MakeInvoicePdf(pdf, null, new[] { "A letter" });
            UiThread.Run(() =>
            {
                CyleNix.My.MySettingsProperty.Settings.LastPDFPath = pdf;
                using (Form1 main = new Form1())
                {
                    main.Show();
                    Application.DoEvents();
                    Assert.Contains(main.EditorItem, main.FileMenu.DropDownItems.Cast<ToolStripItem>());
                    Assert.Contains(main.StatusBar.Items.Cast<ToolStripItem>(), i => i.Name == "PdfTextCheckBadge");

                    main.EditorItem.PerformClick();
                    ZUGFeRD_Form editor = Application.OpenForms.OfType<ZUGFeRD_Form>().Single();
                    Assert.Equal("EUR", editor.curr.Text);
                    editor.Close();

                    int before = Outlook.Application.Displayed.Count;
                    main.MailItem.PerformClick();
                    Outlook.MailItem sent = Outlook.Application.Displayed.Skip(before).Single();
                    Assert.Equal("letter.pdf", sent.Subject);
                    Assert.Equal(new[] { pdf }, sent.Attachments.Files);
                    main.Close();
                }
            });
        }

        [Fact]
        public void EnglishChosenInTheEditorIsTakenByTheMainWindowWhenTheEditorCloses()
        {
            UiThread.Run(() =>
            {
                try
                {
                    using (Form1 main = new Form1())
                    using (ModalDriver answers = new ModalDriver(main) { OnWindow = f => f is ZUGFeRD_Form })
                    {
                        main.Show();
                        main.GermanItem.PerformClick();
                        main.EditorItem.PerformClick();
                        ZUGFeRD_Form editor = Application.OpenForms.OfType<ZUGFeRD_Form>().Single();
                        editor.ELang.PerformClick();
                        editor.Close();
                        Assert.Equal("&File|&Help|Invoice editor...|&Sign|Signature settings…", main.FileMenu.Text + "|" + main.HelpMenu.Text + "|" + main.EditorItem.Text + "|" + main.SignMenu.Text + "|" + main.SignSettingsItem.Text);
                        Assert.True(main.EnglishItem.Checked);
                        Assert.False(main.GermanItem.Checked);
                        main.AboutItem.PerformClick();
                        Assert.Equal("About Selravio PDF Viewer", answers.Windows.Last());
                        main.Close();
                    }
                }
                finally
                {
                    SignConfig.LangOverride = "";
                    CyleNix.My.MySettingsProperty.Settings.GUILanguageID = "";
                    CyleNix.My.MySettingsProperty.Settings.Save();
                }
            });
        }
    }
}
