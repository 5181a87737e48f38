using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DorvoNo;

namespace CyleNix
{
    /// <summary>
    /// The PDF viewer of the main window: DorvoNo's PDFControl with its PDFBookMarks panel.
    /// File > Open PDF and a dropped file open a PDF; the last one is kept in My.Settings.LastPDFPath,
    /// the bookmarks panel follows My.Settings.ShowBookmarks.
    /// </summary>
    public partial class Form1
    {
        internal PDFControl Viewer;
        internal PDFBookMarks BookMarks;
        internal ToolStripMenuItem OpenItem;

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
            BookMarks.AfterSelect += (s, e, node) =>
            {
                if (node != null)
                {
                    Viewer.NewPage(node.Page, Viewer.Pages);
                }
            };

            OpenItem = new ToolStripMenuItem();
            OpenItem.Name = "OpenItem";
            new ComponentResourceManager(typeof(Form1)).ApplyResources(OpenItem, OpenItem.Name);
            OpenItem.Click += OpenItem_Click;
            FileMenu.DropDownItems.Insert(0, OpenItem);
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
