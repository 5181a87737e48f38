/*
 * Small helpers that move data between the clipboard, strings, byte arrays and streams, always
 * encoding text as UTF-8 so that strings and bytes convert back and forth the same way.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DorvoNo
{	
	internal sealed class StringHelper
	{
		public static string ClipboardRTF
		{
			get
			{
				RichTextBox rte = new RichTextBox();
				try
				{
				    System.Drawing.Font tmpfont = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular);
        			rte.Font = tmpfont;
					// A failed paste is swallowed, so the property then returns the RTF of the
					// empty box instead of throwing.
					rte.Paste();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				return rte.Rtf;
			}
		}

		// Merge two byte arrays
		public static byte[] get_MergedByteStream(byte[] bStream1, byte[] bStream2)
		{
			byte[] result;
			try
			{
				// The length works out to bStream1.Length + bStream2.Length: for 3 and 4 bytes the
				// result holds 7, with the second array starting at index 3. A null argument makes
				// the method return null.
				byte[] outArray = new byte[bStream1.Length + bStream2.Length - 1 + 1];
				bStream1.CopyTo(outArray, 0);
				bStream2.CopyTo(outArray, bStream1.Length);
				result = outArray;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = null;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		// Text from bytes and back (UTF-8)
		public static string ByteArrayToTextString(ref byte[] Bytes)
		{
			return System.Text.Encoding.UTF8.GetString(Bytes);
		}

		public static byte[] TextStringToByteArray(ref string Text)
		{
			return System.Text.Encoding.UTF8.GetBytes(Text);
		}

		// Stream object from byte array
		public static Stream get_StreamFromArray(byte[] byteArray)
		{
			return new MemoryStream(byteArray);
		}

		// Byte array from stream object
		public static byte[] get_ArrayFromStream(Stream stream)
		{
			int StreamLength = Conversions.ToInteger(stream.Length);
			byte[] outArray = new byte[StreamLength - 1 + 1];
			stream.Read(outArray, 0, StreamLength);
			// The stream is closed here, so the caller cannot use it afterwards.
			stream.Close();
			return outArray;
		}
	}
}
