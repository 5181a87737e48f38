using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyleNix;
using DorvoNo;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace Tests
{
    public class Form1ViewerTests
    {
        // Form1's viewer: a PDF opened through File > Open PDF shows its outline, a bookmark takes the
        // viewer to its page, the path is kept and the next start reopens it at that page, and a
        // damaged file is refused.
        [Fact]
        public void Form1OpensAPdfWithItsBookmarksAndKeepsItsPath()
        {
            string file = DorvoSamples.FourPagesFile();
            string damaged = System.IO.Path.Combine(DorvoSamples.Dir(), "damaged-form1.pdf");
            // The header is there but nothing else, so the file fails only when it is parsed.
            System.IO.File.WriteAllText(damaged, "%PDF-1.4 nothing here");
            int renderedPage = 0, bookmarks = 0;
            bool opened = false, damagedOpened = true;
            string kept = "";
            int message = 0, reopenedPage = 0;
            string reopened = "";
            UiThread.Run(() =>
            {
                Form1 main = new Form1();
                main.Viewer.PageRendered += (page, all) => renderedPage = page;
                // BeginInvoke runs these steps after Shown, once Application.Run is pumping. The
                // results go into locals and are asserted only after the UI thread has ended.
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    using (ModalDriver d = new ModalDriver(main))
                    {
                        // The queued path is the answer the Open dialog will get.
                        d.Paths.Enqueue(file);
                        main.OpenItem.PerformClick();
                        opened = main.Viewer.CurrentFile == file;
                        bookmarks = main.BookMarks.PDFBookmarks;
                        // Bookmark index 1 is asserted below to render page 3, and page 3 is also
                        // where the next start must reopen.
                        main.BookMarks.Select_Node = (myTreeNode)main.BookMarks[1];
                        kept = CyleNix.My.MySettingsProperty.Settings.LastPDFPath;
                        damagedOpened = main.OpenPDF(damaged);
                        // Exactly one message is allowed, the refusal of the damaged file.
                        message = d.Messages.Count;
                    }
                    // Exit ends Application.Run, so the Form1 below is a fresh start that has to
                    // read back the kept path and page.
                    main.ExitItem.PerformClick();
                }));
                Application.Run(main);
                using (Form1 next = new Form1())
                {
                    next.Viewer.PageRendered += (page, all) => reopenedPage = page;
                    next.Show();
                    reopened = next.Viewer.CurrentFile;
                    next.Close();
                }
            });
            Assert.True(opened);
            Assert.Equal(3, bookmarks);
            Assert.Equal(3, renderedPage);
            Assert.Equal(file, kept);
            Assert.False(damagedOpened);
            Assert.Equal(1, message);
            Assert.Equal(file, reopened);
            Assert.Equal(3, reopenedPage);
        }

        // Read page aloud hands the shown page's text to speech on a worker thread; Stop reading ends it.
        [Fact]
        public void ReadAloudSpeaksTheShownPageUntilStopped()
        {
            string file = Path.Combine(DorvoSamples.Dir(), "two-texts.pdf");
            // PdfSharp needs a font resolver to draw text. The fallback is set only when none is
            // set, so one set by another test stays in place.
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            using (PdfDocument doc = new PdfDocument())
            {
                foreach (string text in new[] { "First page", "Second page" })
                    using (XGraphics g = XGraphics.FromPdfPage(doc.AddPage()))
                        g.DrawString(text, new XFont("DejaVu Sans", 12), XBrushes.Black, 50, 60);
                doc.Save(file);
            }
            // Spoken outlives single tests; only the entries after this count belong to this test.
            int before = SpeechLib.SpVoice.Spoken.Count;
            bool stopped = false;
            UiThread.Run(() =>
            {
                using (Form1 main = new Form1())
                {
                    main.Show();
                    main.OpenPDF(file);
                    // Page 2 is shown so the spoken text must be "Second page"; reading the first
                    // page would fail the assert.
                    main.Viewer.NewPage(2, main.Viewer.Pages);
                    main.ReadAloudItem.PerformClick();
                    // This waits up to 100 × 50 ms = 5 s for the worker to start speaking.
                    for (int i = 0; i < 100 && SpeechLib.SpVoice.Spoken.Count == before; i++)
                        Thread.Sleep(50);
                    main.StopReadingItem.PerformClick();
                    for (int i = 0; i < 100 && !stopped; i++, Thread.Sleep(50))
                        stopped = regi.SpeakLock == "";
                    main.Close();
                }
            });
            Assert.Equal("Second page", SpeechLib.SpVoice.Spoken.Skip(before).First().Key);
            // After the page text, exactly one more entry may follow, and it must be this pair.
            Assert.Equal(new KeyValuePair<string, int>(" ", 2), SpeechLib.SpVoice.Spoken.Skip(before + 1).Single());
            Assert.True(stopped);
        }

        // The box marked for signing belongs to its PDF: opening another one disables Sign into the drawn box.
        [Fact]
        public void AnotherPdfDropsTheBoxMarkedForSigning()
        {
            string file = DorvoSamples.FourPagesFile(), other = Path.Combine(DorvoSamples.Dir(), "other.pdf");
            // The same content at another path, so the box is dropped because a different file is
            // opened, not because of different content.
            DorvoSamples.FourPages().Save(other);
            bool marked = false, markedAfter = true;
            UiThread.Run(() =>
            {
                using (Form1 main = new Form1())
                {
                    main.Show();
                    main.OpenPDF(file);
                    DorvoSamples.Mouse(main.Viewer.Panel1, "OnMouseDown", MouseButtons.Left, 50, 60);
                    DorvoSamples.Mouse(main.Viewer.Panel1, "OnMouseUp", MouseButtons.Left, 150, 140);
                    DorvoSamples.Mouse(main.Viewer.Panel1, "OnMouseUp", MouseButtons.Right, 100, 100);
                    marked = main.SignInBoxItem.Enabled;
                    main.OpenPDF(other);
                    markedAfter = main.SignInBoxItem.Enabled;
                    main.Close();
                }
            });
            Assert.True(marked);
            Assert.False(markedAfter);
        }
    }
}
