using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DorvoNo
{	
	
	/// <summary>
	/// Builds PDF bytes from rich text through an off-screen RichTextBox sized to the page; every
	/// overload ends in the byte-array version.
	/// </summary>
	internal class RTF2PDF
	{
		
		// Convert RTF byte array to PDF
		public static byte[] get_PDF(byte[] RTF, int WidthPoints = 595, int HeightPoints = 842)
		{
			byte[] result;
			byte[] outByte = null;
			pdf pClass = new pdf("");
			RichTextBox rtb = new RichTextBox();
			System.Drawing.Font tmpfont = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular);
			rtb.Font = tmpfont;
			
			// A page size below 1 falls back to 595 x 842 points.
			if (WidthPoints < 1)
			{
				WidthPoints = 595;
			}
			if (HeightPoints < 1)
			{
				HeightPoints = 842;
			}
			
			rtb.Width = WidthPoints;
			rtb.Height = HeightPoints;
			// The box gets its window before the text: Mono's box drops bold and italic from RTF
			// that was set before.
			IntPtr hwnd = rtb.Handle;
			try
			{
				// Input that is not valid RTF is caught and loaded as plain text in the 12 pt
				// Calibri font.
				rtb.Rtf = StringHelper.ByteArrayToTextString(ref RTF);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				rtb.Text = StringHelper.ByteArrayToTextString(ref RTF);
				rtb.SelectAll();
				rtb.SelectionFont = tmpfont;
				ProjectData.ClearProjectError();
			}
			// Empty text yields null rather than an empty PDF, as does a failed render.
			if (rtb.TextLength > 0)
			{
				if (pClass.RenderRTF2PDF(ref rtb, ref outByte, 72, true, 1f))
				{
					result = outByte;
				}
				else
				{
					result = null;
				}
			}
			else
			{
				result = null;
			}
			return result;
		}

		// Convert RTF to PDF from stringvariable
		public static byte[] get_PDF(string RTFtext, int WidthPoints = 595, int HeightPoints = 842)
		{
			// Repeats the size fallback of the byte-array overload, which it calls.
			byte[] RTF = StringHelper.TextStringToByteArray(ref RTFtext);
			if (WidthPoints < 1)
			{
				WidthPoints = 595;
			}
			if (HeightPoints < 1)
			{
				HeightPoints = 842;
			}
			return get_PDF(RTF, WidthPoints, HeightPoints);
		}

		// Convert RTFBox to PDF
		public static byte[] get_PDF(RichTextBox RTFObject, int WidthPoints = -1, int HeightPoints = -1)
		{
			// The box's own Rtf is taken as the source, so any formatting in the box is
			// passed on.
			var rtfText = RTFObject.Rtf;
			byte[] RTF = StringHelper.TextStringToByteArray(ref rtfText);
			// Unset sizes take the box's current size, and fall back to 595 x 842 only if that is
			// also below 1.
			if (WidthPoints < 1)
			{
				WidthPoints = RTFObject.Width;
			}
			if (HeightPoints < 1)
			{
				HeightPoints = RTFObject.Height;
			}

			if (WidthPoints < 1)
			{
				WidthPoints = 595;
			}
			if (HeightPoints < 1)
			{
				HeightPoints = 842;
			}
			return get_PDF(RTF, WidthPoints, HeightPoints);
		}
		
		// Convert RTF clipboard content to PDF
		public static byte[] get_PDFFromClipboard(int WidthPoints = 595, int HeightPoints= 842)
		{
			byte[] result;
			string RTFtext = StringHelper.ClipboardRTF;
			// Blank or whitespace-only clipboard content returns null without rendering.
			if (Operators.CompareString(Strings.Trim(RTFtext), "", false) != 0)
			{
				if (WidthPoints < 1)
				{
					WidthPoints = 595;
				}
				if (HeightPoints < 1)
				{
					HeightPoints = 842;
				}
				result = get_PDF(RTFtext, WidthPoints, HeightPoints);
			}
			else
			{
				result = null;
			}
			return result;
		}
	}
}
