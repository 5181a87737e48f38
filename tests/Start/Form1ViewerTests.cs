using System;
using System.Windows.Forms;
using CyleNix;
using DorvoNo;
using Xunit;

namespace Tests
{
    public class Form1ViewerTests
    {
        // Form1's viewer: a PDF opened through File > Open PDF shows its outline, a bookmark takes the
        // viewer to its page, the path is kept for the next start, and a damaged file is refused.
        [Fact]
        public void Form1OpensAPdfWithItsBookmarksAndKeepsItsPath()
        {
            string file = DorvoSamples.FourPagesFile();
            string damaged = System.IO.Path.Combine(DorvoSamples.Dir(), "damaged-form1.pdf");
            System.IO.File.WriteAllText(damaged, "%PDF-1.4 nothing here");
            int renderedPage = 0, bookmarks = 0;
            bool opened = false, damagedOpened = true;
            string kept = "";
            int message = 0;
            UiThread.Run(() =>
            {
                Form1 main = new Form1();
                main.Viewer.PageRendered += (page, all) => renderedPage = page;
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    using (ModalDriver d = new ModalDriver(main))
                    {
                        d.Paths.Enqueue(file);
                        main.OpenItem.PerformClick();
                        opened = main.Viewer.CurrentFile == file;
                        bookmarks = main.BookMarks.PDFBookmarks;
                        main.BookMarks.Select_Node = (myTreeNode)main.BookMarks[1];
                        kept = CyleNix.My.MySettingsProperty.Settings.LastPDFPath;
                        damagedOpened = main.OpenPDF(damaged);
                        message = d.Messages.Count;
                    }
                    main.ExitItem.PerformClick();
                }));
                Application.Run(main);
            });
            Assert.True(opened);
            Assert.Equal(3, bookmarks);
            Assert.Equal(3, renderedPage);
            Assert.Equal(file, kept);
            Assert.False(damagedOpened);
            Assert.Equal(1, message);
        }
    }
}
