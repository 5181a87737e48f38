using System.Drawing;
using System.Windows.Forms;
using DorvoNo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, not in parallel.
    /// </summary>
    [Collection("DorvoNo viewer")]
    public class DorvoMouseBoxTests
    {
        /// <summary>
        /// The viewer is put on a shown form before the PDF opens. Disposing the returned form
        /// disposes the viewer with it.
        /// </summary>
        private static Form ViewerForm(out PDFControl viewer)
        {
            var form = new Form { Width = 500, Height = 450 };
            viewer = new PDFControl();
            form.Controls.Add(viewer);
            form.Show();
            Application.DoEvents();
            Assert.True(viewer.OpenPDF(DorvoSamples.FourPagesFile()));
            return form;
        }

        [Fact]
        public void BoxDrawnWithLeftButtonIsReportedByRightClick()
        {
            PDFControl viewer;
            using (ViewerForm(out viewer))
            {
                Point? at = null;
                RectangleF box = RectangleF.Empty;
                viewer.MouseInBox += (p, b) => { at = p; box = b; };
                Panel panel = viewer.Panel1;

                // Dragging from (150,140) back to (50,60) still gives a box at the smaller corner:
                // x 50, y 60, width 150 - 50 = 100, height 140 - 60 = 80.
                DorvoSamples.Mouse(panel, "OnMouseDown", MouseButtons.Left, 150, 140);
                DorvoSamples.Mouse(panel, "OnMouseMove", MouseButtons.Left, 80, 90);
                DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Left, 50, 60);
                // Only the right button release reports the box, together with the click point.
                DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Right, 100, 100);

                Assert.Equal(new Point(100, 100), at);
                Assert.Equal(new RectangleF(50, 60, 100, 80), box);
                // Drawing a box does not page or scroll.
                Assert.Equal(1, viewer.HScrollBar1.Value);
                Assert.Equal(0, viewer.VScrollBar1.Value);
            }
        }

        [Fact]
        public void BoxIsResizedByItsCornerHandle()
        {
            PDFControl viewer;
            using (ViewerForm(out viewer))
            {
                RectangleF box = RectangleF.Empty;
                // Starts at -2 so the check below passes only if the cursor event fired.
                int cursor = -2;
                viewer.MouseInBox += (p, b) => box = b;
                viewer.Set_AdornmentCursor += c => cursor = c;
                Panel panel = viewer.Panel1;
                DorvoSamples.Mouse(panel, "OnMouseDown", MouseButtons.Left, 50, 60);
                DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Left, 150, 140);

                // One pixel past the box's corner (150,140) still counts as over its corner
                // handle.
                DorvoSamples.Mouse(panel, "OnMouseMove", MouseButtons.None, 151, 141);
                Assert.Equal(4, cursor);
                DorvoSamples.Mouse(panel, "OnMouseDown", MouseButtons.Left, 151, 141);
                // Dragging the handle by (20,10) moves only that corner: 100 x 80 becomes 120 x 90
                // while (50,60) stays.
                DorvoSamples.Mouse(panel, "OnMouseMove", MouseButtons.Left, 171, 151);
                DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Left, 171, 151);
                DorvoSamples.Mouse(panel, "OnMouseUp", MouseButtons.Right, 60, 70);

                Assert.Equal(new RectangleF(50, 60, 120, 90), box);
            }
        }
    }
}
