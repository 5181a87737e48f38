/*
 * Adds helper members to the partial XML class for embedding invoice XML into PDFs, reading that
 * XML back out, printing PDFs, counting attachments and validating XML against an XSD. Most public
 * members are virtual, and explicit iXML and _XML implementations forward to them, so a subclass
 * override also applies to interface calls. Nearly every method catches its own exceptions and
 * turns them into a false, zero or empty result. Merge and print failures are reported through
 * Last_Error, which is only written while it is still blank, so the first recorded message is
 * kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlviNia;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Keeps a per-seller usage counter in the current user's registry, keyed by a short hash
        /// of the seller text; a blank seller does nothing and every failure is swallowed.
        /// </summary>
        private void IncreaseSellerHashCounter(string SellerSTR)
        {
            try
            {
                if (SellerSTR != null && SellerSTR.Trim() != "")
                {
                    string myhash = "";
                    try
                    {
                        // The key is the last 8 characters of the uppercase hex MD5 of the seller
                        // text; if hashing throws, the literal text null becomes the key instead.
                        myhash = Strings.Right(PlainHelper.GenerateMD5_ASciiHEX(SellerSTR).ToUpper(), 8);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        myhash = "null";
                        ProjectData.ClearProjectError();
                    }

                    if (myhash != null && myhash.Trim() != "")
                    {
                        long regcount = 0L;
                        try
                        {
                            // A missing or non-numeric stored value makes the conversion throw, so
                            // the count starts at 0 and the first call stores 1.
                            regcount = Conversions.ToLong(PlainHelper.get_RegistryRW_STR("HKCU\\Software\\Selravio\\Performance\\" + myhash, false, true));
                        }
                        catch (Exception ex2)
                        {
                            ProjectData.SetProjectError(ex2);
                            regcount = 0L;
                            ProjectData.ClearProjectError();
                        }

                        // A negative stored value is also treated as 0 before counting up.
                        if (regcount < 0L) regcount = 0L;
                        checked
                        {
                            try
                            {
                                // Inside the checked block, adding 1 to long.MaxValue throws
                                // OverflowException, and the counter then restarts at 0 instead of
                                // wrapping to a negative value.
                                regcount += 1;
                            }
                            catch (Exception ex3)
                            {
                                ProjectData.SetProjectError(ex3);
                                regcount = 0L;
                                ProjectData.ClearProjectError();
                            }

                            // The new count is written back as a decimal string under the same
                            // hashed key it was read from.
                            PlainHelper.set_RegistryRW_STR("HKCU\\Software\\Selravio\\Performance\\" + myhash, false, true, Conversions.ToString(regcount));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // ignore
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Decides whether the current document follows the XRechnung guideline; versions other
        /// than xInvoice always yield false, and any exception also yields false.
        /// </summary>
        private bool QA_IsXRechnungGuideline()
        {
            bool result;
            try
            {
                if (ZUGFeRD_Version != iXML.ZUGFeRDVersion.xInvoice)
                {
                    result = false;
                }
                else if (forecedGuidelineSpecifiedDocumentContextParameter != null &&
                         forecedGuidelineSpecifiedDocumentContextParameter.Contains(":"))
                {
                    result = forecedGuidelineSpecifiedDocumentContextParameter.ToLowerInvariant().Contains("xrechnung");
                }
                else
                {
                    // Without a usable forced value, either the instance flag or the version
                    // properties of the loaded data can mark the document as this guideline.
                    result = is_KOSIT || ZUGFeRDData.VersionProperties.IsKosit;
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

        /// <summary>
        /// Builds a new date object on each read from the local clock as eight digits year, month,
        /// day, with format code "102".
        /// </summary>
        public iXML.DocumentDate TodayDate { get
        {
            return new iXML.DocumentDate { Document_Date = DateAndTime.Now.ToString("yyyyMMdd"), Document_DateFormat = "102" };
        } }

        public string get_TodayDateSTR()
        {
            // Same eight-digit local date text as TodayDate, without the wrapping object.
            return DateAndTime.Now.ToString("yyyyMMdd");
        }

        public iXML.DocumentDate get_MakeDocumentDate(string DateStr)
        {
            // A blank input is replaced by today's date before the format code is chosen, so the
            // result never carries an empty date.
            string today = DateAndTime.Now.ToString("yyyyMMdd");
            if (Strings.Trim(DateStr) == "")
                DateStr = today;

            // The format code comes from get_DateFormat, called with the date string and "102" as
            // its second argument.
            return new iXML.DocumentDate { Document_Date = DateStr, Document_DateFormat = get_DateFormat(DateStr, "102") };
        }

        public virtual iXML.VAT_Category GetVatTypeByCategoryCode(string code)
        {
            // Matching ignores surrounding spaces and letter case, so " ae " maps to
            // VATReverseCharge.
            switch (Strings.UCase(Strings.Trim(code)))
            {
                case "S":
                    return iXML.VAT_Category.StandardRate;
                case "AE":
                    return iXML.VAT_Category.VATReverseCharge;
                case "K":
                    return iXML.VAT_Category.VATExempt;
                case "E":
                    return iXML.VAT_Category.ExemptFromTax;
                case "Z":
                    return iXML.VAT_Category.ZeroRatedGoods;
                case "G":
                    return iXML.VAT_Category.FreeExportItem;
                case "O":
                    return iXML.VAT_Category.OutsideScopeOfTax;
                case "IC":
                    return iXML.VAT_Category.IntraCommunitySupply;
                case "L":
                    return iXML.VAT_Category.CanaryIslands;
                case "M":
                    return iXML.VAT_Category.CeutaMelilla;
                case "B":
                    return iXML.VAT_Category.TransferredVATItaly;
                default:
                    // Unknown or empty codes fall back to StandardRate instead of failing, so a
                    // typo silently becomes the standard category.
                    return iXML.VAT_Category.StandardRate;
            }
        }

        /// <summary>
        /// Explicit interface members forward to the virtual method so overrides are honoured
        /// through either interface.
        /// </summary>
        iXML.VAT_Category iXML.GetVatTypeByCategoryCode(string code)
        {
            return this.GetVatTypeByCategoryCode(code);
        }

        iXML.VAT_Category _XML.GetVatTypeByCategoryCode(string code)
        {
            return this.GetVatTypeByCategoryCode(code);
        }

        // letzte XML Datenlänge
        public int get_ZUGFeRD_XMLfromPDFReadLength()
        {
            // Returns the length recorded by the last GetZUGFeRD_XMLfromPDF call; it is reset to 0
            // at the start of each call and set again only when data was found.
            return LastGetZUGFeRD_XMLfromPDFLength;
        }

        /// <summary>
        /// Extracts embedded XML bytes from a PDF via GetZUGFeRD_XMLfromPDF_old and always returns
        /// a non-null array; DataLenght receives its length, with 0 when nothing was found or an
        /// error occurred.
        /// </summary>
        public virtual byte[] GetZUGFeRD_XMLfromPDF(
            string InputPDF,
            [Optional, DefaultParameterValue("")] string Licensekey,
            [Optional, DefaultParameterValue(0)] ref int DataLenght)
        {
            byte[] result = new byte[0];
            DataLenght = 0;
            LastGetZUGFeRD_XMLfromPDFLength = 0;
            try
            {
                // Null and zero-length results from the extractor, and thrown exceptions, are all
                // normalised below into an empty array with length 0.
                result = GetZUGFeRD_XMLfromPDF_old(InputPDF, Licensekey);

                if (result != null)
                {
                    if (result.Length > 0)
                    {
                        DataLenght = result.Length;
                        LastGetZUGFeRD_XMLfromPDFLength = DataLenght;
                    }
                    else
                    {
                        byte[] empty = new byte[0];
                        DataLenght = 0;
                        result = empty;
                    }
                }
                else
                {
                    byte[] empty = new byte[0];
                    DataLenght = 0;
                    result = empty;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                byte[] empty = new byte[0];
                DataLenght = 0;
                result = empty;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        byte[] iXML.GetZUGFeRD_XMLfromPDF(string InputPDF, string Licensekey, ref int DataLenght)
        {
            return this.GetZUGFeRD_XMLfromPDF(InputPDF, Licensekey, ref DataLenght);
        }

        byte[] _XML.GetZUGFeRD_XMLfromPDF(string InputPDF, string Licensekey, ref int DataLenght)
        {
            return this.GetZUGFeRD_XMLfromPDF(InputPDF, Licensekey, ref DataLenght);
        }

        private string Calling_exe
        {
            // Passes the licence helper's calling-executable value through unchanged.
            get { return LicKey.Calling_exe; }
        }

        /// <summary>
        /// Wraps MergeXMLIntoPDF so that an escaping exception becomes false, with its message
        /// stored in Last_Error only when no earlier error text exists.
        /// </summary>
        public virtual bool MergeXMLIntoTargetPDF(
            string XMLPath,
            string PDFInputPath,
            string PDFOutputPath,
            bool DoOverWrite = false,
            string AdditionalFile = "",
            string LicenseKey = "",
            string Author = "",
            string Title = "",
            string Subject = "",
            string Keywords = "")
        {
            bool result;
            try
            {
                result = MergeXMLIntoPDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = false;
                if (Last_Error == null) Last_Error = "";
                if (Last_Error.Trim() == "") Last_Error = ex.Message;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        bool iXML.MergeXMLIntoTargetPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords)
        {
            return this.MergeXMLIntoTargetPDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
        }

        bool _XML.MergeXMLIntoTargetPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords)
        {
            return this.MergeXMLIntoTargetPDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
        }

        /// <summary>
        /// Erstellt eine ZUGFeRD PDFA3 Datei aus einer XML-Datei und dem Inputquellen-PDF
        /// Merging XML data to original PDF, create a ZUGFeRD PDFA3 File
        /// </summary>
        /// <remarks>
        /// The XML is written into the original PDF. The ZUGFeRD specification defines a name for the embedded XML. In consequence a valid embedding is done with a single method call passing true.
        /// For additional documents which might be prescribed due to business until now only the author can use a subsequent call to StoreCustomZUGFeRDAttachmentV1 to add such documents.
        /// Caution2: parameter PDFOutputPath can overwrite a file if you use (option "true").
        /// </remarks>
        /// <param name="XMLPath">path to XML file</param>
        /// <param name="PDFInputPath">path to origin PDF file as input</param>
        /// <param name="PDFOutputPath">path to the output PDF file will be created:
        /// hint PDFOutputPath can be : Automatic: No predefined name of the destination file is necessary</param>
        /// <param name="DoOverWrite">true to overwrite an existing invoice.pdf parameter PDFOutputPath can overwrite a file</param>
        /// <param name="AdditionalFile">path to additional file added to the embedded documents as file attachment. Author must defines the supplementary file to have a ZUGFeRD conform data structure</param>
        /// <param name="LicenseKey">pro- Version: specific key if you own a special ZUGFeRDPro-Version.</param>
        /// <param name="Author">Author will be set in the DocInfo in the user component by default empty (do not change)</param>
        /// <param name="Title">Title will be set in the DocInfo in the user component by default empty (do not change)</param>
        /// <param name="Subject">Subject will be set in the DocInfo in the user component by default empty (do not change)</param>
        /// <param name="Keywords">Keywords will extent the DocInfo in the user component by default empty (do not change)</param>
        /// <returns>true if the merge succeeded; otherwise false and Last_Error describes the problem</returns>
        public virtual bool MergeXMLIntoPDF(
            string XMLPath,
            string PDFInputPath,
            string PDFOutputPath,
            bool DoOverWrite = false,
            string AdditionalFile = "",
            string LicenseKey = "",
            string Author = "",
            string Title = "",
            string Subject = "",
            string Keywords = "")
        {
            // The empty-path normalisation below lets File.Exists and Trim run without null
            // checks; a null path simply fails the existence test.
            bool result = false;
            try
            {
                if (XMLPath == null) XMLPath = "";
                if (PDFInputPath == null) PDFInputPath = "";
                if (PDFOutputPath == null) PDFOutputPath = "";
                if (Last_Error == null) Last_Error = "";

                if (File.Exists(XMLPath))
                {
                    if (File.Exists(PDFInputPath))
                    {
                        // The two trailing empty strings fill the extra parameters of
                        // MergeXMLIntoPDF_old that this public signature does not expose.
                        result = MergeXMLIntoPDF_old(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords, "", "");
                    }
                    else
                    {
                        // Error text is only set when Last_Error is blank, so a message from an
                        // earlier step is never overwritten.
                        if (Last_Error.Trim() == "") Last_Error = "PDFInputPath did not exist";
                    }
                }
                else
                {
                    if (Last_Error.Trim() == "") Last_Error = "XMLPath did not exist";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = false;
                // Unlike the wait variant, a crash here is recorded in Last_Error with a prefix
                // naming this method.
                if (Last_Error.Trim() == "") Last_Error = "MergeXMLIntoPDF crash: " + ex.Message;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        bool iXML.MergeXMLIntoPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords)
        {
            return this.MergeXMLIntoPDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
        }

        bool _XML.MergeXMLIntoPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords)
        {
            return this.MergeXMLIntoPDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
        }

        /// <summary>
        /// Waits until the input PDF exists and can be opened, then merges the XML into it
        /// </summary>
        /// <param name="waitTimeInMilliseconds">in milliseconds</param>
        public virtual bool MergeXMLIntoPDFWait4PDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite = false, int waitTimeInMilliseconds = 0, string AdditionalFile = "", string LicenseKey = "", string Author = "", string Title = "", string Subject = "", string Keywords = "")
        {
            // Same flow as MergeXMLIntoPDF, except the input PDF is polled until it is readable
            // and unlocked instead of being checked once.
            bool result = false;
            try
            {
                if (XMLPath == null) XMLPath = "";
                if (PDFInputPath == null) PDFInputPath = "";
                if (PDFOutputPath == null) PDFOutputPath = "";
                if (Last_Error == null) Last_Error = "";

                if (File.Exists(XMLPath))
                {
                    // WaitForFile returns false both when the file never appears and when it stays
                    // locked for the whole wait, so one message covers both cases.
                    if (WaitForFile(PDFInputPath, waitTimeInMilliseconds))
                    {
                        result = MergeXMLIntoPDF_old(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords, "", "");
                    }
                    else
                    {
                        if (Last_Error.Trim() == "") Last_Error = "PDFInputPath did not exist or is locked";
                    }
                }
                else
                {
                    if (Last_Error.Trim() == "") Last_Error = "XMLPath did not exist";
                }
            }
            catch (Exception ex)
            {
                // An exception here only yields false; Last_Error is left unchanged.
                ProjectData.SetProjectError(ex);
                result = false;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        bool iXML.MergeXMLIntoPDFWait4PDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, int waitTimeInMilliseconds, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords)
        {
            return this.MergeXMLIntoPDFWait4PDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, waitTimeInMilliseconds, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
        }

        bool _XML.MergeXMLIntoPDFWait4PDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, int waitTimeInMilliseconds, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords)
        {
            return this.MergeXMLIntoPDFWait4PDF(XMLPath, PDFInputPath, PDFOutputPath, DoOverWrite, waitTimeInMilliseconds, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords);
        }

        /// <summary>
        /// Polls the file every 100 ms until it exists, can be opened for reading and can be opened
        /// exclusively, returning true at the first success.
        /// </summary>
        public bool WaitForFile(string filePath, int waitTimeInMilliseconds)
        {
            int startTime = 0;
            int waitInterval = 100;

            // The counter counts sleeps, not elapsed time: a wait of 250 checks at 0, 100 and 200,
            // then returns false after about 300 ms; a wait of 0 checks once; a negative wait
            // returns false without checking.
            while (startTime <= waitTimeInMilliseconds)
            {
                if (File.Exists(filePath) && HasReadAccess(filePath) && !IsFileLocked(filePath))
                {
                    return true;
                }

                System.Threading.Thread.Sleep(waitInterval);
                startTime = checked(startTime + waitInterval);
            }

            return false;
        }

        /// <summary>
        /// Tests readability by opening and immediately closing a read stream; access-denied and
        /// I/O errors both count as unreadable.
        /// </summary>
        private bool HasReadAccess(string filePath)
        {
            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // Stream öffnen und sofort schließen, um Zugriff zu prüfen
                }

                return true;
            }
            catch (UnauthorizedAccessException ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
            catch (IOException ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>
        /// Treats the file as locked when it cannot be opened with no sharing, meaning another
        /// handle holds it open.
        /// </summary>
        private bool IsFileLocked(string filePath)
        {
            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // Stream öffnen und sofort schließen, um zu prüfen, ob die Datei gesperrt ist
                }

                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                // Without write permission, probe the lock with read access only.
                try
                {
                    // The fallback still asks for no sharing, so an open handle elsewhere is
                    // detected; failing this retry for either reason is reported as locked.
                    using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                    }

                    return false;
                }
                catch (IOException)
                {
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return true;
                }
            }
            catch (IOException ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                // Sharing violations and other I/O errors on the exclusive open are reported as
                // locked.
                return true;
            }
        }

        /// <summary>
        /// Prints a PDF through the PDF component after resolving a licence key; returns false if
        /// no licence is found or the component rejects it, and PrinterName and PrintTitle are
        /// passed on by reference so the component can change them.
        /// </summary>
        public virtual bool PrintPDFDocument(
            string FileName,
            string LicenseKey,
            [Optional, DefaultParameterValue("")] ref string PrinterName,
            [Optional, DefaultParameterValue(true)] bool AutoRotate,
            [Optional, DefaultParameterValue(true)] bool AutoScaling,
            [Optional, DefaultParameterValue("")] ref string PrintTitle,
            string Password = "",
            int StartPage = -1,
            int EndPage = -1)
        {
            bool result = false;
            try
            {
                SelravioPDF.NET.PDF selravioPdf = null;

                try
                {
                    // Key lookup order: the argument, then LicenseString, then the shared
                    // DotNetLicenseKey, then registry entries for three products in turn; the
                    // first non-blank value wins.
                    if (Strings.Trim(LicenseKey) == "") LicenseKey = LicenseString;
                    if (Strings.Trim(LicenseKey) == "") LicenseKey = PlainHelper.DotNetLicenseKey;
                    // A key found from any source is copied into whichever of the two shared
                    // stores is still blank, so later calls can reuse it without passing it again.
                    if (Strings.Trim(PlainHelper.DotNetLicenseKey) == "" && !string.IsNullOrEmpty(LicenseKey)) PlainHelper.DotNetLicenseKey = LicenseKey;
                    if (Strings.Trim(LicenseString) == "" && !string.IsNullOrEmpty(LicenseKey)) LicenseString = LicenseKey;
                    if (Strings.Trim(LicenseKey) == "")
                    {
                        LicenseKey = LicKey.get_Registry_LicenseCSV(LicKey.Products.ZUGFeRD, "", false);
                        if (Strings.Trim(LicenseKey) != "") { LicenseString = LicenseKey; PlainHelper.DotNetLicenseKey = LicenseKey; }
                    }
                    if (Strings.Trim(LicenseKey) == "")
                    {
                        LicenseKey = LicKey.get_Registry_LicenseCSV(LicKey.Products.ZUGFeRDsdk, "", false);
                        if (Strings.Trim(LicenseKey) != "") { LicenseString = LicenseKey; PlainHelper.DotNetLicenseKey = LicenseKey; }
                    }
                    if (Strings.Trim(LicenseKey) == "")
                    {
                        LicenseKey = LicKey.get_Registry_LicenseCSV(LicKey.Products.PDFViewer, "", false);
                        if (Strings.Trim(LicenseKey) != "") { LicenseString = LicenseKey; PlainHelper.DotNetLicenseKey = LicenseKey; }
                    }
                    // get_Licensed is only asked when the instance is not yet licensed and a key
                    // exists; on success the key is stored in both places.
                    if (!_licensed && !string.IsNullOrEmpty(LicenseKey) && get_Licensed(LicenseKey))
                    {
                        LicenseString = LicenseKey; PlainHelper.DotNetLicenseKey = LicenseKey;
                    }

                    if (!_licensed)
                    {
                        if (Last_Error == null) Last_Error = "";
                        if (Strings.Trim(Last_Error) == "")
                        {
                            // Error code 2 goes with this licence message, and both are set only
                            // when no earlier error text exists.
                            Last_Error = "License Problem";
                            Last_Error_Code = 2;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // ignore
                    ProjectData.ClearProjectError();
                }

                try
                {
                    if (_licensed)
                    {
                        selravioPdf = new SelravioPDF.NET.PDF(false, "");
                        // The component instance must accept LicenseString itself before printing;
                        // otherwise the result stays false without any error text.
                        if (selravioPdf != null && selravioPdf.get_Licensed(LicenseString))
                        {
                            result = selravioPdf.PrintPDFDocument(FileName, LicenseKey, ref PrinterName, AutoRotate, AutoScaling, ref PrintTitle, Password, StartPage, EndPage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // ignore
                    ProjectData.ClearProjectError();
                }

                try
                {
                    // Cleanup runs in its own try block so a failure here does not change the
                    // print result already obtained.
                    selravioPdf.UnloadAll();
                    selravioPdf = null;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // ignore
                    ProjectData.ClearProjectError();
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

        bool iXML.PrintPDFDocument(string FileName, string LicenseKey, ref string PrinterName, bool AutoRotate, bool AutoScaling, ref string PrintTitle, string Password, int StartPage, int EndPage)
        {
            return this.PrintPDFDocument(FileName, LicenseKey, ref PrinterName, AutoRotate, AutoScaling, ref PrintTitle, Password, StartPage, EndPage);
        }

        bool _XML.PrintPDFDocument(string FileName, string LicenseKey, ref string PrinterName, bool AutoRotate, bool AutoScaling, ref string PrintTitle, string Password, int StartPage, int EndPage)
        {
            return this.PrintPDFDocument(FileName, LicenseKey, ref PrinterName, AutoRotate, AutoScaling, ref PrintTitle, Password, StartPage, EndPage);
        }

        /// <summary>
        /// Swaps decimal dots for commas and reformats the number in German style, changing the ref
        /// argument too; without the flag, or without a dot, the input comes back unchanged.
        /// </summary>
        private string ConvertDot2Comma(ref string Ammount, bool ConverDecimalDot2Comma = false)
        {
            string result = Ammount;
            try
            {
                if (ConverDecimalDot2Comma &&
                    Ammount != null && Ammount != "" &&
                    Ammount.Contains("."))
                {
                    // Every dot is replaced, not only the first.
                    Ammount = Strings.Replace(Ammount, ".", ",", 1, -1, CompareMethod.Binary);
                    System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
                    int number = 0;

                    if (Ammount.Contains(","))
                    {
                        // Counts digits after the first comma to keep the same number of decimals;
                        // for "1234.5" the count is 1.
                        number = Ammount.Length - Ammount.IndexOf(",") - 1;
                    }

                    double res;
                    if (double.TryParse(Ammount, System.Globalization.NumberStyles.Any, culture, out res))
                    {
                        string MYformat = "N" + Conversions.ToString(number);
                        // Continuing the example, 1234.5 formatted with N1 in de-DE gives
                        // "1.234,5", with a dot as thousands separator; if parsing fails, the
                        // comma-swapped text is returned as is.
                        Ammount = res.ToString(MYformat, culture);
                    }

                    result = Ammount;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return result;
        }

        /// <summary>
        /// Counts file attachments in a PDF; a non-blank InputPDF is loaded first, otherwise the
        /// PDF already loaded (PDFFileName) is used, and 0 is returned when none is loaded or no
        /// licence applies.
        /// </summary>
        public int get_AttachmentCount(
            string InputPDF = "",
            string OwnwerPass = "",
            string LicenseKey = "")
        {
            int result = 0;
            if (InputPDF == null) InputPDF = "";

            if (Strings.Trim(InputPDF) != "")
            {
                LoadPDF2Mem(InputPDF, "", "");
            }

            if (Strings.Trim(PDFFileName) != "")
            {
                if (OwnwerPass != null && OwnwerPass != "")
                {
                    // A given owner password is kept in _OwnerPass and so also applies to later
                    // calls on this instance.
                    _OwnerPass = OwnwerPass;
                }

                // The non-short-circuit | runs both licence checks even when the first already
                // succeeds.
                if (pdf.get_Licensed(LicenseString) | get_Licensed(LicenseKey) | _licensed)
                {
                    // The attachment list is kept in PDFFileAttachments for later use, and a null
                    // list counts as 0.
                    PDFFileAttachments = pdf.FileAttachments(PDFFileName, _OwnerPass, false, LicenseKey, true);
                    if (PDFFileAttachments == null)
                        result = 0;
                    else
                        result = PDFFileAttachments.Length;
                }
                else
                {
                    // This path sets LastError, not the Last_Error field used by the merge and
                    // print methods.
                    LastError = "Not Licensed";
                }
            }

            return result;
        }

        public virtual bool ValidateXmlAgainstXsd(
            string xmlPath,
            string xsdPath,
            string schemaNamespace = null)
        {
            bool result = false;
            try
            {
                // Any exception from ValidateXml_AgainstXsd is treated as a failed validation, so
                // false can mean invalid XML, an unreadable file or a bad schema.
                result = ValidateXml_AgainstXsd(xmlPath, xsdPath, schemaNamespace);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = false;
                ProjectData.ClearProjectError();
            }

            return result;
        }

        bool iXML.ValidateXmlAgainstXsd(string xmlPath, string xsdPath, string schemaNamespace)
        {
            return this.ValidateXmlAgainstXsd(xmlPath, xsdPath, schemaNamespace);
        }

        bool _XML.ValidateXmlAgainstXsd(string xmlPath, string xsdPath, string schemaNamespace)
        {
            return this.ValidateXmlAgainstXsd(xmlPath, xsdPath, schemaNamespace);
        }
    }
}
