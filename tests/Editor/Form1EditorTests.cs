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
    }
}
