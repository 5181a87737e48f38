/*
 * Exposes an in-memory invoice model, held in ZUGFeRDData, to COM and .NET callers through
 * index-based getters and setters for payment terms and line items. Most accessors check the item
 * array against null and the index against its length. They wrap their work in a try block whose
 * catch records and at once clears the Visual Basic Err state, so failures come back as empty
 * strings, zero, empty arrays or default values instead of exceptions. Several getters write empty
 * strings back into null fields before returning them, so reading also normalizes the stored data.
 * Where a method has explicit iXML and _XML implementations, these forward to one public virtual
 * version, so an override serves every entry point.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AlviNia.Validation;

namespace AlviNia
{
    /// <summary>
    /// Well-known GUIDs
    /// Class	869696A9-48E1-4c45-B28F-2ECE68505B6A
    /// Interface	06584123-BA3C-4513-81F9-EB61A50262A8
    /// Events interface	03C040BC-FE37-4fee-A950-B88B0F31D5BF
    /// </summary>
    [Serializable]
    [ComClass("869696A9-48E1-4c45-B28F-2ECE68505B6A", "06584123-BA3C-4513-81F9-EB61A50262A8", "03C040BC-FE37-4fee-A950-B88B0F31D5BF")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("869696A9-48E1-4c45-B28F-2ECE68505B6A")]
    public partial class XML : XML._XML, iXML, System.Runtime.Serialization.ISerializable, System.IDisposable
    {
        #region "These must remain for their GUID never to change!"

        /// <summary>
        /// ClassId, InterfaceId and EventsId repeat the three GUIDs given to the ComClass
        /// attribute, and ClassId also matches the Guid attribute, so the constants and the
        /// attributes must be kept identical if either is touched.
        /// </summary>
        public const string ClassId = "869696A9-48E1-4c45-B28F-2ECE68505B6A";

        public const string InterfaceId = "06584123-BA3C-4513-81F9-EB61A50262A8";

        public const string EventsId = "03C040BC-FE37-4fee-A950-B88B0F31D5BF";

        #endregion

        #region "Dispose stuff"

        // Track whether Dispose has been called.
        private bool disposed = false;

        #endregion

        /// <summary>
        /// Private per-instance settings that the accessors in this part do not read; they keep
        /// their defaults until other code assigns them.
        /// </summary>
        private iXML.ZUGFeRDVersion ZUGFeRD_Version;
        private bool is_KOSIT;
        private string PDFFileName;
        private SelravioPDF.NET.PDF pdf;
        private SelravioPDF.NET.PDF.File_Attachment[] PDFFileAttachments;
        private string _OwnerPass;
        private string[] AdditionalFiles;
        private LicKey LK;
        private bool _licensed;
        private const bool isRC = false;
        private const string Prefix = "rsm";
        private string PrefixURI;
        /// <summary>
        /// The constants ending in 1 and 2 pair up by stem: PrefixRAMURI1 ends in :12 against :100
        /// for PrefixRAMURI2, and PrefixUDTURI1 ends in :15 against :100. The writable fields
        /// PrefixURI, Prefixxs, PrefixxsURI, PrefixRAMURI and PrefixUDTURI share those stems
        /// without the number.
        /// </summary>
        private const string PrefixURI1 = "urn:ferd:CrossIndustryDocument:invoice:1p0";
        private const string PrefixURI2 = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
        private const string PrefixA = "a";
        private const string PrefixAURI2 = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
        private const string PrefixQDT = "qdt";
        private const string PrefixQDTURI1 = "urn:un:unece:uncefact:data:standard:QualifiedDataType:10";
        private const string PrefixQDTURI2 = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
        private string Prefixxs;
        /// <summary>
        /// Prefixxs1 "xsi" goes with the W3C XMLSchema-instance namespace in PrefixxsURI1, and
        /// Prefixxs2 "xs" with the XMLSchema namespace in PrefixxsURI2.
        /// </summary>
        private const string Prefixxs1 = "xsi";
        private const string Prefixxs2 = "xs";
        private string PrefixxsURI;
        private const string PrefixxsURI1 = "http://www.w3.org/2001/XMLSchema-instance";
        private const string PrefixxsURI2 = "http://www.w3.org/2001/XMLSchema";
        private const string PrefixRAM = "ram";
        private string PrefixRAMURI;
        private const string PrefixRAMURI1 = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12";
        private const string PrefixRAMURI2 = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
        private const string PrefixUDT = "udt";
        private string PrefixUDTURI;
        private const string PrefixUDTURI1 = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:15";
        private const string PrefixUDTURI2 = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
        private string SpecifiedDocumentContextParameterSTR;
        /// <summary>
        /// Public, so callers can read or replace the whole invoice model directly; every accessor
        /// below reads or writes through this one field, which is why each guards its array access
        /// instead of trusting earlier calls.
        /// </summary>
        public iXML.ZUGFeRD ZUGFeRDData;
        private string Version;
        public string Last_Error;
        public int Last_Error_Code;
        private long XmlDocumentWalkerLocker;
        private string LicenseString;
        public string SaveDebugStr;
        private bool DoSaveDebug;
        private string IsBasicCompliantResult;
        private iXML.TradeItem LastAddedTradeItem;
        private int LastAddedTradeItemID;
        private Microsoft.VisualBasic.Collection LineIDs;
        private int LineIDCounter;
        private bool ASIIOnSave;
        private bool NoUTF8;
        private string DocType;
        public bool isUBL;
        private bool isUBLCreditNote;
        public bool EightAfterKommaDigitsfor4;
        public string forecedGuidelineSpecifiedDocumentContextParameter;
        public string[] Strings2Delete;
        public string LastSavedXML;
        private string XeroCache;
        private System.Globalization.CultureInfo LocaleBackup;
        private bool LocaleSet;
        private int LastGetZUGFeRD_XMLfromPDFLength;
        private bool llcach;
        private string lastpingstring;
        private string lastquery;
        /// <summary>
        /// Created once per instance, so all draws made by one object come from a single sequence.
        /// </summary>
        private readonly System.Random rng = new System.Random();
        private string lastBuildTelemetryDnsQuery;
        public object asdf;
        private System.Collections.Generic.List<string> _errors = new System.Collections.Generic.List<string>();
        private string QA_LastWarning;
        private AlviNia.Validation.InvoiceValidation QA_Validation;
        private string QA_PdfTextCheckReportText;
        /// <summary>
        /// One static array shared by all instances. It holds dotted day-first dates with four- or
        /// two-digit years, with or without hours, minutes and seconds, followed by year-first ISO
        /// forms with a space, a T or a trailing Z, a dotted year-first form and a dashed day-first
        /// form. Order matters only to code that tries the patterns one after another.
        /// </summary>
        private static readonly string[] Date102InputFormats = new string[]
        {
    "dd.MM.yyyy", "d.M.yyyy", "dd.MM.yy", "d.M.yy",
    "dd.MM.yyyy HH:mm:ss", "d.M.yyyy HH:mm:ss",
    "dd.MM.yyyy H:mm:ss", "d.M.yyyy H:mm:ss",
    "dd.MM.yyyy HH:mm", "d.M.yyyy H:mm",
    "yyyy-MM-dd", "yyyy-M-d", "yyyy-MM-ddTHH:mm:ss",
    "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ssZ",
    "yyyy-MM-ddTHH:mm:ss.fffZ", "yyyy.MM.dd", "dd-MM-yyyy"
        };

        /// <summary>
        /// Has the shape of an UnhandledExceptionEventHandler; its only action is to reset the
        /// Visual Basic Err object, and it never reads sender or args.
        /// </summary>
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Information.Err().Clear();
        }

        /// <summary>
        /// Returns the number of payment terms, or 0 when the array is null; any exception while
        /// reading the length also gives 0.
        /// </summary>
        public int get_TradePaymentTermsCount()
        {
            int result = 0;
            if (!(ZUGFeRDData.TradeSettlement.TradePaymentTerms == null))
            {
                try
                {
                    result = ZUGFeRDData.TradeSettlement.TradePaymentTerms.Length;
                }
                catch (Exception ex)
                {
                    // SetProjectError followed at once by ClearProjectError records the exception
                    // in Err and then empties it, so callers that check Err afterwards see no
                    // error.
                    ProjectData.SetProjectError(ex);
                    result = 0;
                    ProjectData.ClearProjectError();
                }
            }
            return result;
        }

        /// <summary>
        /// Copies one payment term into the ref strings by position, returning the discount fields
        /// from ApplicableTradePaymentDiscountTerms and the due date from DueDate. It has no return
        /// value and raises nothing, so an invalid Index shows up only as every output being an
        /// empty string.
        /// </summary>
        public virtual void TradePaymentTerm(int Index, ref string Description, [Optional][DefaultParameterValue("")] ref string ActualDiscountAmount, [Optional][DefaultParameterValue("")] ref string CalculationPercent, [Optional][DefaultParameterValue("")] ref string DirectDebitMandateID, [Optional][DefaultParameterValue("")] ref string BasisDateTime, [Optional][DefaultParameterValue("")] ref string BasisPeriod, [Optional][DefaultParameterValue("")] ref string DueDate, [Optional][DefaultParameterValue("")] ref string DiscountBasisAmount)
        {
            try
            {
                int termCount = default;
                // All eight outputs are cleared first, so an out-of-range index, a null term array
                // or an early exception leaves "" rather than whatever the caller passed in; an
                // exception midway leaves the fields filled so far and "" for the rest.
                Description = "";
                ActualDiscountAmount = "";
                CalculationPercent = "";
                DirectDebitMandateID = "";
                BasisPeriod = "";
                BasisDateTime = "";
                DueDate = "";
                DiscountBasisAmount = "";
                if (!(ZUGFeRDData.TradeSettlement.TradePaymentTerms == null))
                {
                    termCount = ZUGFeRDData.TradeSettlement.TradePaymentTerms.Length;
                    // Only the upper bound is checked: Index -1 with three terms passes this test,
                    // the array access below throws, and the catch leaves every output at "".
                    if (termCount > 0 && Index < termCount)
                    {
                        // Each null field is replaced with "" in the stored term before it is
                        // copied out, so reading a term also rewrites the model and later readers
                        // never see null there.
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].Description == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].Description = "";
                        }

                        Description = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].Description;
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DirectDebitMandateID == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DirectDebitMandateID = "";
                        }

                        DirectDebitMandateID = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DirectDebitMandateID;
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_Date == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_Date = "";
                        }

                        DueDate = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_Date;
                        // The date format fields are normalized to "" in the model but are not
                        // handed back through any parameter.
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_DateFormat == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_DateFormat = "";
                        }

                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisAmount == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisAmount = "";
                        }

                        DiscountBasisAmount = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisAmount;
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.ActualDiscountAmount == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.ActualDiscountAmount = "";
                        }

                        ActualDiscountAmount = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.ActualDiscountAmount;
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisDateTime.Document_Date == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisDateTime.Document_Date = "";
                        }

                        BasisDateTime = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisDateTime.Document_Date;
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisDateTime.Document_DateFormat == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisDateTime.Document_DateFormat = "";
                        }

                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisPeriod == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisPeriod = "";
                        }

                        BasisPeriod = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.BasisPeriod;
                        if (ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.CalculationPercent == null)
                        {
                            ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.CalculationPercent = "";
                        }

                        CalculationPercent = ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].ApplicableTradePaymentDiscountTerms.CalculationPercent;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded in Err and cleared at once, so nothing reaches the
                // caller.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// COM and interface callers arrive here; forwarding to the virtual method keeps one
        /// implementation and lets a subclass override it for all callers.
        /// </summary>
        void iXML.TradePaymentTerm(int Index, ref string Description, ref string ActualDiscountAmount, ref string CalculationPercent, ref string DirectDebitMandateID, ref string BasisDateTime, ref string BasisPeriod, ref string DueDate, ref string DiscountBasisAmount)
        {
            this.TradePaymentTerm(Index, ref Description, ref ActualDiscountAmount, ref CalculationPercent, ref DirectDebitMandateID, ref BasisDateTime, ref BasisPeriod, ref DueDate, ref DiscountBasisAmount);
        }

        void _XML.TradePaymentTerm(int Index, ref string Description, ref string ActualDiscountAmount, ref string CalculationPercent, ref string DirectDebitMandateID, ref string BasisDateTime, ref string BasisPeriod, ref string DueDate, ref string DiscountBasisAmount)
        {
            this.TradePaymentTerm(Index, ref Description, ref ActualDiscountAmount, ref CalculationPercent, ref DirectDebitMandateID, ref BasisDateTime, ref BasisPeriod, ref DueDate, ref DiscountBasisAmount);
        }

        /// <summary>
        /// Clears Err and returns the stored LastAddedTradeItemID unchanged; nothing in this part
        /// assigns it.
        /// </summary>
        public int get_LastAddedTrade_ItemID()
        {
            Information.Err().Clear();
            return LastAddedTradeItemID;
        }

        public iXML.TradeItem[] get_Trade_Items()
        {
            Information.Err().Clear();
            // Returns the live TradeItems array, not a copy, so writing to its elements changes
            // the model directly; the result is null when no items exist.
            return ZUGFeRDData.TradeItems;
        }

        public void set_Trade_Items(iXML.TradeItem[] value)
        {
            Information.Err().Clear();
            // Replaces the whole item array, null included; later index-based accessors then treat
            // a null array as having no items.
            ZUGFeRDData.TradeItems = value;
            Information.Err().Clear();
        }

        public virtual void remove_URIUniversalCommunication()
        {
            Information.Err().Clear();
            // Both seller URI fields are set to empty strings, not null.
            ZUGFeRDData.Seller.URIUniversalCommunication.URIID = "";
            ZUGFeRDData.Seller.URIUniversalCommunication.schemeID = "";
            Information.Err().Clear();
        }

        void iXML.remove_URIUniversalCommunication()
        {
            this.remove_URIUniversalCommunication();
        }

        void _XML.remove_URIUniversalCommunication()
        {
            this.remove_URIUniversalCommunication();
        }

        public string get_Kundennummer()
        {
            Information.Err().Clear();
            // Returns Buyer.ID as stored, which can be null, unlike the item getters that turn
            // null into "".
            return ZUGFeRDData.Buyer.ID;
        }

        /// <summary>
        /// Counts the allowances and charges on the item's gross price, not those on its trade
        /// settlement, which getItemSpecifiedTradeAllowanceChargeCount counts.
        /// </summary>
        public int get_Trade_ItemAllowanceChargeCount(int TradeItem)
        {
            int result = 0;
            try
            {
                // get_Trade_Item returns a default item for an out-of-range index; the null check
                // or the catch below then turns that into 0.
                iXML.TradeItem tradeItem = get_Trade_Item(TradeItem);
                if (!(tradeItem.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge == null))
                {
                    result = tradeItem.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = 0;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public iXML.AppliedTradeAllowanceCharge[] get_Trade_ItemAllowanceCharges(int TradeItem)
        {
            // Starts as an empty array, so callers never receive null: a null or empty charge
            // list, a bad index or an exception all give a zero-length result.
            iXML.AppliedTradeAllowanceCharge[] result = new iXML.AppliedTradeAllowanceCharge[0];
            try
            {
                iXML.TradeItem tradeItem = get_Trade_Item(TradeItem);
                if (!(tradeItem.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge == null) && tradeItem.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length > 0)
                {
                    // Hands back the stored array itself, so changing its elements changes the
                    // item's gross price data.
                    result = tradeItem.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = new iXML.AppliedTradeAllowanceCharge[0];
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public iXML.TradeItem get_Trade_Item(int Index)
        {
            iXML.TradeItem result = default;
            try
            {
                // Only the upper bound is checked; a negative Index passes, throws on access and
                // is swallowed, so the result stays default, exactly as for an index past the end.
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    result = ZUGFeRDData.TradeItems[Index];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_Item(int Index, iXML.TradeItem value)
        {
            try
            {
                // Only replaces an existing slot: the array is never grown, and an index at or
                // past its length is ignored without any signal.
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    ZUGFeRDData.TradeItems[Index] = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public iXML.TradeAgreement get_Trade_ItemTradeAgreement(int Index)
        {
            iXML.TradeAgreement result = default;
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    result = ZUGFeRDData.TradeItems[Index].TradeAgreement;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeAgreement(int Index, iXML.TradeAgreement value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // Writes into the array element in place, so the change lands in
                    // ZUGFeRDData.TradeItems.
                    ZUGFeRDData.TradeItems[Index].TradeAgreement = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public virtual void WriteLineItemOriginTradeCountry(int Index, string ID)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // A null ID is stored as "", so the origin country is never left null by this
                    // method.
                    if (ID == null)
                    {
                        ID = "";
                    }

                    ZUGFeRDData.TradeItems[Index].TradeProduct.OriginTradeCountry = ID;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.WriteLineItemOriginTradeCountry(int Index, string ID)
        {
            this.WriteLineItemOriginTradeCountry(Index, ID);
        }

        void _XML.WriteLineItemOriginTradeCountry(int Index, string ID)
        {
            this.WriteLineItemOriginTradeCountry(Index, ID);
        }

        /// <summary>
        /// Appends one classification to the item's list. With two classifications already present,
        /// the array grows to three, and the new entry at position 2 gets the four values.
        /// </summary>
        public virtual void addDesignatedProductClassification(int Index, string ClassCode, string listID, string listVersionID, string ClassName = "")
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    int count = 0;
                    // Null arguments become "" before storing, so every added entry has non-null
                    // strings.
                    if (ClassCode == null)
                    {
                        ClassCode = "";
                    }

                    if (listID == null)
                    {
                        listID = "";
                    }

                    if (listVersionID == null)
                    {
                        listVersionID = "";
                    }

                    if (ClassName == null)
                    {
                        ClassName = "";
                    }

                    if (ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification == null)
                    {
                        // Array.Resize given a null array creates a new array of the requested
                        // length, here an empty one, so the length read below is 0 rather than a
                        // null dereference.
                        Array.Resize<iXML.ProductClassification>(ref ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification, 0);
                    }

                    count = ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification.Length;
                    // checked makes an overflowing length throw, and the catch then abandons the
                    // whole add.
                    Array.Resize<iXML.ProductClassification>(ref ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification, checked(count + 1));
                    // The length is read again after the resize, so count is the new length and count
                    // - 1 is the slot just added.
                    count = ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification.Length;
                    ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification[checked(count - 1)].ClassCode = ClassCode;
                    ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification[checked(count - 1)].listID = listID;
                    ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification[checked(count - 1)].listVersionID = listVersionID;
                    ZUGFeRDData.TradeItems[Index].TradeProduct.DesignatedProductClassification[checked(count - 1)].ClassName = ClassName;
                    // A binary comparison after Trim, so a ClassName of only spaces does not
                    // count; any visible ClassName moves the profile to extended, and this method
                    // never moves it back.
                    if (Operators.CompareString(ClassName.Trim(), "", false) != 0)
                    {
                        ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.addDesignatedProductClassification(int Index, string ClassCode, string listID, string listVersionID, string ClassName)
        {
            this.addDesignatedProductClassification(Index, ClassCode, listID, listVersionID, ClassName);
        }

        void _XML.addDesignatedProductClassification(int Index, string ClassCode, string listID, string listVersionID, string ClassName)
        {
            this.addDesignatedProductClassification(Index, ClassCode, listID, listVersionID, ClassName);
        }

        public string get_Trade_ItemTradeDescription(int Index)
        {
            string result = "";
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // A null description is written back as "" before being returned.
                    if (ZUGFeRDData.TradeItems[Index].TradeProduct.Description.Value == null)
                    {
                        ZUGFeRDData.TradeItems[Index].TradeProduct.Description.Value = "";
                    }

                    result = ZUGFeRDData.TradeItems[Index].TradeProduct.Description.Value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // On any failure the result falls back to "" rather than a partially read value.
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeDescription(int Index, string value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // The value is stored as given, null included; the getter later turns a stored
                    // null into "".
                    ZUGFeRDData.TradeItems[Index].TradeProduct.Description.Value = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public string get_Trade_ItemTradeSellerAssignedID(int Index)
        {
            string result = "";
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    if (ZUGFeRDData.TradeItems[Index].TradeProduct.SellerAssignedID == null)
                    {
                        ZUGFeRDData.TradeItems[Index].TradeProduct.SellerAssignedID = "";
                    }

                    result = ZUGFeRDData.TradeItems[Index].TradeProduct.SellerAssignedID;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeSellerAssignedID(int Index, string value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // Stores the value as given, null included;
                    // get_Trade_ItemTradeSellerAssignedID turns a stored null into "" on the next
                    // read.
                    ZUGFeRDData.TradeItems[Index].TradeProduct.SellerAssignedID = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public string get_Trade_ItemTradeBuyerAssignedID(int Index)
        {
            string result = "";
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // Same normalize-then-return pattern as the seller ID: a null stored ID is
                    // replaced with "" in the model before it is read.
                    if (ZUGFeRDData.TradeItems[Index].TradeProduct.BuyerAssignedID == null)
                    {
                        ZUGFeRDData.TradeItems[Index].TradeProduct.BuyerAssignedID = "";
                    }

                    result = ZUGFeRDData.TradeItems[Index].TradeProduct.BuyerAssignedID;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeBuyerAssignedID(int Index, string value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    ZUGFeRDData.TradeItems[Index].TradeProduct.BuyerAssignedID = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public string get_Trade_ItemTradeProductName(int Index)
        {
            string result = "";
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // The product name follows the same rule: null becomes "" in the model, then
                    // that value is returned.
                    if (ZUGFeRDData.TradeItems[Index].TradeProduct.Name.Value == null)
                    {
                        ZUGFeRDData.TradeItems[Index].TradeProduct.Name.Value = "";
                    }

                    result = ZUGFeRDData.TradeItems[Index].TradeProduct.Name.Value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeProductName(int Index, string value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    ZUGFeRDData.TradeItems[Index].TradeProduct.Name.Value = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public iXML.TradeDelivery get_Trade_ItemTradeDelivery(int Index)
        {
            iXML.TradeDelivery result = default;
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // Returns the item's delivery data, or default when the array is null or the
                    // index is out of range.
                    result = ZUGFeRDData.TradeItems[Index].TradeDelivery;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeDelivery(int Index, iXML.TradeDelivery value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    ZUGFeRDData.TradeItems[Index].TradeDelivery = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Counts the allowances and charges in the item's trade settlement. If ItemIndex is past
        /// the end, the test fails, the read below throws and the catch returns 0; a null
        /// TradeItems array throws on Length and gives 0 the same way.
        /// </summary>
        public virtual int getItemSpecifiedTradeAllowanceChargeCount(int ItemIndex)
        {
            int result = 0;
            try
            {
                if (ItemIndex < ZUGFeRDData.TradeItems.Length && ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge == null)
                {
                    // Turns a null list into an empty array stored on the item, so the count reads
                    // 0 and the list exists for later code.
                    Array.Resize<iXML.AppliedTradeAllowanceCharge>(ref ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge, 0);
                }

                result = ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge.Length;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = 0;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        int iXML.getItemSpecifiedTradeAllowanceChargeCount(int ItemIndex)
        {
            return this.getItemSpecifiedTradeAllowanceChargeCount(ItemIndex);
        }

        int _XML.getItemSpecifiedTradeAllowanceChargeCount(int ItemIndex)
        {
            return this.getItemSpecifiedTradeAllowanceChargeCount(ItemIndex);
        }

        public iXML.TradeItemSettlement get_Trade_ItemTradeSettlement(int Index)
        {
            iXML.TradeItemSettlement result = default;
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // Returns the item's settlement data, or default for a null array or an index
                    // outside it, including a negative one via the catch.
                    result = ZUGFeRDData.TradeItems[Index].TradeSettlement;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public void set_Trade_ItemTradeSettlement(int Index, iXML.TradeItemSettlement value)
        {
            try
            {
                if (ZUGFeRDData.TradeItems != null && Index < ZUGFeRDData.TradeItems.Length)
                {
                    // Replaces the whole settlement of an existing item; an index outside the
                    // array leaves the model unchanged.
                    ZUGFeRDData.TradeItems[Index].TradeSettlement = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
