/*
 * Draws a range of a RichTextBox's text onto a device context by sending the control
 * EM_FORMATRANGE with a FORMATRANGE copied into unmanaged memory. It returns the character index
 * where drawing should resume, or 0 when the text ends or nothing was drawn, so a caller can loop
 * until it gets 0.
 */
using System;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorvoNo
{
    internal static class rtf2dc
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

        }

        [StructLayout(LayoutKind.Sequential)]
        private struct CHARRANGE
        {
            public int cpMin;
            public int cpMax;
        }

        /// <summary>
        /// Field order and sequential layout must match the native FORMATRANGE, because the struct
        /// is copied byte for byte into the message's pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FORMATRANGE
        {
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        private const int WM_USER = 0x400;
        private const int EM_FORMATRANGE = WM_USER + 57;

        [DllImport("USER32", EntryPoint = "SendMessageA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        // dxa in an inch is printing , value got from http://support.microsoft.com/kb/148041/en-us
        private static double AnInch = 14.4;

        /// <summary>
        /// FirstChar and LastChar give the character range, where LastChar -1 runs to the end of
        /// the text; zoom shrinks the drawing rectangle when above 1.
        /// </summary>
        public static int ImprimeRtfBox(System.IntPtr hDc, ref RichTextBox rtfBox, int FirstChar = 0, int LastChar = -1, float zoom = 1f)
        {
            var lNextCharToPrint = default(int);
            RECT rect, page;
            FORMATRANGE fmtrng = default;
            long ret;
            uint WParam = default;
            IntPtr LParam = IntPtr.Zero;
            IntPtr wLParam = IntPtr.Zero;
            rect.Left = 0;
            rect.Top = 0;
            // The rectangle is the control's pixel size times AnInch. Example: width 500 gives a
            // Right of 7200.
            rect.Right = checked((int)Math.Round(rtfBox.Width * AnInch));
            rect.Bottom = checked((int)Math.Round(rtfBox.Height * AnInch));

            // Here you can Alter the Zoom to Print at a order size but Word Wrap Will Be Based on the Controls Size
            if (zoom != 1f)
            {
                // Dividing by zoom shrinks the rectangle: with zoom 2, a Right of 7200 becomes
                // 3600. Overflow in the checked casts throws.
                rect.Right = checked((int)Math.Round(rect.Right / (double)zoom));
                rect.Bottom = checked((int)Math.Round(rect.Bottom / (double)zoom));
            }

            page.Left = rect.Left;
            page.Top = rect.Top;
            page.Right = rect.Right;
            page.Bottom = rect.Bottom;
            fmtrng.hdc = hDc;
            fmtrng.hdcTarget = hDc;
            fmtrng.rc = rect;
            fmtrng.rcPage = page;
            fmtrng.chrg.cpMax = LastChar;
            fmtrng.chrg.cpMin = FirstChar;
            wLParam = new IntPtr(1);
            // The message takes a pointer, so the struct is copied to co-task memory that is freed
            // once the call returns.
            LParam = Marshal.AllocCoTaskMem(Marshal.SizeOf<rtf2dc.FORMATRANGE>(fmtrng));
            Marshal.StructureToPtr(fmtrng, LParam, false);
            {
                WParam = EM_FORMATRANGE;
                wLParam = new IntPtr(-1);
                // A nonzero wParam makes the control draw and not just measure; the result is the
                // index of the first character that did not fit.
                ret = (long)SendMessage(rtfBox.Handle, (int)WParam, wLParam, LParam);
            }

            // to print the next part....
            if (ret < rtfBox.Text.Length & ret != 0L)
            {
                lNextCharToPrint = checked((int)ret);
            }
            else
            {
                lNextCharToPrint = 0;
            }

            // remove memory used by process
            Marshal.FreeCoTaskMem(LParam);

            return lNextCharToPrint;
        }
    }
}
