/*
 * Reads and writes fields of the in-memory ZUGFeRDData model for this partial XML class: the
 * procuring project, the header document fields and the list of invoice referenced documents. It
 * also offers helpers for reading and writing file bytes, for pulling embedded XML out of a PDF,
 * and for converting between global ID scheme codes and enum values. Each public virtual method
 * also has explicit iXML and _XML implementations that only forward to it, so an override changes
 * behaviour through both interfaces. The six methods that touch the model or files catch every
 * exception, record and clear it through ProjectData, and return empty or default values.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Both outputs are reset to "" before anything is read, so a null anywhere in the
        /// ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject chain ends in the catch and leaves
        /// the caller with empty strings rather than the values passed in.
        /// </summary>
        public virtual void GetSpecifiedProcuringProject(ref string ProjectID, [Optional] [DefaultParameterValue("")] ref string ProjectName)
        {
            ProjectID = "";
            ProjectName = "";
            try
            {
                // A null ID is replaced with "" in the model itself, so this read call changes
                // stored data and later reads of the model see "" instead of null; the Name check
                // below does the same.
                if (this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID == null)
                {
                    this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID = "";
                }
                if (this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID != null)
                {
                    ProjectID = this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID;
                }
                if (this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name == null)
                {
                    this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name = "";
                }
                if (this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name != null)
                {
                    ProjectName = this.ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name;
                }
            }
            catch (Exception exception1)
            {
                // The error is swallowed, and outputs keep whatever was assigned before the
                // failure, e.g. ProjectID already copied while ProjectName is still "".
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            // Final guard so neither output is ever null, whichever path was taken above.
            if (ProjectID == null)
            {
                ProjectID = "";
            }
            if (ProjectName == null)
            {
                ProjectName = "";
            }
        }

        /// <summary>
        /// Explicit interface implementation; forwards to the public virtual method so both
        /// interfaces share one behaviour.
        /// </summary>
        void iXML.GetSpecifiedProcuringProject(ref string ProjectID, ref string ProjectName)
        {
            this.GetSpecifiedProcuringProject(ref ProjectID, ref ProjectName);
        }

        void _XML.GetSpecifiedProcuringProject(ref string ProjectID, ref string ProjectName)
        {
            this.GetSpecifiedProcuringProject(ref ProjectID, ref ProjectName);
        }

        /// <summary>
        /// Getter returns the stored ID untrimmed; only the setter trims.
        /// </summary>
        public string Document_ID
        {
            get
            {
                return this.ZUGFeRDData.HeaderExchangedDocument.Document_ID;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_ID = Strings.Trim(value);
                // The trimmed ID is copied into PaymentReference only while that is empty;
                // Operators.CompareString treats null as "", so a null reference is filled too.
                // Example: PaymentReference "" and value " RE-100 " gives both "RE-100"; if
                // PaymentReference is already "X" it stays "X".
                if (Operators.CompareString(this.ZUGFeRDData.TradeSettlement.PaymentReference, "", false) == 0)
                {
                    this.ZUGFeRDData.TradeSettlement.PaymentReference = Strings.Trim(value);
                }
            }
        }

        public string Document_Name
        {
            get
            {
                // Trimmed on read as well as on write, so values stored untrimmed are still
                // returned without surrounding spaces, and Strings.Trim turns null into "".
                return Strings.Trim(this.ZUGFeRDData.HeaderExchangedDocument.Document_Name);
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Name = Strings.Trim(value);
            }
        }

        public iXML.DocumentType Document_Type
        {
            get
            {
                return this.ZUGFeRDData.HeaderExchangedDocument.Document_Type;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Type = value;
            }
        }

        /// <summary>
        /// Integer view of the same Document_Type field; the cast does no range check, so an int
        /// with no named enum member is stored and returned unchanged.
        /// </summary>
        public int Document_TypeINT
        {
            get
            {
                return (int)this.ZUGFeRDData.HeaderExchangedDocument.Document_Type;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Type = (iXML.DocumentType)value;
            }
        }

        public string Document_Date
        {
            get
            {
                return this.ZUGFeRDData.HeaderExchangedDocument.Document_Date;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Date = Strings.Trim(value);
            }
        }

        public string Document_DateFormat
        {
            get
            {
                return this.ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat = Strings.Trim(value);
            }
        }

        public string Document_Language
        {
            get
            {
                // Upper-cased on both read and write, e.g. setting " de " stores and returns "DE".
                return Strings.UCase(this.ZUGFeRDData.HeaderExchangedDocument.Document_Language);
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Language = Strings.UCase(Strings.Trim(value));
            }
        }

        public bool Document_IsCopy
        {
            get
            {
                return this.ZUGFeRDData.HeaderExchangedDocument.Document_IsCopy;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_IsCopy = value;
            }
        }

        /// <summary>
        /// Returns and stores the array reference itself, so changing elements of the returned
        /// array changes the model directly.
        /// </summary>
        public iXML.DocumentNote[] Document_Note
        {
            get
            {
                return this.ZUGFeRDData.HeaderExchangedDocument.Document_Note;
            }
            set
            {
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Note = value;
            }
        }

        /// <summary>
        /// Null or empty arrays are never written and give false; true means the write did not
        /// throw and the file exists afterwards.
        /// </summary>
        public virtual bool WriteAllBytes(string path, byte[] bytes)
        {
            bool flag = false;
            try
            {
                if (bytes != null && bytes.Length > 0)
                {
                    System.IO.File.WriteAllBytes(path, bytes);
                    flag = System.IO.File.Exists(path);
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
            return flag;
        }

        bool iXML.WriteAllBytes(string path, byte[] bytes)
        {
            return this.WriteAllBytes(path, bytes);
        }

        bool _XML.WriteAllBytes(string path, byte[] bytes)
        {
            return this.WriteAllBytes(path, bytes);
        }

        /// <summary>
        /// Starts from an empty array so callers never receive null.
        /// </summary>
        public virtual byte[] ReadAllBytes(string path)
        {
            byte[] buffer = new byte[0];
            try
            {
                // The path must be non-empty, contain a backslash and point to an existing file; a
                // bare name such as "a.xml" is rejected and yields an empty array.
                if (path != null && Operators.CompareString(path, "", false) != 0 && path.Contains("\\") && System.IO.File.Exists(path))
                {
                    buffer = System.IO.File.ReadAllBytes(path);
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                buffer = new byte[0];
                ProjectData.ClearProjectError();
            }
            return buffer;
        }

        byte[] iXML.ReadAllBytes(string path)
        {
            return this.ReadAllBytes(path);
        }

        byte[] _XML.ReadAllBytes(string path)
        {
            return this.ReadAllBytes(path);
        }

        /// <summary>
        /// Delegates to GetZUGFeRD_XMLfromPDF with an empty second argument and an attachment
        /// number of 0; the number is passed by ref, but whatever it holds on return is not used.
        /// </summary>
        public virtual string ExtractXML(string InvoicePath)
        {
            string str = "";
            try
            {
                byte[] buffer = new byte[0];
                string path = InvoicePath;
                string str3 = "";
                int attach_No = 0;
                buffer = this.GetZUGFeRD_XMLfromPDF(path, str3, ref attach_No);
                if (buffer != null && buffer.Length > 0)
                {
                    // The returned bytes are decoded as UTF-8; an empty or null result leaves the
                    // return value "".
                    str = Encoding.UTF8.GetString(buffer);
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                str = "";
                ProjectData.ClearProjectError();
            }
            return str;
        }

        string iXML.ExtractXML(string InvoicePath)
        {
            return this.ExtractXML(InvoicePath);
        }

        string _XML.ExtractXML(string InvoicePath)
        {
            return this.ExtractXML(InvoicePath);
        }

        /// <summary>
        /// Returns the length of the referenced-document array, or 0 when it is null, empty or the
        /// model chain throws; GetInvoiceReferencedDocument uses this count as its index bound.
        /// </summary>
        public virtual int InvoiceReferencedDocuments()
        {
            int num = 0;
            try
            {
                if (this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument != null && this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument.Length > 0)
                {
                    num = this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument.Length;
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                num = 0;
                ProjectData.ClearProjectError();
            }
            return num;
        }

        int iXML.InvoiceReferencedDocuments()
        {
            return this.InvoiceReferencedDocuments();
        }

        int _XML.InvoiceReferencedDocuments()
        {
            return this.InvoiceReferencedDocuments();
        }

        /// <summary>
        /// Reads one entry by zero-based index. Unlike GetSpecifiedProcuringProject, the outputs
        /// are not reset, so an out-of-range index leaves every ref argument exactly as the caller
        /// passed it.
        /// </summary>
        public virtual void GetInvoiceReferencedDocument(int Index, ref string InvoiceReferencedDocument, ref string InvoiceReferencedDocumentDate, [Optional] [DefaultParameterValue("")] ref string InvoiceReferencedDocumentDateFormat, [Optional] [DefaultParameterValue("")] ref string TypeCode)
        {
            try
            {
                // Valid indexes run from 0 to count-1; with 3 documents, Index 3 or -1 skips the
                // block. The non-short-circuit & evaluates both comparisons, which is harmless
                // here.
                if (this.InvoiceReferencedDocuments() > 0 && (Index > -1 & Index < this.InvoiceReferencedDocuments()))
                {
                    // TypeCode is copied as stored, while the ID and both date strings are
                    // trimmed.
                    TypeCode = this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument[Index].TypeCode;
                    // The null-conditional Trim yields null for a missing ID; the checks below
                    // turn that and the other nulls into "".
                    InvoiceReferencedDocument = this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument[Index].ID?.Trim();
                    InvoiceReferencedDocumentDate = this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument[Index].IssueDateTime?.Trim();
                    InvoiceReferencedDocumentDateFormat = this.ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument[Index].IssueDateTimeFormat?.Trim();
                    if (InvoiceReferencedDocument == null)
                    {
                        InvoiceReferencedDocument = "";
                    }
                    if (InvoiceReferencedDocumentDate == null)
                    {
                        InvoiceReferencedDocumentDate = "";
                    }
                    if (InvoiceReferencedDocumentDateFormat == null)
                    {
                        InvoiceReferencedDocumentDateFormat = "";
                    }
                    if (TypeCode == null)
                    {
                        TypeCode = "";
                    }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.GetInvoiceReferencedDocument(int Index, ref string InvoiceReferencedDocument, ref string InvoiceReferencedDocumentDate, ref string InvoiceReferencedDocumentDateFormat, ref string TypeCode)
        {
            this.GetInvoiceReferencedDocument(Index, ref InvoiceReferencedDocument, ref InvoiceReferencedDocumentDate, ref InvoiceReferencedDocumentDateFormat, ref TypeCode);
        }

        void _XML.GetInvoiceReferencedDocument(int Index, ref string InvoiceReferencedDocument, ref string InvoiceReferencedDocumentDate, ref string InvoiceReferencedDocumentDateFormat, ref string TypeCode)
        {
            this.GetInvoiceReferencedDocument(Index, ref InvoiceReferencedDocument, ref InvoiceReferencedDocumentDate, ref InvoiceReferencedDocumentDateFormat, ref TypeCode);
        }

        /// <summary>
        /// Parses the text as an integer and returns the matching ElectronicAddressSchemes member
        /// name. Non-numeric input such as "abc" gives "", and a number with no named member gives
        /// "" because Enum.GetName returns null for it. Leading zeros are dropped by the parse, so
        /// "0088" looks up 88.
        /// </summary>
        public virtual string GetElectronicAddressSchemeNameFromValue(string value)
        {
            string str = "";
            if (int.TryParse(value, out int number))
            {
                string name = Enum.GetName(typeof(iXML.ElectronicAddressSchemes), number);
                if (!string.IsNullOrEmpty(name))
                {
                    str = name;
                }
            }
            return str;
        }

        string iXML.GetElectronicAddressSchemeNameFromValue(string value)
        {
            return this.GetElectronicAddressSchemeNameFromValue(value);
        }

        string _XML.GetElectronicAddressSchemeNameFromValue(string value)
        {
            return this.GetElectronicAddressSchemeNameFromValue(value);
        }

        /// <summary>
        /// Read-only exposure of the isUBL field; this class offers no setter for it.
        /// </summary>
        public bool is_UBL
        {
            get
            {
                return this.isUBL;
            }
        }

        /// <summary>
        /// Matches exact four-digit strings only; there is no trimming or padding, so "88", " 0088"
        /// and null all fall to Unknown.
        /// </summary>
        public virtual iXML.GlobalIDSchemas GlobalIDFromString(string s)
        {
            switch (s)
            {
                case "0002":
                    return iXML.GlobalIDSchemas.Sirene;
                case "0009":
                    return iXML.GlobalIDSchemas.SiretCode;
                case "0021":
                    return iXML.GlobalIDSchemas.Swift;
                case "0060":
                    return iXML.GlobalIDSchemas.DUNS;
                case "0088":
                    return iXML.GlobalIDSchemas.GLN;
                case "0160":
                    return iXML.GlobalIDSchemas.EAN;
                case "0177":
                    return iXML.GlobalIDSchemas.ODETTE;
                case "0208":
                    return iXML.GlobalIDSchemas.CompanyNumber;
                default:
                    return iXML.GlobalIDSchemas.Unknown;
            }
        }

        iXML.GlobalIDSchemas iXML.GlobalIDFromString(string s)
        {
            return this.GlobalIDFromString(s);
        }

        iXML.GlobalIDSchemas _XML.GlobalIDFromString(string s)
        {
            return this.GlobalIDFromString(s);
        }

        /// <summary>
        /// Inverse of GlobalIDFromString; Unknown and any other value give "0000", which
        /// GlobalIDFromString maps back to Unknown, so every listed scheme survives a round trip.
        /// </summary>
        public virtual string GlobalID2String(iXML.GlobalIDSchemas c)
        {
            switch (c)
            {
                case iXML.GlobalIDSchemas.Sirene:
                    return "0002";
                case iXML.GlobalIDSchemas.SiretCode:
                    return "0009";
                case iXML.GlobalIDSchemas.Swift:
                    return "0021";
                case iXML.GlobalIDSchemas.DUNS:
                    return "0060";
                case iXML.GlobalIDSchemas.GLN:
                    return "0088";
                case iXML.GlobalIDSchemas.EAN:
                    return "0160";
                case iXML.GlobalIDSchemas.ODETTE:
                    return "0177";
                case iXML.GlobalIDSchemas.CompanyNumber:
                    return "0208";
                default:
                    return "0000";
            }
        }

        string iXML.GlobalID2String(iXML.GlobalIDSchemas c)
        {
            return this.GlobalID2String(c);
        }

        string _XML.GlobalID2String(iXML.GlobalIDSchemas c)
        {
            return this.GlobalID2String(c);
        }
    }
}
