using System.Drawing;
using System.Windows.Forms;
using DorvoNo;
using Xunit;

namespace Tests
{
    [Collection("DorvoNo viewer")]
    public class DorvoViewerTests
    {
        [Fact]
        public void OpensPdfShowsPageOneThenThreeAndItsBookmarks()
        {
            string file = DorvoSamples.FourPagesFile();
            using (var form = new Form { Width = 700, Height = 500 })
            {
                // The viewer sits to the right of the 200 px bookmark panel.
                var viewer = new PDFControl { Left = 200, Width = 436, Height = 350 };
                var marks = new PDFBookMarks { Width = 200, Height = 350 };
                form.Controls.Add(viewer);
                form.Controls.Add(marks);
                int renderedPage = 0;
                viewer.PageRendered += (page, all) => renderedPage = page;
                // Each TriggerEvents hands the viewer's working object to the bookmark panel; that
                // is how the panel gets filled after OpenPDF.
                viewer.TriggerEvents += () => marks.PDFObject = viewer.WorkingObject;
                form.Show();
                Application.DoEvents();

                Assert.True(viewer.OpenPDF(file));
                Assert.Equal(file, viewer.CurrentFile);
                Assert.Equal(4, viewer.Pages);
                Assert.Equal(1, renderedPage);
                var image = (Bitmap)viewer.Panel1.BackgroundImage;
                // The page image fills the viewer's width less the vertical scroll bar, with up to
                // 8 px to spare.
                Assert.InRange(image.Width, viewer.Width - viewer.VScrollBar1.Width - 8, viewer.Width - viewer.VScrollBar1.Width);
                // The sample's pages differ by colour: the middle of page 1 is red, that of page 3
                // blue.
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(image.Width / 2, image.Height / 2).ToArgb());

                viewer.NewPage(3, viewer.Pages);
                image = (Bitmap)viewer.Panel1.BackgroundImage;
                Assert.Equal(3, renderedPage);
                // The horizontal scroll bar's value is the shown page number.
                Assert.Equal(3, viewer.HScrollBar1.Value);
                Assert.Equal(Color.Blue.ToArgb(), image.GetPixel(image.Width / 2, image.Height / 2).ToArgb());

                // The page scroll bar pages on; the vertical one moves the page up.
                DorvoSamples.Raise(viewer.HScrollBar1, "OnScroll", new ScrollEventArgs(ScrollEventType.SmallIncrement, 3, 4));
                // The event carries old value 3 and new value 4, so scrolling renders page 4.
                Assert.Equal(4, renderedPage);
                viewer.VScrollBar1.Value = 50;
                // The panel moves up by the vertical scroll value: 50 gives a top of -50.
                Assert.Equal(-50, viewer.Panel1.Top);

                // The count takes nested bookmarks too: two chapters and one section make 3.
                Assert.Equal(3, viewer.BookMarkCount);
                Assert.Equal(3, marks.PDFBookmarks);
                Assert.Equal("Chapter 1", marks[0].Text);
                Assert.Equal(1, marks[0].Page);
                Assert.Equal("Section 1.1", marks[0].Nodes[0].Text);
                // Nodes holds TreeNodes; the cast reaches the page number of the nested bookmark.
                Assert.Equal(2, ((myTreeNode)marks[0].Nodes[0]).Page);
                Assert.Equal("Chapter 2", marks[1].Text);
                Assert.Equal(3, marks[1].Page);

                // A bookmark chosen in the panel takes the viewer to its page.
                marks.AfterSelect += (s, e, node) => viewer.NewPage(node.Page, viewer.Pages);
                // Setting Select_Node raises AfterSelect, so the handler above moves the viewer to
                // page 2.
                marks.Select_Node = (myTreeNode)marks[0].Nodes[0];
                Assert.Equal(2, renderedPage);
            }
        }

        [Fact]
        public void DroppedFileIsOpened()
        {
            string file = DorvoSamples.FourPagesFile();
            using (var viewer = new PDFControl())
            {
                string dropped = null;
                viewer.FileDropped += (string f, ref object self) => dropped = f;
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                // The drop is raised straight on the panel; the viewer is never shown and still
                // opens the file.
                DorvoSamples.Raise(viewer.Panel1, "OnDragDrop", new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));

                Assert.Equal(file, dropped);
                Assert.Equal(file, viewer.CurrentFile);
                Assert.Equal(4, viewer.Pages);
            }
        }
    }
}
