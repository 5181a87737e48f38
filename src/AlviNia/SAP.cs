/*
 * Holds per-instance state for a license check, error reporting, three file paths and a paired
 * string-to-double cache, and offers a handler matching the unhandled-exception event signature
 * that only resets the Visual Basic runtime error object.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace AlviNia
{
    class SAP
    {
        private string _LicenseKey;
        private bool _Licensed;
        private string _LastError;
        private Int64 _LastErrorCode;
        private string _AsciiFile;
        private string _XMLFile;
        private string _PDFFile;

        private XML _ZUG;
        private bool _TestIndicator;
        /// <summary>
        /// This field and the next are a pair: the last string given to a conversion and its
        /// resulting double.
        /// </summary>
        private string Str2DoubleCacheSTR = "";
        private double Str2DoubleCacheDBL = 0;

        public string AsciiFile { get { return _AsciiFile; } set { _AsciiFile = value; } }
        public string XMLFile { get { return _XMLFile; } set { _XMLFile = value; } }
        public string PDFFile { get { return _PDFFile; } set { _PDFFile = value; } }

        //ucnatught excepiton handeling
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Resets the Visual Basic Err object's number and description; the exception carried
            // in args is not read.
            Microsoft.VisualBasic.Information.Err().Clear();
        }
    }

}
