using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorvoNo;

namespace CyleNix
{
    /// <summary>
    /// The PDF viewer of the main window: DorvoNo's PDFControl with its PDFBookMarks panel.
    /// File > Open PDF and a dropped file open a PDF; the last one is kept in My.Settings.LastPDFPath,
    /// and reopened at its page (LastPDFPage) at the next start; the bookmarks panel follows
    /// My.Settings.ShowBookmarks. The shown page can be read aloud (regi.Speak).
    /// </summary>
    public partial class Form1
    {
        internal PDFControl Viewer;
        internal PDFBookMarks BookMarks;
        internal ToolStripMenuItem OpenItem;
        internal ToolStripMenuItem ReadAloudItem;
        internal ToolStripMenuItem StopReadingItem;

        partial void AddViewer()
        {
            Viewer = new PDFControl();
            Viewer.Name = "Viewer";
            Viewer.Dock = DockStyle.Fill;
            BookMarks = new PDFBookMarks();
            BookMarks.Name = "BookMarks";
            BookMarks.Dock = DockStyle.Left;
            BookMarks.Width = 200;
            BookMarks.Visible = My.MySettingsProperty.Settings.ShowBookmarks;
            Controls.Add(Viewer);
            Controls.Add(BookMarks);
            // Docked after the menu and status strips: the bookmarks take the left side, the viewer the rest.
            BookMarks.BringToFront();
            Viewer.BringToFront();

            Viewer.TriggerEvents += () => BookMarks.PDFObject = Viewer.WorkingObject;
            Viewer.GotNewFileName += name => My.MySettingsProperty.Settings.LastPDFPath = name;
            Viewer.PageRendered += (page, all) => My.MySettingsProperty.Settings.LastPDFPage = page;
            Load += (s, e) => ReopenLastPDF();
            BookMarks.AfterSelect += (s, e, node) =>
            {
                if (node != null)
                {
                    Viewer.NewPage(node.Page, Viewer.Pages);
                }
            };

            OpenItem = new ToolStripMenuItem();
            OpenItem.Name = "OpenItem";
            OpenItem.Click += OpenItem_Click;
            ReadAloudItem = new ToolStripMenuItem();
            ReadAloudItem.Name = "ReadAloudItem";
            ReadAloudItem.Click += ReadAloudItem_Click;
            StopReadingItem = new ToolStripMenuItem();
            StopReadingItem.Name = "StopReadingItem";
            StopReadingItem.Click += (s, e) => regi.AbortSpeak = true;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { StopReadingItem, ReadAloudItem, OpenItem })
            {
                resources.ApplyResources(item, item.Name);
                FileMenu.DropDownItems.Insert(0, item);
            }
        }

        /// <summary>
        /// At the start, the last PDF at its last page; a file that is gone or no longer opens
        /// leaves the viewer empty.
        /// </summary>
        private void ReopenLastPDF()
        {
            string last = My.MySettingsProperty.Settings.LastPDFPath;
            int page = My.MySettingsProperty.Settings.LastPDFPage;
            if (!string.IsNullOrEmpty(last) && File.Exists(last) && Viewer.OpenPDF(last))
            {
                Viewer.NewPage(page, Viewer.Pages);
            }
        }

        // The shown page's text, read aloud by regi.Speak on a worker thread until Stop reading (regi.AbortSpeak).
        private void ReadAloudItem_Click(object sender, EventArgs e)
        {
            string path = Viewer.CurrentFile, password = "";
            int page = My.MySettingsProperty.Settings.LastPDFPage;
            // No PDF in the viewer: no pages, nothing to read.
            EldeRia.EldeRia.SelravioPDFNewLib.PDFDocument content = new EldeRia.EldeRia.SelravioPDFNewLib("", "", "", false, false).GetDocumentContent(ref path, ref password);
            if (content.PDFPages == null || page < 1 || page > content.PDFPages.Length)
            {
                return;
            }
            regi.PageToSpeak = string.Join("\n", content.PDFPages[page - 1].TextBlocks.Select(b => b.TextContent));
            new Thread(() => regi.Speak(regi.PageToSpeak)) { IsBackground = true }.Start();
        }

        private void OpenItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "PDF (*.pdf)|*.pdf";
                string last = My.MySettingsProperty.Settings.LastPDFPath;
                if (!string.IsNullOrEmpty(last) && File.Exists(last))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(last);
                    dlg.FileName = Path.GetFileName(last);
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenPDF(dlg.FileName);
                }
            }
        }

        /// <summary>Shows a PDF in the viewer and keeps its path; false when it can't be opened.</summary>
        internal bool OpenPDF(string fileName)
        {
            if (!Viewer.OpenPDF(fileName))
            {
                MessageBox.Show(this, fileName, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            My.MySettingsProperty.Settings.LastPDFPath = fileName;
            return true;
        }
    }
}
