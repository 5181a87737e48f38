/*
 * Turns objects into UTF-8 XML text and back using XmlSerializer; Serialize writes into an
 * in-memory stream and decodes its bytes, while DeSerialize re-encodes the string as UTF-8 and
 * reads it, so the two round-trip.
 */
using AlviNia;
using System;
using DM = AlviNia;
using DP = AlviNia.iXML;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text;
using Microsoft.VisualBasic;

namespace CyleNix
{
	[StandardModule()]
	internal sealed class helper
	{
		public static string Serialize(ref object TheObject, Type ObjType = null)
		{
			string Result;
			var TextStream = new MemoryStream();

			// Without ObjType the runtime type is used, so a null TheObject throws here.
			if (ObjType == null)
				ObjType = TheObject.GetType();

			XmlSerializer SerializeClass = new XmlSerializer(ObjType);

			TextStream.Position = 0L;

			SerializeClass.Serialize(TextStream, RuntimeHelpers.GetObjectValue(TheObject));

			TextStream.Position = 0L;
			// ToArray still returns the written bytes after the MemoryStream is closed.
			TextStream.Close();
			Result = Encoding.UTF8.GetString(TextStream.ToArray());
			Information.Err().Clear();
			return Result;
		}

		public static object DeSerialize(string xml, Type ObjType)
		{
			object Result;
			// Encoded as UTF-8 to match the bytes that Serialize produces.
			var TextStream = new MemoryStream(Encoding.UTF8.GetBytes(xml));

			XmlSerializer SerializeClass = new XmlSerializer(ObjType);
			Result = RuntimeHelpers.GetObjectValue(SerializeClass.Deserialize(TextStream));
			TextStream.Close();
			return Result;
		}
	}
}
