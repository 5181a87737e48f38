/*
 * Wraps a late-bound object held in QP, turns its pages into GDI+ bitmaps, and adds helpers for
 * passwords, RTF drawing, metadata rewriting and OCR. Every call to that object goes through
 * NewLateBinding by member name, so names and argument types are only checked at run time. get_X
 * and get_Y briefly select the requested page, read a page box value and restore the earlier
 * selection. get_PDFImage uses get_X to derive a render DPI and both to size the bitmap that
 * Render2DC draws into, keeping the last successful render in RenderCache.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Web;
using System.Windows.Forms;

namespace DorvoNo
{
    internal partial class pdf
    {
        public delegate void Selravio_HighestLicenseCountEventHandler(int theLicenseCount);

        public delegate void DocumentIs_EncryptedEventHandler();

        public delegate void DocumentIs_NotEncryptedEventHandler();

        /// <summary>
        /// Cache entry: a bitmap is reused only when PDFPath, DPI and Page all match the request.
        /// </summary>
        private struct DrawBMPCache
        {
            public string PDFPath;
            public long DPI;
            public long Page;
            public Bitmap bmp;
        }

        public delegate void GotNewFileNameEventHandler(string TheNewFileName);

        public delegate void OpenPassEventHandler(string thePass);

        public delegate void TriggerEventsEventHandler();

        private int lastNormalisePDFPagesID;

        private bool DoForceNormalize;

        private string ForceNormalise;

        public byte[] MemVariant;

        private bool FoundPilot;

        private string pass;

        private object QP;

        private string QPClassName0;

        private string QPClassName;

        private string QPClassName1;

        private string LicenseKey;

        private string TempFile;

        private bool QPLoaded;

        private string PDFPath;

        private string FingerPrint;

        private Bitmap BMP;

        private Bitmap ScaledBMP;

        /// <summary>
        /// Last bitmap produced by get_PDFImage with the path, DPI and page it was drawn for; a DPI
        /// of 0 means it holds nothing usable.
        /// </summary>
        private DrawBMPCache RenderCache;

        private DrawBMPCache DrawCache;

        private DrawBMPCache ScaledCache;

        /// <summary>
        /// Page last measured by get_X or rendered by get_PDFImage, after clamping to the page
        /// count.
        /// </summary>
        private int Current_Page;

        private int NewPageWidth;

        private string InterpolationMode;

        public event GotNewFileNameEventHandler GotNewFileName;

        public event DocumentIs_EncryptedEventHandler DocumentIs_Encrypted;

        public event DocumentIs_NotEncryptedEventHandler DocumentIs_NotEncrypted;

        public event OpenPassEventHandler OpenPass;

        public event Selravio_HighestLicenseCountEventHandler Selravio_HighestLicenseCount;

        [DllImport("ole32.dll")]
        private static extern void CoFreeUnusedLibraries();

        public event TriggerEventsEventHandler TriggerEvents;

        private string Writeable_AppfolderCache;
        private bool NOOCR;

        private int LastWriteEvalStringDoc;

        public int SelravioHighestLicenseCount;

        public string PDFFile
        {
            get
            {
                return this.PDFPath;
            }
        }

        /// <summary>
        /// Reads GetPageBox(2, 2) while PageNumber is selected; get_PDFImage scales this by dpi /
        /// 72 as the page width. A PageNumber above pagecount is clamped, e.g. 12 in a 10-page
        /// document becomes 10, but values below 1 pass through. If selectpage does not return 1
        /// the result is 0, and the checked narrowing throws OverflowException for values beyond
        /// int range.
        /// </summary>
        public int get_X(long PageNumber = 1L)
        {
            long selectedPage = 1L;
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectGreater(RuntimeHelpers.GetObjectValue(PageNumber), NewLateBinding.LateGet(this.QP, null, "pagecount", new object[0], null, null, null), false)))
            {
                PageNumber = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "pagecount", new object[0], null, null, null));
            }
            selectedPage = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "SelectedPage", new object[0], null, null, null));
            object[] array = new object[]
            {
                PageNumber
            };
            // The true flag passes PageNumber ByRef, so any value the late-bound call writes back
            // is copied into PageNumber below.
            bool[] array2 = new bool[]
            {
                true
            };
            object selected = NewLateBinding.LateGet(this.QP, null, "selectpage", array, null, null, array2);
            if (array2[0])
            {
                PageNumber = (long)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[0]), typeof(long));
            }
            long width = 0L;
            if (Operators.ConditionalCompareObjectEqual(selected, 1, false))
            {
                width = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "GetPageBox", new object[]
                {
                    2,
                    2
                }, null, null, null));
            }
            // Reselects the page that was selected before, so measuring leaves the selection as
            // other callers left it.
            array = new object[]
            {
                selectedPage
            };
            array2 = new bool[]
            {
                true
            };
            NewLateBinding.LateCall(this.QP, null, "SelectPage", array, null, null, array2, true);
            if (array2[0])
            {
                selectedPage = (long)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[0]), typeof(long));
            }
            this.Current_Page = checked((int)PageNumber);
            return checked((int)width);
        }

        /// <summary>
        /// Same select, read and restore sequence as get_X, but reads GetPageBox(2, 3), which
        /// get_PDFImage uses as the page height; it clamps to pagecount the same way and returns 0
        /// when selectpage fails.
        /// </summary>
        public int get_Y(long PageNumber = 1L)
        {
            long selectedPage = 1L;
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectGreater(RuntimeHelpers.GetObjectValue(PageNumber), NewLateBinding.LateGet(this.QP, null, "pagecount", new object[0], null, null, null), false)))
            {
                PageNumber = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "pagecount", new object[0], null, null, null));
            }
            selectedPage = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "SelectedPage", new object[0], null, null, null));
            object[] array = new object[]
            {
                PageNumber
            };
            bool[] array2 = new bool[]
            {
                true
            };
            object selected = NewLateBinding.LateGet(this.QP, null, "selectpage", array, null, null, array2);
            if (array2[0])
            {
                PageNumber = (long)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[0]), typeof(long));
            }
            long height = 0L;
            if (Operators.ConditionalCompareObjectEqual(selected, 1, false))
            {
                height = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "GetPageBox", new object[]
                {
                    2,
                    3
                }, null, null, null));
            }
            array = new object[]
            {
                selectedPage
            };
            array2 = new bool[]
            {
                true
            };
            NewLateBinding.LateCall(this.QP, null, "SelectPage", array, null, null, array2, true);
            if (array2[0])
            {
                selectedPage = (long)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[0]), typeof(long));
            }
            return checked((int)height);
        }

        /// <summary>
        /// Renders PageNumber into a 32bpp ARGB bitmap when PDFPath is non-empty or
        /// SelectedDocument is above 1 or below -1, and otherwise returns a 1x1 bitmap. A failed
        /// Render2DC yields null. On a cache hit the returned bitmap is the same instance held in
        /// RenderCache, so disposing it also affects later hits.
        /// </summary>
        public Bitmap get_PDFImage(long width, long PageNumber = 1L)
        {
            Bitmap result;
            object selectedDocument = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(this.QP, null, "SelectedDocument", new object[0], null, null, null));
            if (Conversions.ToBoolean(Operators.OrObject(Operators.OrObject(Operators.CompareString(this.PDFPath, "", false) != 0, Operators.CompareObjectGreater(selectedDocument, 1, false)), Operators.CompareObjectLess(selectedDocument, -1, false))))
            {
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectGreater(RuntimeHelpers.GetObjectValue(PageNumber), NewLateBinding.LateGet(this.QP, null, "pagecount", new object[0], null, null, null), false)))
                {
                    PageNumber = Conversions.ToLong(NewLateBinding.LateGet(this.QP, null, "pagecount", new object[0], null, null, null));
                }
                Bitmap bitmap = new Bitmap(10, 10, PixelFormat.Format32bppArgb);
                // Example: with DpiX 96, width 1224 and a get_X of 612, dpi is 96 * 2 = 192. A
                // get_X of 0 makes the double ratio infinite or NaN, which the checked cast
                // rejects with OverflowException.
                long dpi = checked((long)Math.Round((double)Graphics.FromImage(bitmap).DpiX * ((double)width / (double)this.get_X(PageNumber))));
                dpi = Conversion.Int(dpi);
                bitmap = null;
                Bitmap pageBitmap;
                // A hit needs the same file, page and a nonzero DPI; a cached path of mem or empty
                // never hits, so such documents are rendered every time.
                if (this.RenderCache.DPI == dpi & Operators.CompareString(this.RenderCache.PDFPath, this.PDFFile, false) == 0 & Operators.CompareString(this.RenderCache.PDFPath, "mem", false) != 0 & Operators.CompareString(this.RenderCache.PDFPath, "", false) != 0 & this.RenderCache.Page == PageNumber & this.RenderCache.DPI != 0L)
                {
                    pageBitmap = this.RenderCache.bmp;
                }
                else
                {
                    // Pixel size is the page box scaled by dpi / 72; in the example above, 612 *
                    // 192 / 72 = 1632 pixels wide.
                    pageBitmap = checked(new Bitmap((int)Conversion.Int((double)this.get_X(PageNumber) * ((double)dpi / 72.0)), (int)Conversion.Int((double)this.get_Y(PageNumber) * ((double)dpi / 72.0)), PixelFormat.Format32bppArgb));
                    Graphics graphics = Graphics.FromImage(pageBitmap);
                    bool rendered = false;
                    try
                    {
                        // The device context comes from the bitmap's Graphics, so Render2DC draws
                        // straight into pageBitmap; it is released before the Graphics is
                        // disposed.
                        IntPtr hdc = graphics.GetHdc();
                        rendered = this.Render2DC(hdc, dpi, PageNumber);
                        graphics.ReleaseHdc();
                    }
                    finally
                    {
                        if (graphics != null)
                        {
                            graphics.Dispose();
                        }
                    }
                    if (!rendered)
                    {
                        pageBitmap = null;
                    }
                    else
                    {
                        // The cache is replaced only after a successful render, so a failure keeps
                        // the previous entry.
                        this.RenderCache.bmp = null;
                        Information.Err().Clear();
                        this.RenderCache.bmp = pageBitmap;
                        this.RenderCache.DPI = dpi;
                        this.RenderCache.Page = PageNumber;
                        this.RenderCache.PDFPath = this.PDFFile;
                        this.Current_Page = checked((int)PageNumber);
                    }
                }
                result = pageBitmap;
                pageBitmap = null;
            }
            else
            {
                result = new Bitmap(1, 1);
            }
            return result;
        }

        /// <summary>
        /// Exposes the late-bound object itself so callers can make calls this class does not wrap.
        /// </summary>
        public object WorkingObject
        {
            get
            {
                return this.QP;
            }
        }

        public string PDFPass
        {
            get
            {
                return this.pass;
            }
            // An empty or null value keeps the stored password, and OpenPass is raised whenever
            // the stored one is non-empty, so setting "" after "abc" raises OpenPass with "abc"
            // again.
            set
            {
				if (Operators.CompareString(value, "", false) != 0)
				{
					this.pass = value;
				}
				if (Operators.CompareString(this.pass, "", false) != 0)
				{
					OpenPassEventHandler openPassEventHandler = this.OpenPass;
					if (openPassEventHandler != null)
					{
						openPassEventHandler(this.pass);
					}
				}
			}
        }
        /// <summary>
        /// Draws the text in chunks: each ImprimeRtfBox call starts at firstChar and its result
        /// becomes the next start. The loop ends when the result is 0 or past the last index, and
        /// it runs at most once per character, so a position that never advances cannot loop
        /// forever.
        /// </summary>
        public bool RenderRTF2DC(IntPtr hDC, ref RichTextBox rtfBox)
        {
            bool functionReturnValue = false;
            int firstChar = 0;
            int textLength = rtfBox.Text.Length;
            for (int i = 1; i <= textLength; i = checked(i + 1))
            {
                int nextChar = rtf2dc.ImprimeRtfBox(hDC, ref rtfBox, firstChar, -1, 1f);
                // E.g. with 500 characters, a result of 500 lies beyond index 499 and ends the
                // loop.
                if (nextChar == 0 || nextChar > checked(rtfBox.Text.Length - 1))
                {
                    break;
                }
                firstChar = nextChar;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Loads PDF_Data into the object from this[""], applies NormalisePDFPages, sets three
        /// information entries to the reader name and saves. PDF_Data takes the saved bytes only
        /// when LoadFromVariant returns 1 and the output exceeds 100 bytes.
        /// </summary>
        private void ChangeCreator(ref byte[] PDF_Data)
        {
            byte[] savedData = null;
            object engine = RuntimeHelpers.GetObjectValue(this[""]);
            Information.Err().Clear();
            object[] array2 = new object[]
            {
                PDF_Data,
                ""
            };
            // Only the byte array is passed ByRef; the second argument is not copied back.
            bool[] array3 = new bool[]
            {
                true,
                false
            };
            object loaded = NewLateBinding.LateGet(engine, null, "LoadFromVariant", array2, null, null, array3);
            if (array3[0])
            {
                PDF_Data = (byte[])Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array2[0]), typeof(byte[]));
            }
            if (Operators.ConditionalCompareObjectEqual(loaded, 1, false))
            {
                this.NormalisePDFPages(ref engine);
                NewLateBinding.LateCall(engine, null, "SetInformation", new object[]
                {
                    1,
                    "Selravio PDF Reader"
                }, null, null, null, true);
                NewLateBinding.LateCall(engine, null, "SetInformation", new object[]
                {
                    5,
                    "Selravio PDF Reader"
                }, null, null, null, true);
                NewLateBinding.LateCall(engine, null, "SetInformation", new object[]
                {
                    6,
                    "Selravio PDF Reader"
                }, null, null, null, true);
                savedData = (byte[])NewLateBinding.LateGet(engine, null, "SaveToVariant", new object[0], null, null, null);
                if (checked(savedData.Length) > 100)
                {
                    PDF_Data = savedData;
                }
            }
            Information.Err().Clear();
        }

        /// <summary>
        /// Runs OCR through the MODI.Document COM object and returns the layout text of image 0.
        /// The path must end in .tiff, .tif or .fax, compared case-insensitively, so Scan.TIF
        /// qualifies but scan.png returns an empty string. Any exception while creating,
        /// recognising or reading also yields an empty string.
        /// </summary>
        private string get_OCRText(string TiffPath)
        {
            string result;
            object modiDocument = null;
            result = "";
            if (Operators.CompareString(TiffPath, "", false) != 0 && (Operators.CompareString(Strings.Right(Strings.LCase(TiffPath), 5), ".tiff", false) == 0 | Operators.CompareString(Strings.Right(Strings.LCase(TiffPath), 4), ".tif", false) == 0 | Operators.CompareString(Strings.Right(Strings.LCase(TiffPath), 4), ".fax", false) == 0))
            {
                try
                {
                    modiDocument = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MODI.Document", ""));
                    object[] array = new object[]
                    {
                        TiffPath
                    };
                    bool[] array2 = new bool[]
                    {
                        true
                    };
                    NewLateBinding.LateCall(modiDocument, null, "Create", array, null, null, array2, true);
                    if (array2[0])
                    {
                        TiffPath = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(array[0]), typeof(string));
                    }
                    NewLateBinding.LateCall(modiDocument, null, "OCR", new object[0], null, null, null, true);
                    string ocrText = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(modiDocument, null, "Images", new object[]
                    {
                        0
                    }, null, null, null)), null, "Layout", new object[0], null, null, null), null, "Text", new object[0], null, null, null));
                    // The document is closed and its reference cleared before the forced
                    // collection.
                    NewLateBinding.LateCall(modiDocument, null, "close", new object[0], null, null, null, true);
                    modiDocument = null;
                    GC.Collect();
                    result = ocrText;
                }
                catch (Exception projectError)
                {
                    ProjectData.SetProjectError(projectError);
                    Information.Err().Clear();
                    result = "";
                    ProjectData.ClearProjectError();
                }
            }
            return result;
        }
    }
}
