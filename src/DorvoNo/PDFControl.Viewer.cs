using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DorvoNo
{
    internal partial class PDFControl
    {
        private const float AdornmentSize = 6f;

        public PDFControl()
        {
            // LinePen[0] outlines the handles and LinePen[1] draws the box. Both stay null here,
            // and painting does nothing until LinePen[0] is set.
            LinePen = new Pen[2];
            Adornments = new RectangleF[8];
            // -1 means the mouse is over no handle.
            ActiveAdornment = -1;
            PDFPath = "";
            DoubleClickSpeed = SystemInformation.DoubleClickTime;
            InitializeComponent();
            Load += PDFControl_Load;
            Panel1.DragEnter += Panel1_DragEnter;
            Panel1.DragDrop += Panel1_DragDrop;
            DragEnter += Panel1_DragEnter;
            DragDrop += Panel1_DragDrop;
            pdf = new pdf("");
            // Registering the filter lets PreFilterMessage see WM_DROPFILES for this control. It
            // is removed on Dispose so the application stops calling a disposed control.
            Application.AddMessageFilter(this);
            Disposed += (sender, e) => Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Opens a PDF file (with its password, if it has one) and shows its first page. Returns
        /// false when the file does not load; DocumentIsEncrypted tells an encrypted file.
        /// </summary>
        public bool OpenPDF(string FileName, string Password = "")
        {
            pdf.PDFPass = Password;
            if (!pdf.OpenPDF(FileName))
                return false;
            RectExists = false;
            DragRect = RectangleF.Empty;
            // LastPage 0 makes NewPage treat page 1 as a new page. It then scrolls to the top and
            // raises PageChanged, even if the previous document was also on page 1.
            LastPage = 0;
            NewPage(1, pdf.Pages);
            return true;
        }

        /// <summary>
        /// Shows a page: renders it to the width of the view, sets the page scroll bar to it and
        /// the vertical scroll bar to its height. A new page starts at its top.
        /// </summary>
        public void NewPage(int Page, int AllPages)
        {
            // Out-of-range pages are ignored, so a document with no pages shows nothing.
            if (Page < 1 | Page > AllPages)
                return;
            // get_PDFImage makes a bitmap of width * 96 / 72 pixels, so the view's width is asked
            // for in points.
            Bitmap bmp = pdf.get_PDFImage(checked((Width - VScrollBar1.Width) * 72 / 96), Page);
            // For a view 799 pixels wide the request is 799 * 72 / 96 = 599 points, which gives a
            // bitmap about 798 pixels wide. A null bitmap leaves the current page shown.
            if (bmp == null)
                return;
            Panel1.BackgroundImage = bmp;
            Panel1.Size = bmp.Size;
            HScrollBar1.Minimum = 1;
            HScrollBar1.Maximum = AllPages;
            HScrollBar1.LargeChange = 1;
            HScrollBar1.Value = Page;
            // This is how far the page is taller than the area above the horizontal bar, and 0
            // when it fits.
            int overflow = Math.Max(0, bmp.Height - (Height - HScrollBar1.Height));
            VScrollBar1.Minimum = 0;
            VScrollBar1.LargeChange = Math.Max(1, Height - HScrollBar1.Height);
            // The highest value a scroll bar reaches by scrolling is Maximum - LargeChange + 1, so
            // scrolling stops at overflow. A 1100-pixel page in 600 visible pixels gives Maximum
            // 1099 and values 0 to 500.
            VScrollBar1.Maximum = overflow + VScrollBar1.LargeChange - 1;
            // Re-rendering the same page, as after a resize, keeps the scroll position.
            if (LastPage != Page)
            {
                VScrollBar1.Value = 0;
                Panel1.Top = 0;
            }
            // This is taken before LastPage is updated. PageRendered fires on every render,
            // PageChanged only when the page differs.
            bool changed = LastPage != Page;
            LastPage = Page;
            Current_Page = Page;
            Panel1.Invalidate();
            PageRenderedEvent?.Invoke(Page, AllPages);
            if (changed)
                PageChangedEvent?.Invoke();
        }

        /// <summary>
        /// The eight resize handles of the box: corners and edge middles, clockwise from top-left.
        /// </summary>
        private void CalcAdornments()
        {
            float x = DragRect.X, y = DragRect.Y, r = DragRect.Right, b = DragRect.Bottom;
            float cx = x + DragRect.Width / 2f, cy = y + DragRect.Height / 2f;
            PointF[] centres = { new PointF(x, y), new PointF(cx, y), new PointF(r, y), new PointF(r, cy), new PointF(r, b), new PointF(cx, b), new PointF(x, b), new PointF(x, cy) };
            // Each handle is an AdornmentSize square centred on its point. The index order here is
            // the one the mouse-move code relies on.
            for (int i = 0; i < 8; i++)
                Adornments[i] = new RectangleF(centres[i].X - AdornmentSize / 2f, centres[i].Y - AdornmentSize / 2f, AdornmentSize, AdornmentSize);
        }

        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            if (LinePen[0] == null)
                return;
            if (RectExists)
            {
                // The handles are recomputed on each paint because the box moves and resizes
                // between paints.
                CalcAdornments();
                e.Graphics.DrawRectangle(LinePen[1], DragRect.X, DragRect.Y, DragRect.Width, DragRect.Height);
                e.Graphics.FillRectangles(BackBrush, Adornments);
                e.Graphics.DrawRectangles(LinePen[0], Adornments);
            }
            else if (DragRect.Width != 0 & DragRect.Height != 0)
            {
                // The box being drawn: from the press point to the mouse, in either direction.
                e.Graphics.DrawRectangle(LinePen[1], Math.Min(DragRect.X, DragRect.X + DragRect.Width), Math.Min(DragRect.Y, DragRect.Y + DragRect.Height), Math.Abs(DragRect.Width), Math.Abs(DragRect.Height));
            }
        }

        private void Panel1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Nothing reacts while no document path is set.
                if (Operators.CompareString(PDFPath, "", false) == 0)
                    return;
                if (RectDragging | RectResizing)
                {
                    // Only the difference from the previous point in MousePos is used, so any
                    // fixed offset in the conversion cancels out.
                    Point now = PointToScreen(new Point(e.X, e.Y));
                    float dx = now.X - MousePos.X, dy = now.Y - MousePos.Y;
                    MousePos = now;
                    if (RectDragging)
                    {
                        DragRect.Offset(dx, dy);
                    }
                    else
                    {
                        // Handles 0, 6 and 7 sit on the left edge, 2 to 4 on the right, 0 to 2 on
                        // the top and 4 to 6 on the bottom. Moving a near edge also shifts X or Y
                        // so the far edge stays put. Dragging handle 0 by (5, 3) gives X + 5,
                        // Width - 5, Y + 3, Height - 3.
                        if (ActiveAdornment == 0 | ActiveAdornment == 6 | ActiveAdornment == 7) { DragRect.X += dx; DragRect.Width -= dx; }
                        if (ActiveAdornment >= 2 & ActiveAdornment <= 4) DragRect.Width += dx;
                        if (ActiveAdornment <= 2) { DragRect.Y += dy; DragRect.Height -= dy; }
                        if (ActiveAdornment >= 4 & ActiveAdornment <= 6) DragRect.Height += dy;
                        // Width and height never drop below 1, so the box cannot flip or vanish.
                        DragRect.Width = Math.Max(1f, DragRect.Width);
                        DragRect.Height = Math.Max(1f, DragRect.Height);
                    }
                    Panel1.Invalidate();
                    return;
                }
                // While a new box is drawn, its size is the mouse offset from the press point and
                // may be negative. Paint normalises it.
                if (e.Button == MouseButtons.Left & !RectExists)
                {
                    DragRect.Width = e.X - DragRect.X;
                    DragRect.Height = e.Y - DragRect.Y;
                    Panel1.Invalidate();
                    return;
                }
                int adornment = -1;
                if (RectExists)
                {
                    CalcAdornments();
                    // The loop does not stop at the first hit, so where handles overlap on a small
                    // box the highest index wins.
                    for (int i = 0; i < 8; i++)
                        if (Adornments[i].Contains(e.X, e.Y))
                            adornment = i;
                }
                bool inRect = RectExists && DragRect.Contains(e.X, e.Y);
                if (inRect & !MouseInRect)
                    MouseInEvent?.Invoke();
                // This is also true over the part of a handle that lies outside the rectangle.
                MouseInRect = inRect | adornment != -1;
                if (adornment != ActiveAdornment)
                    Set_AdornmentCursorEvent?.Invoke(adornment);
                ActiveAdornment = adornment;
                Cursor[] sizing = { Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE };
                // adornment % 4 pairs opposite handles: 0 and 4 get NWSE, 1 and 5 NS, 2 and 6
                // NESW, 3 and 7 WE.
                Panel1.Cursor = adornment != -1 ? sizing[adornment % 4] : (inRect ? Cursors.SizeAll : Cursors.Default);
            }
            catch (Exception ex)
            {
                // Any failure while tracking the mouse is dropped, and the VB Err state is cleared
                // again.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void Panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Operators.CompareString(PDFPath, "", false) == 0)
            {
                PDF_DoubeClickOnEmptyDocEvent?.Invoke(sender, e);
                return;
            }
            // The pending single mouse-up is dropped, and so is the one that ends the double click.
            RightDoubleClickTimer.Enabled = false;
            RightButtonPos = "wasdouble";
        }

        private void Panel1_MouseEnter(object sender, EventArgs e)
        {
            MouseInEvent?.Invoke();
        }

        private void Panel1_MouseHover(object sender, EventArgs e)
        {
            // This gives the panel keyboard focus when the mouse rests on it.
            Panel1.Focus();
        }

        private void HScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Re-rendering the page already shown is skipped.
            if (e.NewValue != LastPage)
                NewPage(e.NewValue, Pages);
        }

        private void VScrollBar1_Scroll(object sender, EventArgs e)
        {
            // Scrolling moves the panel up by the scroll value. Value is at least 0, so the
            // checked negation cannot overflow.
            Panel1.Top = checked(-VScrollBar1.Value);
        }

        private void pdf_DocumentIs_Encrypted()
        {
            DocumentIsEncryptedEvent?.Invoke();
        }

        private void pdf_DocumentIs_NotEncrypted()
        {
            DocumentIsNotEncryptedEvent?.Invoke();
        }

        private void pdf_TriggerEvents()
        {
            TriggerEventsEvent?.Invoke();
        }

        private void Panel1_DragEnter(object sender, DragEventArgs e)
        {
            // Any other data leaves Effect at None, so the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void Panel1_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is opened.
            if (files != null && files.Length > 0)
                DropFile(files[0]);
        }

        /// <summary>
        /// A file dropped on the viewer: FileDropped tells the host, then the file is opened.
        /// </summary>
        private void DropFile(string File)
        {
            // Handlers receive the control as a ref object, but the file is opened in this control
            // whatever they assign.
            object MySelf = this;
            FileDroppedEvent?.Invoke(File, ref MySelf);
            OpenPDF(File);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // IsHandleCreated is checked first because reading Handle would create the window.
            if (m.Msg == WM_DROPFILES && IsHandleCreated && (m.HWnd == Handle || m.HWnd == Panel1.Handle))
            {
                // 260 characters is MAX_PATH, the most DragQueryFile copies here. Index 0 takes
                // the first file only.
                StringBuilder name = new StringBuilder(260);
                DragQueryFile(m.WParam, 0, name, name.Capacity);
                // DragFinish releases the drop handle, so it must come after the name is read.
                DragFinish(m.WParam);
                DropFile(name.ToString());
                // Returning true keeps the message from being dispatched to the window.
                return true;
            }
            return false;
        }
    }
}
