/*
 * Holds the details of a PDF job: an object, a command word, a page number and a file name. These
 * are set at construction or through write-only properties, and GotObject reports whether a
 * non-null object was supplied.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace CyleNix
{
    public class PDFThread
    {
        public PDFThread(object PDFObject, string ThreadCommand)
        {
            // -1 is kept until Page2Print assigns a page.
            this.PrintPage = -1;
            this.FileName = "";
            this.PDF_Object = RuntimeHelpers.GetObjectValue(PDFObject);
            // The command is lowercased and then trimmed, so " Print " is stored as "print".
            this.PDF_Command = Strings.Trim(Strings.LCase(ThreadCommand));
        }

        public bool GotObject
        {
            get
            {
                bool functionReturnValue = false;
                if (this.PDF_Object == null)
                {
                    functionReturnValue = false;
                }
                else
                {
                    functionReturnValue = true;
                }
                return functionReturnValue;
            }
        }

        public int Page2Print
        {
            set
            {
                this.PrintPage = value;
            }
        }

        public string PDFFileName
        {
            set
            {
                FileName = value;
            }
        }

        private object PDF_Object;

        private string PDF_Command;

        private int PrintPage;

        private string FileName;
    }
}
