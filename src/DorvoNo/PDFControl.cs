/*
 * A Windows Forms user control that shows a PDF page as the background image of an inner panel and
 * scrolls it with two scrollbars. The horizontal bar's value is used as the current page, and the
 * vertical bar's value is the panel's upward offset. Mouse handling on the panel either draws a
 * selection rectangle (left drag), reports a right click inside that rectangle, or turns a
 * vertical drag into a proportional scroll. In the last case it calls NewPage and then raises
 * PDF_MouseUp after a timer delay. Events from the wrapped pdf object are forwarded as this
 * control's own events. Most handlers catch every exception and clear the Visual Basic error state
 * instead of letting it propagate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Text;
namespace DorvoNo
{
    [DesignerGenerated()]
    internal partial class PDFControl : UserControl, System.Windows.Forms.IMessageFilter, iPDFControl
    {
        #region PDFCONTROL
        public const string ClassId = "086B754E-4DBB-4b3e-AA41-85188AD6EEAA";
        public const string InterfaceId = "4CC89BB2-7DF2-468e-92D5-804E2DDF2D7A";
        public const string EventsId = "9E55BFA7-1C75-4835-9829-A8610C99F59A";

        private IContainer components;
        private Panel _Panel1;
        private HScrollBar _HScrollBar1;
        private VScrollBar _VScrollBar1;
        private Timer _RightDoubleClickTimer;
        private pdf _pdf;

        /// <summary>
        /// The text box whose rich text RenderRTF2PDF hands to the pdf object.
        /// </summary>
        private byte[] Mem_variant;
        /// <summary>
        /// Selection rectangle in panel coordinates; a zero width and height mean a rectangle is
        /// only being started.
        /// </summary>
        private RectangleF DragRect;
        private RectangleF[] Adornments;
        private bool MouseInRect;
        private bool RectDragging;
        private bool RectResizing;
        /// <summary>
        /// Index of the resize handle under the mouse; -1 means no handle, and then a press inside
        /// the rectangle moves it instead of resizing it.
        /// </summary>
        private int ActiveAdornment;
        /// <summary>
        /// Press position in screen coordinates, so later movement can be measured even when the
        /// panel itself has been moved by scrolling.
        /// </summary>
        private Point MousePos;
        private SolidBrush BackBrush;
        private Pen[] LinePen;
        private RichTextBoxEx LastBox;
        private string PDFPath;
        /// <summary>
        /// Reentrancy flag for the scroll part of Panel1_MouseUp: the string "true" while it runs,
        /// empty otherwise.
        /// </summary>
        private string mouseUpLock;
        private string HLock;
        /// <summary>
        /// Press position recorded by Panel1_MouseDown; StartYMove is reset to 0 after a scroll so
        /// a later mouse-up without a new press does not scroll again.
        /// </summary>
        private int StartYMove;
        private int StartXMove;
        private long LastPage;
        private int vScrollBar1Last;
        private int Current_Page;
        private bool Jump2Top;
        private string resetVscrollbarLock;
        private object pendingMouseUpSender;
        private EventArgs pendingMouseUpArgs;
        private bool UsePosition;
        /// <summary>
        /// Compared with "wasdouble" in Panel1_MouseUp to skip queuing the delayed PDF_MouseUp;
        /// cleared right after that check.
        /// </summary>
        private string RightButtonPos;
        private Point LastPageMenuPos;
        /// <summary>
        /// Added to 50 ms to give the delay before the deferred PDF_MouseUp is raised.
        /// </summary>
        private int DoubleClickSpeed;
        private bool ComingFromValueChanged;
        private Point NewLocation;
        private Size NewSize;
        private bool PDFControl_ResizeLock;
        public int SelravioHighestLicenseCount;

        /// <summary>
        /// Win32 shell functions: DragAcceptFiles registers a window to receive WM_DROPFILES,
        /// DragQueryFile reads a dropped file name from the drop handle, and DragFinish releases
        /// that handle.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "DragAcceptFiles", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern long DragAcceptFiles(IntPtr hwnd, bool accept);
        [DllImport("shell32.dll", EntryPoint = "DragQueryFile", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int DragQueryFile(IntPtr hdrop, int ifile, StringBuilder fname, int fnsize);
        [DllImport("Shell32.dll", EntryPoint = "DragFinish", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern void DragFinish(IntPtr hdrop);

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer-built layout: the panel fills the control and is anchored on all sides, with
        /// 17-pixel scrollbars along the bottom and right edges.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            Panel1 = new Panel();
            HScrollBar1 = new HScrollBar();
            VScrollBar1 = new VScrollBar();
            RightDoubleClickTimer = new Timer(components);
            SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.AllowDrop = true;
            Panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Panel1.BackColor = Color.White;
            Panel1.BackgroundImageLayout = ImageLayout.None;
            Panel1.Location = new Point(0, 0);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(419, 333);
            Panel1.TabIndex = 0;
            // 
            // HScrollBar1
            // 
            HScrollBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            HScrollBar1.Location = new Point(0, 335);
            HScrollBar1.Name = "HScrollBar1";
            HScrollBar1.Size = new Size(419, 17);
            HScrollBar1.TabIndex = 1;
            // 
            // VScrollBar1
            // 
            VScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            VScrollBar1.Location = new Point(419, 0);
            VScrollBar1.Name = "VScrollBar1";
            VScrollBar1.Size = new Size(17, 335);
            VScrollBar1.TabIndex = 2;
            // 
            // RightDoubleClickTimer
            // 
            RightDoubleClickTimer.Interval = 50;
            // 
            // PDFControl
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(VScrollBar1);
            Controls.Add(HScrollBar1);
            Controls.Add(Panel1);
            Name = "PDFControl";
            Size = new Size(436, 350);
            ResumeLayout(false);
        }

        /// <summary>
        /// Each wrapped-control property below detaches its handlers from the old instance before
        /// attaching them to the new one, so replacing a control neither leaves the old one calling
        /// in nor doubles the handlers.
        /// </summary>
        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }
            set
            {
                if (_Panel1 != null)
                {
                    _Panel1.Click -= Panel1_Click;
                    _Panel1.MouseDoubleClick -= Panel1_MouseDoubleClick;
                    _Panel1.MouseDown -= Panel1_MouseDown;
                    _Panel1.MouseEnter -= Panel1_MouseEnter;
                    _Panel1.MouseHover -= Panel1_MouseHover;
                    _Panel1.MouseMove -= Panel1_MouseMove;
                    _Panel1.MouseUp -= Panel1_MouseUp;
                    _Panel1.Paint -= Panel1_Paint;
                }
                _Panel1 = value;
                if (_Panel1 != null)
                {
                    _Panel1.Click += Panel1_Click;
                    _Panel1.MouseDoubleClick += Panel1_MouseDoubleClick;
                    _Panel1.MouseDown += Panel1_MouseDown;
                    _Panel1.MouseEnter += Panel1_MouseEnter;
                    _Panel1.MouseHover += Panel1_MouseHover;
                    _Panel1.MouseMove += Panel1_MouseMove;
                    _Panel1.MouseUp += Panel1_MouseUp;
                    _Panel1.Paint += Panel1_Paint;
                }
            }
        }

        internal virtual HScrollBar HScrollBar1
        {
            get
            {
                return _HScrollBar1;
            }
            set
            {
                if (_HScrollBar1 != null)
                {
                    _HScrollBar1.Scroll -= HScrollBar1_Scroll;
                    _HScrollBar1.ValueChanged -= HScrollBar1_ValueChanged;
                }
                _HScrollBar1 = value;
                if (_HScrollBar1 != null)
                {
                    _HScrollBar1.Scroll += HScrollBar1_Scroll;
                    _HScrollBar1.ValueChanged += HScrollBar1_ValueChanged;
                }
            }
        }

        internal virtual VScrollBar VScrollBar1
        {
            get
            {
                return _VScrollBar1;
            }
            set
            {
                if (_VScrollBar1 != null)
                {
                    // ValueChanged and Scroll both route to VScrollBar1_Scroll, so it also runs
                    // when code assigns VScrollBar1.Value, as Panel1_MouseUp does.
                    _VScrollBar1.ValueChanged -= VScrollBar1_Scroll;
                    _VScrollBar1.Scroll -= VScrollBar1_Scroll;
                }
                _VScrollBar1 = value;
                if (_VScrollBar1 != null)
                {
                    _VScrollBar1.ValueChanged += VScrollBar1_Scroll;
                    _VScrollBar1.Scroll += VScrollBar1_Scroll;
                }
            }
        }

        internal virtual Timer RightDoubleClickTimer
        {
            get
            {
                return _RightDoubleClickTimer;
            }
            set
            {
                if (_RightDoubleClickTimer != null)
                    _RightDoubleClickTimer.Tick -= RightDoubleClickTimer_Tick;
                _RightDoubleClickTimer = value;
                if (_RightDoubleClickTimer != null)
                    _RightDoubleClickTimer.Tick += RightDoubleClickTimer_Tick;
            }
        }

        /// <summary>
        /// Setting this property also moves the five pdf event subscriptions to the new instance;
        /// assign through the property, not the field, or the forwarded events stop.
        /// </summary>
        private pdf pdf
        {
            get
            {
                return _pdf;
            }
            set
            {
                if (_pdf != null)
                {
                    _pdf.DocumentIs_Encrypted -= pdf_DocumentIs_Encrypted;
                    _pdf.DocumentIs_NotEncrypted -= pdf_DocumentIs_NotEncrypted;
                    _pdf.GotNewFileName -= pdf_GotNewFileName;
                    _pdf.OpenPass -= pdf_OpenPass;
                    _pdf.TriggerEvents -= pdf_TriggerEvents;
                }
                _pdf = value;
                if (_pdf != null)
                {
                    _pdf.DocumentIs_Encrypted += pdf_DocumentIs_Encrypted;
                    _pdf.DocumentIs_NotEncrypted += pdf_DocumentIs_NotEncrypted;
                    _pdf.GotNewFileName += pdf_GotNewFileName;
                    _pdf.OpenPass += pdf_OpenPass;
                    _pdf.TriggerEvents += pdf_TriggerEvents;
                }
            }
        }

        /// <summary>
        /// Every event below uses an explicit add/remove over a private delegate field; the
        /// handlers raise an event by reading that field and checking it for null.
        /// </summary>
        public delegate void PageOFEventHandler(int CurrentPage, int AllPages);
        private PageOFEventHandler PageOFEvent;
        public event PageOFEventHandler PageOF
        {
            add { PageOFEvent = (PageOFEventHandler)Delegate.Combine(PageOFEvent, value); }
            remove { PageOFEvent = (PageOFEventHandler)Delegate.Remove(PageOFEvent, value); }
        }
        public delegate void PageRenderedEventHandler(int CurrentPage, int AllPages);
        private PageRenderedEventHandler PageRenderedEvent;
        public event PageRenderedEventHandler PageRendered
        {
            add { PageRenderedEvent = (PageRenderedEventHandler)Delegate.Combine(PageRenderedEvent, value); }
            remove { PageRenderedEvent = (PageRenderedEventHandler)Delegate.Remove(PageRenderedEvent, value); }
        }
        public delegate void GotNewFileNameEventHandler(string TheNewFileName);
        private GotNewFileNameEventHandler GotNewFileNameEvent;
        public event GotNewFileNameEventHandler GotNewFileName
        {
            add { GotNewFileNameEvent = (GotNewFileNameEventHandler)Delegate.Combine(GotNewFileNameEvent, value); }
            remove { GotNewFileNameEvent = (GotNewFileNameEventHandler)Delegate.Remove(GotNewFileNameEvent, value); }
        }
        public delegate void PDF_MouseUpEventHandler(object sender, MouseEventArgs e);
        private PDF_MouseUpEventHandler PDF_MouseUpEvent;
        public event PDF_MouseUpEventHandler PDF_MouseUp
        {
            add { PDF_MouseUpEvent = (PDF_MouseUpEventHandler)Delegate.Combine(PDF_MouseUpEvent, value); }
            remove { PDF_MouseUpEvent = (PDF_MouseUpEventHandler)Delegate.Remove(PDF_MouseUpEvent, value); }
        }
        public delegate void PDF_DoubeClickOnEmptyDocEventHandler(object sender, MouseEventArgs e);
        private PDF_DoubeClickOnEmptyDocEventHandler PDF_DoubeClickOnEmptyDocEvent;
        public event PDF_DoubeClickOnEmptyDocEventHandler PDF_DoubeClickOnEmptyDoc
        {
            add { PDF_DoubeClickOnEmptyDocEvent = (PDF_DoubeClickOnEmptyDocEventHandler)Delegate.Combine(PDF_DoubeClickOnEmptyDocEvent, value); }
            remove { PDF_DoubeClickOnEmptyDocEvent = (PDF_DoubeClickOnEmptyDocEventHandler)Delegate.Remove(PDF_DoubeClickOnEmptyDocEvent, value); }
        }
        public delegate void Set_AdornmentCursorEventHandler(int c_Type);
        private Set_AdornmentCursorEventHandler Set_AdornmentCursorEvent;
        public event Set_AdornmentCursorEventHandler Set_AdornmentCursor
        {
            add { Set_AdornmentCursorEvent = (Set_AdornmentCursorEventHandler)Delegate.Combine(Set_AdornmentCursorEvent, value); }
            remove { Set_AdornmentCursorEvent = (Set_AdornmentCursorEventHandler)Delegate.Remove(Set_AdornmentCursorEvent, value); }
        }
        public delegate void MouseInEventHandler();
        private MouseInEventHandler MouseInEvent;
        public event MouseInEventHandler MouseIn
        {
            add { MouseInEvent = (MouseInEventHandler)Delegate.Combine(MouseInEvent, value); }
            remove { MouseInEvent = (MouseInEventHandler)Delegate.Remove(MouseInEvent, value); }
        }
        public delegate void MouseInBoxEventHandler(Point Posi, RectangleF Box);
        private MouseInBoxEventHandler MouseInBoxEvent;
        public event MouseInBoxEventHandler MouseInBox
        {
            add { MouseInBoxEvent = (MouseInBoxEventHandler)Delegate.Combine(MouseInBoxEvent, value); }
            remove { MouseInBoxEvent = (MouseInBoxEventHandler)Delegate.Remove(MouseInBoxEvent, value); }
        }
        public delegate void DocumentIsEncryptedEventHandler();
        private DocumentIsEncryptedEventHandler DocumentIsEncryptedEvent;
        public event DocumentIsEncryptedEventHandler DocumentIsEncrypted
        {
            add { DocumentIsEncryptedEvent = (DocumentIsEncryptedEventHandler)Delegate.Combine(DocumentIsEncryptedEvent, value); }
            remove { DocumentIsEncryptedEvent = (DocumentIsEncryptedEventHandler)Delegate.Remove(DocumentIsEncryptedEvent, value); }
        }
        public delegate void Open_PassEventHandler(string thePass);
        private Open_PassEventHandler Open_PassEvent;
        public event Open_PassEventHandler Open_Pass
        {
            add { Open_PassEvent = (Open_PassEventHandler)Delegate.Combine(Open_PassEvent, value); }
            remove { Open_PassEvent = (Open_PassEventHandler)Delegate.Remove(Open_PassEvent, value); }
        }
        public delegate void DocumentIsNotEncryptedEventHandler();
        private DocumentIsNotEncryptedEventHandler DocumentIsNotEncryptedEvent;
        public event DocumentIsNotEncryptedEventHandler DocumentIsNotEncrypted
        {
            add { DocumentIsNotEncryptedEvent = (DocumentIsNotEncryptedEventHandler)Delegate.Combine(DocumentIsNotEncryptedEvent, value); }
            remove { DocumentIsNotEncryptedEvent = (DocumentIsNotEncryptedEventHandler)Delegate.Remove(DocumentIsNotEncryptedEvent, value); }
        }
        public delegate void PageChangedEventHandler();
        private PageChangedEventHandler PageChangedEvent;
        public event PageChangedEventHandler PageChanged
        {
            add { PageChangedEvent = (PageChangedEventHandler)Delegate.Combine(PageChangedEvent, value); }
            remove { PageChangedEvent = (PageChangedEventHandler)Delegate.Remove(PageChangedEvent, value); }
        }
        public delegate void FileDroppedEventHandler(string File, ref object MySelf);
        private FileDroppedEventHandler FileDroppedEvent;
        public event FileDroppedEventHandler FileDropped
        {
            add { FileDroppedEvent = (FileDroppedEventHandler)Delegate.Combine(FileDroppedEvent, value); }
            remove { FileDroppedEvent = (FileDroppedEventHandler)Delegate.Remove(FileDroppedEvent, value); }
        }
        public delegate void Selravio_HighestLicenseCountEventHandler(int theLicenseCount);
        private Selravio_HighestLicenseCountEventHandler Selravio_HighestLicenseCountEvent;
        public event Selravio_HighestLicenseCountEventHandler Selravio_HighestLicenseCount
        {
            add { Selravio_HighestLicenseCountEvent = (Selravio_HighestLicenseCountEventHandler)Delegate.Combine(Selravio_HighestLicenseCountEvent, value); }
            remove { Selravio_HighestLicenseCountEvent = (Selravio_HighestLicenseCountEventHandler)Delegate.Remove(Selravio_HighestLicenseCountEvent, value); }
        }
        public delegate void TriggerEventsEventHandler();
        private TriggerEventsEventHandler TriggerEventsEvent;
        public event TriggerEventsEventHandler TriggerEvents
        {
            add { TriggerEventsEvent = (TriggerEventsEventHandler)Delegate.Combine(TriggerEventsEvent, value); }
            remove { TriggerEventsEvent = (TriggerEventsEventHandler)Delegate.Remove(TriggerEventsEvent, value); }
        }

        /// <summary>
        /// CurrentFile and PDFFile both return PDFPath, which pdf_GotNewFileName updates.
        /// </summary>
        public string CurrentFile
        {
            get
            {
                return PDFPath;
            }
        }

        public string PDFFile
        {
            get
            {
                return PDFPath;
            }
        }

        /// <summary>
        /// Returns pdf.Pages, or 0 when the Visual Basic error object holds a nonzero number; the
        /// error is cleared before returning either way.
        /// </summary>
        public int Pages
        {
            get
            {
                int pageCount = 0;
                pageCount = pdf.Pages;
                if (Information.Err().Number != 0)
                    pageCount = 0;
                Information.Err().Clear();
                return pageCount;
            }
        }

        #region ui ON Off
        /// <summary>
        /// Well-known Win32 message and system-command codes.
        /// </summary>
        private const int WM_DROPFILES = 0x233;
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;
        /// <summary>
        /// True once a selection rectangle of nonzero size has been completed on mouse-up.
        /// </summary>
        private bool RectExists = false;
        private string MouseWheelLock;

        /// <summary>
        /// Focusing the panel on click lets it receive keyboard input.
        /// </summary>
        private void Panel1_Click(object sender, EventArgs e)
        {
            Panel1.Focus();
        }
        /// <summary>
        /// Records the press position for the scroll gesture in Panel1_MouseUp, then handles the
        /// rectangle only for the left button with a file loaded.
        /// </summary>
        private void Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                StartYMove = e.Y;
                StartXMove = e.X;
                if (e.Button == MouseButtons.Left & Operators.CompareString(PDFPath, "", false) != 0)
                {
                    // Pressing outside an existing rectangle, or with none, discards it and starts
                    // a new zero-size one at the press point.
                    if (RectExists == false | MouseInRect == false)
                    {
                        DragRect.Width = 0;
                        DragRect.Height = 0;
                        RectExists = false;
                        DragRect.X = e.X;
                        DragRect.Y = e.Y;
                    }
                    // Inside the rectangle with no handle active, the press starts a move; with a
                    // handle active it starts a resize, whether or not MouseInRect is set.
                    if (MouseInRect == true & ActiveAdornment == -1)
                    {
                        RectDragging = true;
                        MousePos = new Point(e.X, e.Y);
                        MousePos = PointToScreen(MousePos);
                    }
                    else if (ActiveAdornment != -1)
                    {
                        RectResizing = true;
                        MousePos = new Point(e.X, e.Y);
                        MousePos = PointToScreen(MousePos);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }


        /// <summary>
        /// Runs three independent steps in order: finishes a left-button rectangle, reports a right
        /// click when a rectangle exists, then, unless a rectangle blocked it, treats the drag as a
        /// scroll and queues the deferred PDF_MouseUp.
        /// </summary>
        private void Panel1_MouseUp(object sender, MouseEventArgs e)
        {
            long DistancePixels = 0L;

            double DistanceY = 0.0;
            int NewValue = 0;
            int DistanceX = 0;
            bool NoPageMoveWhenRectCreation = false;
            try
            {
                if (e.Button == MouseButtons.Left & Operators.CompareString(PDFPath, "", false) != 0)
                {
                    // ADORNMENT
                    // START RectDragging with mouse
                    if (RectExists == false && ((DragRect.X > 0 | DragRect.Y > 0) && Math.Abs(e.X - DragRect.X) > 5 & Math.Abs(e.Y - DragRect.Y) > 5))
                    {
                        // A rectangle is kept only if it started away from the panel's top-left
                        // corner and both sides exceed 5 pixels. A press at (10,20) released at
                        // (4,60) gives width 6 and height 40; because 4-10 is negative, X moves to
                        // 4, giving (4,20,6,40).
                        DragRect.Width = Math.Abs(e.X - DragRect.X);
                        DragRect.Height = Math.Abs(e.Y - DragRect.Y);
                        if (e.X - DragRect.X < 0)
                            DragRect.X = e.X;
                        if (e.Y - DragRect.Y < 0)
                            DragRect.Y = e.Y;

                        if ((DragRect.Height != 0) & (DragRect.Width != 0))
                        {
                            RectExists = true;
                            NoPageMoveWhenRectCreation = true;
                        }
                    }
                    RectDragging = false;
                    RectResizing = false;
                    // While a rectangle exists, every left mouse-up repaints it and blocks the
                    // scroll step below.
                    if (RectExists)
                    {
                        NoPageMoveWhenRectCreation = true;
                        Invalidate();
                        Panel1.Refresh();
                    }
                }

                if (e.Button == MouseButtons.Right && RectExists)
                {
                    NoPageMoveWhenRectCreation = true;
                    {
                        var X = e.Location;
                        // Adding Panel1.Top turns the panel-relative Y into control coordinates:
                        // with the panel scrolled to Top -250, a click at panel Y 300 is sent as
                        // 50.
                        var SendPoint = new Point(X.X, checked(e.Y + Panel1.Top));
                        MouseInBoxEventHandler MouseInBoxEventEvent = MouseInBoxEvent;
                        if (MouseInBoxEventEvent != null)
                            MouseInBoxEventEvent(SendPoint, DragRect);
                    }
                }

                // mouseUpLock holds the string "true" while this block runs, so a nested mouse-up does
                // not scroll again. The block is skipped while a rectangle exists, was just
                // created, or holds the mouse.
                if (Operators.CompareString(mouseUpLock, "true", false) != 0 & NoPageMoveWhenRectCreation == false & MouseInRect == false)
                {
                    mouseUpLock = "true";
                    // Unless RightButtonPos is "wasdouble", this mouse-up is stored and raised as
                    // PDF_MouseUp only when RightDoubleClickTimer fires, DoubleClickSpeed+50 ms
                    // later.
                    if (Operators.CompareString(RightButtonPos, "wasdouble", false) != 0)
                    {
                        pendingMouseUpSender = sender;
                        pendingMouseUpArgs = e;
                        RightDoubleClickTimer.Interval = checked(DoubleClickSpeed + 50);
                        RightDoubleClickTimer.Enabled = true;
                    }
                    RightButtonPos = "";
                    // The gesture counts as vertical only when horizontal travel is under 30
                    // pixels and the press point was away from the panel's top and left edges.
                    DistanceX = checked(StartXMove - e.X);
                    if (DistanceX < 0)
                        DistanceX = checked(DistanceX * -1);
                    if (StartYMove > 0 & StartXMove > 0 & DistanceX < 30)
                    {
                        DistancePixels = checked(StartYMove - e.Y);
                        StartYMove = 0;
                        if (((DistancePixels > 3L) | (DistancePixels < 3L)))
                        {
                            // The vertical drag is scaled by panel height onto the scrollbar
                            // range. With panel height 1000, a drag up from 600 to 400 gives 0.2;
                            // with Maximum 800 the value rises by 160, then is clamped to
                            // Minimum..Maximum.
                            DistanceY = DistancePixels / (double)checked((long)Panel1.Height);
                            NewValue = checked(VScrollBar1.Value + (int)Math.Round(VScrollBar1.Maximum * DistanceY));
                            if (NewValue > VScrollBar1.Maximum)
                                NewValue = VScrollBar1.Maximum;
                            if (NewValue < VScrollBar1.Minimum)
                                NewValue = VScrollBar1.Minimum;
                            VScrollBar1.Value = NewValue;
                            // Panel position and scrollbar value are kept in step: the panel's Top
                            // is always the negative of the vertical value.
                            Panel1.Top = checked(-VScrollBar1.Value);
                            Current_Page = HScrollBar1.Value;
                            // NewPage is called only with a positive page, a nonempty document and
                            // a loaded path.
                            if ((HScrollBar1.Value > 0) & pdf.Pages > 0 & (Operators.CompareString(PDFPath, "", false) != 0))
                                NewPage(HScrollBar1.Value, pdf.Pages);
                        }
                    }
                    mouseUpLock = "";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                // Clearing the lock here keeps a thrown exception from leaving mouseUpLock stuck
                // at "true" and blocking every later scroll.
                mouseUpLock = "";
            }
            Information.Err().Clear();
        }
        #endregion

        /// <summary>
        /// Sets up the brush and pens used to draw the selection rectangle, computes its handles,
        /// and then turns on double-buffered user painting.
        /// </summary>
        private void PDFControl_Load(object sender, EventArgs e)
        {
            // ADornments
            BackBrush = new SolidBrush(BackColor);
            LinePen[0] = new Pen(ForeColor);
            LinePen[1] = new Pen(ForeColor);
            // The second pen draws dashed lines: 5 units drawn, 3 skipped.
            LinePen[1].DashPattern = new float[] { 5f, 3f };
            CalcAdornments();
            // END ADORNMENTS

            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        /// <summary>
        /// Keeps Current_Page equal to the horizontal scrollbar and reports it with the total page
        /// count through PageOF.
        /// </summary>
        private void HScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Current_Page = HScrollBar1.Value;
                if (PageOFEvent != null)
                    PageOFEvent(HScrollBar1.Value, Pages);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        private void pdf_GotNewFileName(string TheNewFileName)
        {
            try
            {
                // Names are compared case-insensitively, so a change in letter case alone raises
                // nothing.
                if ((Operators.CompareString(Strings.LCase(TheNewFileName), Strings.LCase(PDFPath), false) != 0))
                {
                    // GotNewFileName is raised before PDFPath changes, so its handlers still read
                    // the old name through CurrentFile.
                    if (GotNewFileNameEvent != null)
                        GotNewFileNameEvent(TheNewFileName);
                    PDFPath = TheNewFileName;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Disabling first makes the timer fire once per queued mouse-up; the stored args always
        /// come from Panel1_MouseUp, which is why the cast holds.
        /// </summary>
        private void RightDoubleClickTimer_Tick(object sender, EventArgs e)
        {
            RightDoubleClickTimer.Enabled = false;
            if (PDF_MouseUpEvent != null)
                PDF_MouseUpEvent(pendingMouseUpSender, (MouseEventArgs)pendingMouseUpArgs);
        }
        /// <summary>
        /// PanelWidth and PanelHeight give the size of the panel's background image in pixels, so
        /// one must be set before either is read.
        /// </summary>
        public double PanelWidth
        {
            get
            {
                return Panel1.BackgroundImage.Width;
            }
        }

        public double PanelHeight
        {
            get
            {
                return Panel1.BackgroundImage.Height;
            }
        }

        public int BookMarkCount
        {
            get
            {
                return pdf.BookMarkCount;
            }
        }
        /// <summary>
        /// Forwards the password only when it is neither null nor empty, as CompareString treats
        /// both as "".
        /// </summary>
        private void pdf_OpenPass(string thePass)
        {
            if (Operators.CompareString(thePass, "", false) != 0)
            {
                if (Open_PassEvent != null)
                    Open_PassEvent(thePass);
            }
        }
        /// <summary>
        /// Passes the rich text box held by LastBox to the pdf object for rendering; LastBox must
        /// be set before this is called.
        /// </summary>
        public void RenderRTF2PDF()
        {
            byte[] eNew = null;
            RichTextBox EditedRTBX = LastBox.RetrieveRTB;
            pdf.RenderRTF2PDF(ref EditedRTBX, ref eNew, 96, false, 1f);
        }
        public object WorkingObject
        {
            get
            {
                return pdf.WorkingObject;
            }
        }
        #endregion
    }
}
