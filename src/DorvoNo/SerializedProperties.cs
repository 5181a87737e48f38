/*
 * Holds the payload that Serializer writes as XML: the PDF bytes, an Info marker and two
 * permission flags, each flag also offered as an inverted boolean property. Serializer sets Info
 * to 1 before writing, and on reading it accepts a payload only when Info is above 0.
 */
using System;

namespace DorvoNo
{
    [Serializable()]
    public class SerializedProperties
    {
        public bool DoNotAllowExport;
        public bool DoNotAllowPrint;
        public int Info;
        private byte[] PDFBytes;
        /// <summary>
        /// ExportAllowed stores nothing itself; it is the negation of DoNotAllowExport, so setting
        /// either one changes the other.
        /// </summary>
        public bool ExportAllowed
        {
            get
            {
	            bool result;
                if (this.DoNotAllowExport)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }
            set
            {
	            if (value)
                {
                    this.DoNotAllowExport = false;
                }
                else
                {
                    this.DoNotAllowExport = true;
                }
            }
        }

        public bool PrintingAllowed
        {
            get
            {
	            bool result;
                if (this.DoNotAllowPrint)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
                return result;
            }
	        set
            {
                if (value)
                {
                    this.DoNotAllowPrint = false;
                }
                else
                {
                    this.DoNotAllowPrint = true;
                }
            }
        }
        /// <summary>
        /// The private field is exposed through this public property because XmlSerializer writes
        /// only public members; it writes a byte array as base64 text.
        /// </summary>
        public byte[] PDF_Bytes
        {
            get
            {
                return this.PDFBytes;
            }
	        set
            {
                PDFBytes = value;
            }
        }
        /// <summary>
        /// Both flags start false, so a new object allows export and printing.
        /// </summary>
        public SerializedProperties()
        {
            this.DoNotAllowExport = false;
            this.DoNotAllowPrint = false;
            this.Info = 0;
        }

        public SerializedProperties(int Info)
        {
            this.DoNotAllowExport = false;
            this.DoNotAllowPrint = false;
            this.Info = 0;
        }
    }
}
