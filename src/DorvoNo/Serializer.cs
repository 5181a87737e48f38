/*
 * Packs a PDF into a byte array and unpacks it again. get_Serializer wraps the bytes in
 * SerializedProperties, writes them as XML, UTF-8 encodes the text and compresses it when that
 * makes it smaller; DeSerialize reverses these steps. Because the output may be compressed or
 * plain, DeSerialize tests the decompressed text to tell which it got. Both methods return null or
 * false on failure instead of throwing.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DorvoNo
{	
	internal class Serializer
	{
		public Serializer()
		{
		}

		// Serialize PDF byte array and file attributes and compress content
		public static byte[] get_Serializer(byte[] PDF_Bytes)
		{
			byte[] result;
			try
			{
                string tmpStr = "";
                SerializedProperties ser = new SerializedProperties(1);
				byte[] compressedBytes = new byte[0];
				byte[] SourceBytes = new byte[0];
        ser.Info = 1;
        ser.PDF_Bytes = PDF_Bytes;			
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializedProperties));
				StringWriter writer = new StringWriter();
				serializer.Serialize(writer, ser);
				tmpStr = writer.ToString();
				writer.Close();
				SourceBytes = StringHelper.TextStringToByteArray(ref tmpStr);
				compressedBytes = Compress.CompressByte(SourceBytes);
				// Compressed bytes are kept only when they are shorter than the XML and longer
				// than one byte: a 1,000-byte XML that compresses to 400 bytes returns the 400
				// bytes, otherwise the plain XML is returned.
				if (compressedBytes.Length < SourceBytes.Length & compressedBytes.Length > 1)
				{
					result = compressedBytes;
				}
				else
				{
					result = SourceBytes;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = null;
				ProjectData.ClearProjectError();
			}
			return result;
		}
		
		// Decompress serialized content
		// Deserialize content
		public static bool DeSerialize(byte[] Input, ref int info, ref byte[] PDF_Bytes)
		{
			bool result = false;
			try
			{
				byte[] CompBytes = new byte[0];
				byte[] DeCompBytes = new byte[0];
				string SerString = "";
				string StrBuffer1 = "";
				string StrBuffer2 = "";
				CompBytes = Input;
				DeCompBytes = Compress.DecompressByte(Input);
				StrBuffer1 = StringHelper.ByteArrayToTextString(ref CompBytes);
				StrBuffer2 = StringHelper.ByteArrayToTextString(ref DeCompBytes);
				// If the decompressed text contains "xml" in any letter case, the input is treated
				// as compressed; otherwise the input itself is read as the XML text.
				if (Strings.InStr(Strings.LCase(StrBuffer2), "xml", CompareMethod.Binary) > 0)
				{
					SerString = StrBuffer2;
				}
				else
				{
					SerString = StrBuffer1;
				}
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializedProperties));
				StringReader reader = new StringReader(SerString);
				SerializedProperties ser = (SerializedProperties)serializer.Deserialize(reader);
				info = 0;
        info = ser.Info;
        // Info above 0 marks a valid payload; otherwise PDF_Bytes is left unchanged, although info
        // is still set.
        if (info > 0)
				{
					PDF_Bytes = ser.PDF_Bytes;
					reader.Close();
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}
	}
}
