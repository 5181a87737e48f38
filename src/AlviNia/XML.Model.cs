// The SDK's files use the runtime helper (PlainHelper) without an import of their own: a project-wide import, as the VB project had.
global using SelravioCrypto.Helper;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
    /// <summary>
    /// The members of XML that write to and read from the in-memory invoice (ZUGFeRDData):
    /// header, parties, taxes, totals, payment means, referenced documents and line items.
    /// </summary>
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Creates an empty invoice for the given standard. The key is kept for the licence checks
        /// of the members that save, read and merge.
        /// </summary>
        public XML(string LicenseKey, ref iXML.ZUGFeRDVersion ZUGFeRDInvoiceStandard)
        {
            // A null key becomes "" so the Trim below cannot throw.
            if (LicenseKey == null) LicenseKey = "";
            LicenseString = LicenseKey.Trim();
            LK = new LicKey("");
            // The zero value of the enum counts as unset and becomes xInvoice. Because the
            // parameter is by ref, the caller's variable changes too.
            if ((int)ZUGFeRDInvoiceStandard == 0) ZUGFeRDInvoiceStandard = iXML.ZUGFeRDVersion.xInvoice;
            ZUGFeRD_Version = ZUGFeRDInvoiceStandard;
            DoStartupWork();
        }

        /// <summary>Parameterless constructor for COM clients: ZUGFeRD 2 / Factur-X, no key.</summary>
        public XML() : this("", ref DefaultVersion) { }

        /// <summary>
        /// This is a field, not a constant, because the parameterless constructor passes it by ref.
        /// The constructor can only ever set it to xInvoice again.
        /// </summary>
        private static iXML.ZUGFeRDVersion DefaultVersion = iXML.ZUGFeRDVersion.xInvoice;

        /// <summary>Serialization constructor: the invoice travels as its saved model.</summary>
        protected XML(SerializationInfo Info, StreamingContext Context) : this()
        {
            // This runs after this(), so on failure the object stays the fresh empty invoice, and
            // only Last_Error reports the problem.
            try
            {
                ZUGFeRDData = (iXML.ZUGFeRD)Info.GetValue("ZUGFeRDData", typeof(iXML.ZUGFeRD));
                // Read as an int to match GetObjectData. The names "ZUGFeRDData" and
                // "ZUGFeRD_Version" must be the same on both sides.
                ZUGFeRD_Version = (iXML.ZUGFeRDVersion)Info.GetInt32("ZUGFeRD_Version");
            }
            catch (Exception ex)
            {
                Last_Error = "XML(SerializationInfo): " + ex.Message;
            }
        }

        public void GetObjectData(SerializationInfo Info, StreamingContext Context)
        {
            Info.AddValue("ZUGFeRDData", ZUGFeRDData);
            // Stored as an int; the serialization constructor reads it back with GetInt32.
            Info.AddValue("ZUGFeRD_Version", (int)ZUGFeRD_Version);
        }

        /// <summary>Resets the namespaces, line ids and error state of a new object.</summary>
        public virtual void DoStartupWork()
        {
            Last_Error = "";
            SaveDebugStr = "";
            // The line id collection and its counter start over for each object and are reset as a
            // pair.
            LineIDs = new Microsoft.VisualBasic.Collection();
            LineIDCounter = 0;
            // Catches the zero value before the namespaces are chosen from it.
            if ((int)ZUGFeRD_Version == 0) ZUGFeRD_Version = iXML.ZUGFeRDVersion.xInvoice;
            // Must run after the version is settled. Assigning ZUGFeRD_Version alone does not
            // change the prefixes.
            SetXMLAttributeValues(ZUGFeRD_Version);
        }

        /// <summary>Chooses the namespace URIs of the standard that is written.</summary>
        private void SetXMLAttributeValues(iXML.ZUGFeRDVersion Version)
        {
            // Only ZUGFeRD 1 gets the version-1 namespaces. Every other standard, XRechnung and
            // xInvoice included, is written with the version-2 set.
            if (Version == iXML.ZUGFeRDVersion.ZUGFeRD1)
            {
                PrefixURI = PrefixURI1; PrefixRAMURI = PrefixRAMURI1; PrefixUDTURI = PrefixUDTURI1;
                Prefixxs = Prefixxs1; PrefixxsURI = PrefixxsURI1;
            }
            else
            {
                PrefixURI = PrefixURI2; PrefixRAMURI = PrefixRAMURI2; PrefixUDTURI = PrefixUDTURI2;
                Prefixxs = Prefixxs2; PrefixxsURI = PrefixxsURI2;
            }
        }

        /// <summary>The standard SaveXML writes (ZUGFeRD 1 or ZUGFeRD 2 / Factur-X / XRechnung).</summary>
        public iXML.ZUGFeRDVersion ZUGfeRDStandard
        {
            get { return ZUGFeRD_Version; }
            // Changing the standard here also switches the namespaces. Assigning ZUGFeRD_Version
            // directly keeps the prefixes of the previous standard.
            set { ZUGFeRD_Version = value; SetXMLAttributeValues(value); }
        }

        /// <summary>The profile (guideline) written into the document context.</summary>
        public iXML.ZUGFeRDProfile ZUGFeRD_Profile
        {
            get { return ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter; }
            set
            {
                ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter = value;
                // Choosing xrechnung also turns on the XRechnung and KoSIT flags, and no other
                // profile clears them. Setting extended afterwards, as several Add and Write
                // members here do, replaces the profile but leaves both flags on.
                if (value == iXML.ZUGFeRDProfile.xrechnung)
                {
                    ZUGFeRDData.VersionProperties.IsXRechnung = true;
                    ZUGFeRDData.VersionProperties.IsKosit = true;
                    is_KOSIT = true;
                }
            }
        }

        /// <summary>True when the invoice is written for the KoSIT (XRechnung) rules.</summary>
        public bool isKOSIT
        {
            // True when either the field or the model flag is set. The setter keeps the two in
            // step.
            get { return is_KOSIT || ZUGFeRDData.VersionProperties.IsKosit; }
            set { is_KOSIT = value; ZUGFeRDData.VersionProperties.IsKosit = value; }
        }

        public string InvoiceCurrencyCode
        {
            // Returns "" instead of null. The setter stores the value as given, without the trim
            // and upper-casing that CreateInvoice applies.
            get { return ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode ?? ""; }
            set { ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode = value; }
        }

        public int TradeItemsCount
        {
            // A null item array counts as no items.
            get { return ZUGFeRDData.TradeItems == null ? 0 : ZUGFeRDData.TradeItems.Length; }
        }

        public string TempFolder
        {
            // Path.GetTempPath returns the folder with a trailing directory separator.
            get { return Path.GetTempPath(); }
        }

        /// <summary>Licence ping: a plain stand-in, no host is contacted.</summary>
        private void SendPing(string LicenseKey)
        {
            lastpingstring = "";
        }

        /// <summary>Puts back the thread culture that an import replaced.</summary>
        private void RestorLocale()
        {
            try
            {
                // Only a culture saved before is put back. LocaleSet is cleared either way, so a
                // second call changes nothing, and errors are swallowed.
                if (LocaleSet && LocaleBackup != null)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = LocaleBackup;
                }
                LocaleSet = false;
            }
            catch (Exception ex)
            {
            }
        }

        private static double Str2Dbl(string s)
        {
            if (s == null) return 0;
            s = s.Trim();
            if (s == "") return 0;
            // Decimal commas are normalised before an invariant parse: "1,5" becomes "1.5". When
            // both signs occur, the later one is the decimal separator, so "1.234,56" and
            // "1,234.56" both give 1234.56. A lone dot is always decimal, so "1.234" gives 1.234.
            if (s.Contains(",") && !s.Contains(".")) s = s.Replace(",", ".");
            else if (s.Contains(",") && s.Contains(".")) s = s.LastIndexOf(',') > s.LastIndexOf('.') ? s.Replace(".", "").Replace(",", ".") : s.Replace(",", "");
            double d;
            // Anything that still fails to parse yields 0, as null and blank input do. "1,234,567"
            // becomes "1.234.567" above, which does not parse, so it also gives 0.
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        private static T[] AppendItem<T>(T[] array, T item)
        {
            // A null array counts as empty. Array.Resize allocates a new array and copies into it,
            // so each append costs the full length. The caller must store the returned array, or
            // the item is lost.
            if (array == null) array = new T[0];
            Array.Resize(ref array, array.Length + 1);
            array[array.Length - 1] = item;
            return array;
        }

        /// <summary>
        /// Turns null into "", so the Trim and comparisons of the callers never see null.
        /// </summary>
        private static string NZ(string s) { return s ?? ""; }

        // ------------------------------------------------------------------ invoice

        /// <summary>
        /// Starts a new, empty invoice with its header fields. The profile, business process and
        /// version flags chosen before are kept; the rest of any earlier invoice is dropped.
        /// </summary>
        public virtual iXML.ZUGFeRD CreateInvoice(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "")
        {
            var profile = ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter;
            var process = ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter;
            var vp = ZUGFeRDData.VersionProperties;
            // Resetting the model drops the parties, items, taxes, totals and references of any
            // earlier invoice. The profile, business process and version flags read just above are
            // put back.
            ZUGFeRDData = default(iXML.ZUGFeRD);
            ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter = profile;
            ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter = process;
            ZUGFeRDData.VersionProperties = vp;
            ZUGFeRDData.HeaderExchangedDocument.Document_ID = NZ(InvoiceID).Trim();
            ZUGFeRDData.HeaderExchangedDocument.Document_Name = NZ(InvoiceName_FreeText).Trim();
            ZUGFeRDData.HeaderExchangedDocument.Document_Type = iXML.DocumentType.Invoice;
            // 102 is the default format, and get_DateFormat converts the text only for 102.
            if (NZ(InvoiceDateFormat).Trim() == "") InvoiceDateFormat = "102";
            // A blank date means today. The format is then forced to 102, whatever format was
            // passed, because the date is produced as yyyyMMdd.
            if (NZ(InvoiceDate).Trim() == "") { InvoiceDate = DateTime.Today.ToString("yyyyMMdd"); InvoiceDateFormat = "102"; }
            ZUGFeRDData.HeaderExchangedDocument.Document_Date = get_DateFormat(InvoiceDate.Trim(), InvoiceDateFormat.Trim());
            ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat = InvoiceDateFormat.Trim();
            ZUGFeRDData.HeaderExchangedDocument.Document_Language = NZ(InvoiceLanguageID_2Letter_ISO).Trim();
            // A blank currency becomes "EUR"; any other currency is trimmed and upper-cased.
            ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode = NZ(CurrencyID).Trim() == "" ? "EUR" : CurrencyID.Trim().ToUpper();
            // The note is added after the reset, so it lands in the new invoice.
            if (NZ(InvoiceNote).Trim() != "") AddDocumentNote(InvoiceNote);
            LastAddedTradeItemID = -1;
            return ZUGFeRDData;
        }

        public virtual void Create_Invoice(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "")
        {
            CreateInvoice(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID);
        }

        /// <summary>Takes over a model handed in as an object (iXML.ZUGFeRD).</summary>
        public virtual void setZUGFeRD_StructureOBJ(ref object ZugferdObj)
        {
            // Anything that is not an iXML.ZUGFeRD, null included, is ignored without setting
            // Last_Error. The ref argument is never written.
            if (ZugferdObj is iXML.ZUGFeRD z) ZUGFeRDData = z;
        }

        /// <summary>Reads an invoice XML and returns its model.</summary>
        public virtual iXML.ZUGFeRD get_ZUGFeRDStructure(string InputFile)
        {
            // Uses the key given to the constructor. The model is returned as it stands after the
            // read.
            FillZUGFeRD_Structure(InputFile, LicenseString);
            return ZUGFeRDData;
        }

        /// <summary>Returns a date in the given format: 102 gives yyyyMMdd from any common date text.</summary>
        public virtual string get_DateFormat(string DateSTR, string DateFormatSTR = "102")
        {
            // Null and blank input give "".
            if (DateSTR == null) return "";
            string s = DateSTR.Trim();
            if (s == "") return "";
            // Any format other than 102 returns the text trimmed but otherwise unchanged.
            if (NZ(DateFormatSTR).Trim() != "102") return s;
            // Any eight digits pass as they are, without a check against the calendar.
            if (s.Length == 8 && long.TryParse(s, out _)) return s;
            DateTime d;
            // The exact input patterns are tried before the general invariant parse, so a text
            // matching one of them is read by that pattern.
            if (DateTime.TryParseExact(s, Date102InputFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d.ToString("yyyyMMdd");
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d.ToString("yyyyMMdd");
            // Text that no parse accepts comes back trimmed rather than as "".
            return s;
        }

        /// <summary>UBL dates are yyyy-MM-dd; CII format 102 is yyyyMMdd.</summary>
        public virtual string convertUBLdateToCII(string UBLDate)
        {
            if (UBLDate == null) return "";
            string s = UBLDate.Trim();
            // Only the dash positions are checked, and just the first ten characters are used.
            // "yyyy-MM-ddThh:mm:ss" gives "yyyyMMdd", and the time is dropped.
            if (s.Length >= 10 && s[4] == '-' && s[7] == '-') return s.Substring(0, 4) + s.Substring(5, 2) + s.Substring(8, 2);
            return get_DateFormat(s, "102");
        }

        /// <summary>Form dates (dd.MM.yyyy and the like) to CII format 102.</summary>
        public virtual string convertFormsdateToCII(string FormDate)
        {
            return get_DateFormat(FormDate, "102");
        }

        public virtual void AddDocumentNote(string Content, string SubjectCode = "", string ContentCode = "")
        {
            // The content keeps its whitespace; only the codes are trimmed. Each call adds one
            // more note.
            var n = new iXML.DocumentNote { Content = NZ(Content), SubjectCode = NZ(SubjectCode).Trim(), ContentCode = NZ(ContentCode).Trim() };
            ZUGFeRDData.HeaderExchangedDocument.Document_Note = AppendItem(ZUGFeRDData.HeaderExchangedDocument.Document_Note, n);
        }

        /// <summary>Answers 1: lets a COM client see that the object is alive, as PDFForms.info does.</summary>
        public virtual int info()
        {
            // Clears the Visual Basic Err object so a COM caller does not see an earlier error
            // after this call.
            Information.Err().Clear();
            return 1;
        }

        // ------------------------------------------------------------------ parties

        private static void FillParty(ref string name, ref string postCode, ref string city, ref string line1, ref string line2, ref string line3, ref string country,
                                      string CompanyName, string PostCode, string City, string Streetline1, string Streetline2, string Streetline3, string Country)
        {
            name = NZ(CompanyName); postCode = NZ(PostCode); city = NZ(City); line1 = NZ(Streetline1); line2 = NZ(Streetline2); line3 = NZ(Streetline3);
            // Only the country is trimmed and upper-cased; the other fields are stored as given,
            // with null becoming "". Every field is overwritten, so an omitted street line clears
            // an earlier one.
            country = NZ(Country).Trim().ToUpper();
        }

        private static iXML.TAX[] AddTax(iXML.TAX[] list, string TAXNumber, string TAXType)
        {
            // A blank number adds nothing. There is no duplicate check, so each call with a number
            // appends another entry.
            if (NZ(TAXNumber).Trim() == "") return list;
            string t = NZ(TAXType).Trim().ToUpper();
            // "VAT" and a blank type both become the code "VA". Other types are kept upper-cased,
            // so "fc" becomes "FC".
            if (t == "VAT") t = "VA";
            if (t == "") t = "VA";
            return AppendItem(list, new iXML.TAX { TAXNumber = TAXNumber.Trim(), TAXType = t });
        }

        private static iXML.GlobalID[] AddGlobal(iXML.GlobalID[] list, string IDVal, string IDType)
        {
            if (NZ(IDVal).Trim() == "") return list;
            // A blank value adds nothing, and a blank scheme defaults to "0088".
            return AppendItem(list, new iXML.GlobalID { Value = IDVal.Trim(), schemeID = NZ(IDType).Trim() == "" ? "0088" : IDType.Trim() });
        }

        public virtual void WriteSeller(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string VAT_No = "", string Streetline3 = "")
        {
            // The party is copied into a local, filled, and assigned back as a whole in the last
            // line.
            var s = ZUGFeRDData.Seller;
            FillParty(ref s.Name, ref s.PostCode, ref s.City, ref s.AddressLine1, ref s.AddressLine2, ref s.AddressLine3, ref s.Country, CompanyName, PostCode, City, Streetline1, Streetline2, Streetline3, CountryCode_2Letter_ISO);
            // Each call with a VAT number appends another VA entry, so calling WriteSeller twice
            // leaves two of them.
            s.TAX = AddTax(s.TAX, VAT_No, "VA");
            ZUGFeRDData.Seller = s;
        }

        public virtual void WriteBuyer(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "")
        {
            var b = ZUGFeRDData.Buyer;
            FillParty(ref b.Name, ref b.PostCode, ref b.City, ref b.AddressLine1, ref b.AddressLine2, ref b.AddressLine3, ref b.Country, CompanyName, PostCode, City, Streetline1, Streetline2, Streetline3, CountryCode_2Letter_ISO);
            // The customer number and Leitweg-ID overwrite earlier values only when given. A blank
            // leaves the old value in place.
            if (NZ(CustomerNo).Trim() != "") b.ID = CustomerNo.Trim();
            b.TAX = AddTax(b.TAX, VAT_No, "VA");
            // The Leitweg-ID is kept as the buyer reference, the same field that LeitwegID and
            // BuyerReference expose.
            if (NZ(Leitweg_ID).Trim() != "") b.BuyerReference = Leitweg_ID.Trim();
            ZUGFeRDData.Buyer = b;
        }

        private static iXML.TradeParty MakeParty(iXML.TradeParty p, string CompanyName, string PostCode, string City, string Streetline1, string Streetline2, string Country, string ID, string VAT_No, string Streetline3, string GlobalID, string GlobalIDSchemeID)
        {
            // Starts from the party passed in, so tax numbers and global ids already present stay
            // and new ones are appended. A blank ID keeps the old one.
            FillParty(ref p.Name, ref p.PostCode, ref p.City, ref p.AddressLine1, ref p.AddressLine2, ref p.AddressLine3, ref p.Country, CompanyName, PostCode, City, Streetline1, Streetline2, Streetline3, Country);
            if (NZ(ID).Trim() != "") p.ID = ID.Trim();
            p.TAX = AddTax(p.TAX, VAT_No, "VA");
            p.GlobalID = AddGlobal(p.GlobalID, GlobalID, GlobalIDSchemeID);
            return p;
        }

        public virtual void WriteShipToTradeParty(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string LocationID = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "", string GlobalID = "", string GlobalIDSchemeID = "")
        {
            ZUGFeRDData.SupplyChain.ShipToTradeParty = MakeParty(ZUGFeRDData.SupplyChain.ShipToTradeParty, CompanyName, PostCode, City, Streetline1, Streetline2, CountryCode_2Letter_ISO, LocationID, VAT_No, Streetline3, GlobalID, GlobalIDSchemeID);
        }

        public virtual void WriteShipFromTradeParty(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "", string GlobalID = "", string GlobalIDSchemeID = "")
        {
            ZUGFeRDData.SupplyChain.ShipFromTradeParty = MakeParty(ZUGFeRDData.SupplyChain.ShipFromTradeParty, CompanyName, PostCode, City, Streetline1, Streetline2, CountryCode_2Letter_ISO, CustomerNo, VAT_No, Streetline3, GlobalID, GlobalIDSchemeID);
            // Ship-from belongs to EXTENDED. The profile is switched, replacing any profile chosen
            // before, xrechnung included.
            ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
        }

        /// <summary>The item ship-to party belongs to EXTENDED; the model keeps one ship-to party, which this fills.</summary>
        public virtual void WriteShipToTradePartyItem(string ItemID, string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "", string GlobalID = "", string GlobalIDSchemeID = "")
        {
            WriteShipToTradeParty(CompanyName, PostCode, City, Streetline1, Streetline2, CountryCode_2Letter_ISO, CustomerNo, VAT_No, Leitweg_ID, Streetline3, GlobalID, GlobalIDSchemeID);
        }

        public virtual void WriteInvoiceeTradeParty(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "")
        {
            ZUGFeRDData.TradeSettlement.InvoiceeTradeParty = MakeParty(ZUGFeRDData.TradeSettlement.InvoiceeTradeParty, CompanyName, PostCode, City, Streetline1, Streetline2, CountryCode_2Letter_ISO, CustomerNo, VAT_No, Streetline3, "", "");
            // Switches the profile as for the ship-from party. No global id is set for the
            // invoicee.
            ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
        }

        private static void ReadParty(iXML.TradeParty p, ref string CompanyName, ref string PostCode, ref string City, ref string Streetline1, ref string Streetline2, ref string CountryCode_2Letter_ISO, ref string CustomerNo, ref string VAT_No, ref string Leitweg_ID, ref string Streetline3, ref string GlobalID, ref string GlobalIDSchemeID)
        {
            CompanyName = NZ(p.Name); PostCode = NZ(p.PostCode); City = NZ(p.City); Streetline1 = NZ(p.AddressLine1); Streetline2 = NZ(p.AddressLine2); Streetline3 = NZ(p.AddressLine3);
            // Leitweg_ID always comes back as ""; the buyer reference is not read here.
            CountryCode_2Letter_ISO = NZ(p.Country); CustomerNo = NZ(p.ID); Leitweg_ID = "";
            VAT_No = "";
            // Returns the first tax entry of type VA, in any case; other tax types are not
            // reported.
            if (p.TAX != null) foreach (var t in p.TAX) if (NZ(t.TAXType).ToUpper() == "VA") { VAT_No = NZ(t.TAXNumber); break; }
            GlobalID = ""; GlobalIDSchemeID = "";
            // Only the first global id is returned.
            if (p.GlobalID != null && p.GlobalID.Length > 0) { GlobalID = NZ(p.GlobalID[0].Value); GlobalIDSchemeID = NZ(p.GlobalID[0].schemeID); }
        }

        public virtual void GetShipToTradeParty(ref string CompanyName, ref string PostCode, ref string City, ref string Streetline1, [Optional, DefaultParameterValue("")] ref string Streetline2, [Optional, DefaultParameterValue("")] ref string CountryCode_2Letter_ISO, [Optional, DefaultParameterValue("")] ref string CustomerNo, [Optional, DefaultParameterValue("")] ref string VAT_No, [Optional, DefaultParameterValue("")] ref string Leitweg_ID, [Optional, DefaultParameterValue("")] ref string Streetline3, [Optional, DefaultParameterValue("")] ref string GlobalID, [Optional, DefaultParameterValue("")] ref string GlobalIDSchemeID)
        {
            ReadParty(ZUGFeRDData.SupplyChain.ShipToTradeParty, ref CompanyName, ref PostCode, ref City, ref Streetline1, ref Streetline2, ref CountryCode_2Letter_ISO, ref CustomerNo, ref VAT_No, ref Leitweg_ID, ref Streetline3, ref GlobalID, ref GlobalIDSchemeID);
        }

        public virtual void GetShipFromTradeParty(ref string CompanyName, ref string PostCode, ref string City, ref string Streetline1, [Optional, DefaultParameterValue("")] ref string Streetline2, [Optional, DefaultParameterValue("")] ref string CountryCode_2Letter_ISO, [Optional, DefaultParameterValue("")] ref string CustomerNo, [Optional, DefaultParameterValue("")] ref string VAT_No, [Optional, DefaultParameterValue("")] ref string Leitweg_ID, [Optional, DefaultParameterValue("")] ref string Streetline3, [Optional, DefaultParameterValue("")] ref string GlobalID, [Optional, DefaultParameterValue("")] ref string GlobalIDSchemeID)
        {
            ReadParty(ZUGFeRDData.SupplyChain.ShipFromTradeParty, ref CompanyName, ref PostCode, ref City, ref Streetline1, ref Streetline2, ref CountryCode_2Letter_ISO, ref CustomerNo, ref VAT_No, ref Leitweg_ID, ref Streetline3, ref GlobalID, ref GlobalIDSchemeID);
        }

        public string ShipToName
        {
            get { return NZ(ZUGFeRDData.SupplyChain.ShipToTradeParty.Name); }
            set { ZUGFeRDData.SupplyChain.ShipToTradeParty.Name = value; }
        }

        public string ShipFromName
        {
            get { return NZ(ZUGFeRDData.SupplyChain.ShipFromTradeParty.Name); }
            set { ZUGFeRDData.SupplyChain.ShipFromTradeParty.Name = value; }
        }

        public virtual void SetPayeeTradeParty(string ID, string GlobalID, string GlobalIDScheme, string CompanyName, string RoleCode, string VAT, string PersonName, string DepartmentName, string PhoneNumber, string FAXNumber, string email, string Street1, string Street2, string Street3, string PostCode, string City, string Country, string CountrySubDivisionName)
        {
            // Starts from an empty party, so a payee set before is replaced completely, tax
            // numbers and global ids included.
            var p = MakeParty(default(iXML.TradeParty), CompanyName, PostCode, City, Street1, Street2, Country, ID, VAT, Street3, GlobalID, GlobalIDScheme);
            p.PersonName = NZ(PersonName); p.Department = NZ(DepartmentName); p.Telephone = NZ(PhoneNumber); p.FAX = NZ(FAXNumber); p.email = NZ(email);
            // RoleCode is kept in LegalIDSchemeID, where GetPayeeTradeParty reads it back.
            p.CountrySubDivisionName = NZ(CountrySubDivisionName); p.LegalIDSchemeID = NZ(RoleCode);
            ZUGFeRDData.TradeSettlement.PayeeTradeParty = p;
        }

        public virtual void GetPayeeTradeParty([Optional, DefaultParameterValue("")] ref string ID, [Optional, DefaultParameterValue("")] ref string GlobalID, [Optional, DefaultParameterValue("")] ref string GlobalIDScheme, [Optional, DefaultParameterValue("")] ref string CompanyName, [Optional, DefaultParameterValue("")] ref string RoleCode, [Optional, DefaultParameterValue("")] ref string VAT, [Optional, DefaultParameterValue("")] ref string PersonName, [Optional, DefaultParameterValue("")] ref string DepartmentName, [Optional, DefaultParameterValue("")] ref string PhoneNumber, [Optional, DefaultParameterValue("")] ref string FAXNumber, [Optional, DefaultParameterValue("")] ref string email, [Optional, DefaultParameterValue("")] ref string Street1, [Optional, DefaultParameterValue("")] ref string Street2, [Optional, DefaultParameterValue("")] ref string Street3, [Optional, DefaultParameterValue("")] ref string PostCode, [Optional, DefaultParameterValue("")] ref string City, [Optional, DefaultParameterValue("")] ref string Country, [Optional, DefaultParameterValue("")] ref string CountrySubDivisionName)
        {
            var p = ZUGFeRDData.TradeSettlement.PayeeTradeParty;
            // Takes the Leitweg slot of ReadParty, which is always "".
            string lw = "";
            ReadParty(p, ref CompanyName, ref PostCode, ref City, ref Street1, ref Street2, ref Country, ref ID, ref VAT, ref lw, ref Street3, ref GlobalID, ref GlobalIDScheme);
            RoleCode = NZ(p.LegalIDSchemeID); PersonName = NZ(p.PersonName); DepartmentName = NZ(p.Department); PhoneNumber = NZ(p.Telephone); FAXNumber = NZ(p.FAX); email = NZ(p.email);
            CountrySubDivisionName = NZ(p.CountrySubDivisionName);
        }

        public virtual void AddSellerTAX(string TAXNumber, string TAXType) { ZUGFeRDData.Seller.TAX = AddTax(ZUGFeRDData.Seller.TAX, TAXNumber, TAXType); }
        public virtual void AddBuyerTAX(string TAXNumber, string TAXType) { ZUGFeRDData.Buyer.TAX = AddTax(ZUGFeRDData.Buyer.TAX, TAXNumber, TAXType); }
        public virtual void AddShipToTradePartyTAX(string TAXNumber, string TAXType) { ZUGFeRDData.SupplyChain.ShipToTradeParty.TAX = AddTax(ZUGFeRDData.SupplyChain.ShipToTradeParty.TAX, TAXNumber, TAXType); }
        public virtual void AddShipFromTradePartyTAX(string TAXNumber, string TAXType) { ZUGFeRDData.SupplyChain.ShipFromTradeParty.TAX = AddTax(ZUGFeRDData.SupplyChain.ShipFromTradeParty.TAX, TAXNumber, TAXType); }
        public virtual void AddInvoiceeTradePartyTAX(string TAXNumber, string TAXType) { ZUGFeRDData.TradeSettlement.InvoiceeTradeParty.TAX = AddTax(ZUGFeRDData.TradeSettlement.InvoiceeTradeParty.TAX, TAXNumber, TAXType); }
        public virtual void AddSellerGlobalID(string IDVal, string IDType) { ZUGFeRDData.Seller.GlobalID = AddGlobal(ZUGFeRDData.Seller.GlobalID, IDVal, IDType); }
        public virtual void AddBuyerGlobalID(string IDVal, string IDType) { ZUGFeRDData.Buyer.GlobalID = AddGlobal(ZUGFeRDData.Buyer.GlobalID, IDVal, IDType); }
        public virtual void AddShipToTradePartyGlobalID(string IDVal, string IDType) { ZUGFeRDData.SupplyChain.ShipToTradeParty.GlobalID = AddGlobal(ZUGFeRDData.SupplyChain.ShipToTradeParty.GlobalID, IDVal, IDType); }

        /// <summary>
        /// The Schema argument is not read on get; set_SellerLegalID stores it next to the id. Each
        /// get_/set_ pair follows the accessor layout of a parameterised property, with the value
        /// last.
        /// </summary>
        public string get_SellerLegalID(string Schema = "") { return NZ(ZUGFeRDData.Seller.LegalID); }
        public void set_SellerLegalID([Optional, DefaultParameterValue("")] string Schema, string value) { ZUGFeRDData.Seller.LegalID = value; ZUGFeRDData.Seller.LegalIDSchemeID = NZ(Schema); }
        public string get_BuyerLegalID(string Schema = "") { return NZ(ZUGFeRDData.Buyer.LegalID); }
        public void set_BuyerLegalID([Optional, DefaultParameterValue("")] string Schema, string value) { ZUGFeRDData.Buyer.LegalID = value; ZUGFeRDData.Buyer.LegalIDSchemeID = NZ(Schema); }
        /// <summary>
        /// Returns the scheme stored by set_SellerLegalID.
        /// </summary>
        public virtual void ReadSellerLegalID(ref string LegalID, [Optional, DefaultParameterValue("")] ref string Schema) { LegalID = NZ(ZUGFeRDData.Seller.LegalID); Schema = NZ(ZUGFeRDData.Seller.LegalIDSchemeID); }
        public virtual void ReadBuyerLegalID(ref string LegalID, [Optional, DefaultParameterValue("")] ref string Schema) { LegalID = NZ(ZUGFeRDData.Buyer.LegalID); Schema = NZ(ZUGFeRDData.Buyer.LegalIDSchemeID); }

        /// <summary>The electronic address (BT-34 seller, BT-49 buyer).</summary>
        public string get_URIUniversalCommunication([Optional, DefaultParameterValue(true)] bool UseSeller, [Optional, DefaultParameterValue("")] ref string schemeID)
        {
            // URI and scheme come from the same party; UseSeller false reads the buyer.
            var u = UseSeller ? ZUGFeRDData.Seller.URIUniversalCommunication : ZUGFeRDData.Buyer.URIUniversalCommunication;
            schemeID = NZ(u.schemeID);
            return NZ(u.URIID);
        }

        public void set_URIUniversalCommunication(string URI, string schemeID, bool UseSeller = true)
        {
            // Replaces URI and scheme together, both trimmed.
            var u = new iXML.URIUniversalCommunication { URIID = NZ(URI).Trim(), schemeID = NZ(schemeID).Trim() };
            if (UseSeller) ZUGFeRDData.Seller.URIUniversalCommunication = u; else ZUGFeRDData.Buyer.URIUniversalCommunication = u;
        }

        // Properties the CSV import writes (XML.CsvImportParties.cs).
        public string BuyerID { get { return NZ(ZUGFeRDData.Buyer.ID); } set { ZUGFeRDData.Buyer.ID = value; } }
        /// <summary>
        /// These setters store values as given. Only the country setters trim and upper-case.
        /// </summary>
        public string BuyerName { get { return NZ(ZUGFeRDData.Buyer.Name); } set { ZUGFeRDData.Buyer.Name = value; } }
        public string BuyerPersonalName { get { return NZ(ZUGFeRDData.Buyer.PersonName); } set { ZUGFeRDData.Buyer.PersonName = value; } }
        public string BuyerDepartment { get { return NZ(ZUGFeRDData.Buyer.Department); } set { ZUGFeRDData.Buyer.Department = value; } }
        public string BuyerCity { get { return NZ(ZUGFeRDData.Buyer.City); } set { ZUGFeRDData.Buyer.City = value; } }
        public string BuyerCountry { get { return NZ(ZUGFeRDData.Buyer.Country); } set { ZUGFeRDData.Buyer.Country = NZ(value).Trim().ToUpper(); } }
        public string BuyerState { get { return NZ(ZUGFeRDData.Buyer.CountrySubDivisionName); } set { ZUGFeRDData.Buyer.CountrySubDivisionName = value; } }
        public string BuyerPostCode { get { return NZ(ZUGFeRDData.Buyer.PostCode); } set { ZUGFeRDData.Buyer.PostCode = value; } }
        public string BuyerTelephone { get { return NZ(ZUGFeRDData.Buyer.Telephone); } set { ZUGFeRDData.Buyer.Telephone = value; } }
        public string BuyerFAX { get { return NZ(ZUGFeRDData.Buyer.FAX); } set { ZUGFeRDData.Buyer.FAX = value; } }
        public string BuyerEmail { get { return NZ(ZUGFeRDData.Buyer.email); } set { ZUGFeRDData.Buyer.email = value; } }
        public string BuyerAddressLine1 { get { return NZ(ZUGFeRDData.Buyer.AddressLine1); } set { ZUGFeRDData.Buyer.AddressLine1 = value; } }
        public string BuyerAddressLine2 { get { return NZ(ZUGFeRDData.Buyer.AddressLine2); } set { ZUGFeRDData.Buyer.AddressLine2 = value; } }
        public string BuyerAddressLine3 { get { return NZ(ZUGFeRDData.Buyer.AddressLine3); } set { ZUGFeRDData.Buyer.AddressLine3 = value; } }
        /// <summary>
        /// BuyerReference and LeitwegID share one field, so writing either one replaces the other.
        /// </summary>
        public string BuyerReference { get { return NZ(ZUGFeRDData.Buyer.BuyerReference); } set { ZUGFeRDData.Buyer.BuyerReference = value; } }
        /// <summary>The Leitweg-ID is written as the buyer reference (BT-10).</summary>
        public string LeitwegID { get { return NZ(ZUGFeRDData.Buyer.BuyerReference); } set { ZUGFeRDData.Buyer.BuyerReference = value; } }
        public string SellerID { get { return NZ(ZUGFeRDData.Seller.ID); } set { ZUGFeRDData.Seller.ID = value; } }
        public string SellerName { get { return NZ(ZUGFeRDData.Seller.Name); } set { ZUGFeRDData.Seller.Name = value; } }
        public string SellerPersonalName { get { return NZ(ZUGFeRDData.Seller.PersonName); } set { ZUGFeRDData.Seller.PersonName = value; } }
        public string SellerDepartment { get { return NZ(ZUGFeRDData.Seller.Department); } set { ZUGFeRDData.Seller.Department = value; } }
        public string SellerCountry { get { return NZ(ZUGFeRDData.Seller.Country); } set { ZUGFeRDData.Seller.Country = NZ(value).Trim().ToUpper(); } }
        public string SellerState { get { return NZ(ZUGFeRDData.Seller.CountrySubDivisionName); } set { ZUGFeRDData.Seller.CountrySubDivisionName = value; } }
        public string SellerTelephone { get { return NZ(ZUGFeRDData.Seller.Telephone); } set { ZUGFeRDData.Seller.Telephone = value; } }
        public string SellerFAX { get { return NZ(ZUGFeRDData.Seller.FAX); } set { ZUGFeRDData.Seller.FAX = value; } }
        public string SellerEmail { get { return NZ(ZUGFeRDData.Seller.email); } set { ZUGFeRDData.Seller.email = value; } }
        public string SellerAddressLine1 { get { return NZ(ZUGFeRDData.Seller.AddressLine1); } set { ZUGFeRDData.Seller.AddressLine1 = value; } }

        // ------------------------------------------------------------------ referenced documents

        public virtual void AddContractReferencedDocument(string IssuerAssignedID, string DocumentDate = "", string DocumentDateFormat = "")
        {
            // Replaces any earlier contract reference. The date is stored as given, not converted
            // to 102, as in most reference setters of this section.
            ZUGFeRDData.TradeSettlement.ContractReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(IssuerAssignedID).Trim(), Document_Date = NZ(DocumentDate).Trim(), Document_DateFormat = NZ(DocumentDateFormat).Trim() };
        }

        public virtual void AddSpecifiedProcuringProject(string ProjectID, string ProjectName = "")
        {
            ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID = NZ(ProjectID).Trim();
            // A blank project name becomes "Project".
            ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name = NZ(ProjectName).Trim() == "" ? "Project" : ProjectName.Trim();
        }

        public virtual void AddReceivableSpecifiedTradeAccountingAccount(string ID, string TypeCode = "")
        {
            ZUGFeRDData.TradeSettlement.ReceivableSpecifiedTradeAccountingAccount = NZ(ID).Trim();
        }

        /// <summary>The seller's order reference (BT-14).</summary>
        public virtual void AddSellerAssignedID(string SellerAssignedID, string DocumentDate = "", string DocumentDateFormat = "")
        {
            // Kept on the seller party as its order reference.
            ZUGFeRDData.Seller.OrderReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(SellerAssignedID).Trim(), Document_Date = NZ(DocumentDate).Trim(), Document_DateFormat = NZ(DocumentDateFormat).Trim() };
        }

        /// <summary>The buyer's order reference (BT-13).</summary>
        public virtual void AddBuyerAssignedID(string BuyerAssignedID, string DocumentDate = "", string DocumentDateFormat = "")
        {
            // AddBuyerOrderReferencedDocument and the header path of Add_ReferencedDocument write
            // the same field, so the last call wins.
            ZUGFeRDData.Buyer.OrderReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(BuyerAssignedID).Trim(), Document_Date = NZ(DocumentDate).Trim(), Document_DateFormat = NZ(DocumentDateFormat).Trim() };
        }

        public virtual void AddBuyerOrderReferencedDocument(string IssuerAssignedID, string DocumentDate, string DocumentDateFormat, string DocumentID = "", string LineID = "")
        {
            ZUGFeRDData.Buyer.OrderReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(IssuerAssignedID).Trim(), Document_Date = NZ(DocumentDate).Trim(), Document_DateFormat = NZ(DocumentDateFormat).Trim(), LineID = NZ(LineID).Trim() };
        }

        public virtual void AddInvoiceReferencedDocument(string IssuerAssignedID, string ReferenceTypeCode, string IssueDateTime = "", string Document_DateFormat = "102")
        {
            // Unlike most other references, the date is converted here, but only when the format
            // is 102. With a blank format the date stays as given and the format is stored blank.
            // Each call appends.
            var d = new iXML.InvoiceReferencedDocument { ID = NZ(IssuerAssignedID).Trim(), TypeCode = NZ(ReferenceTypeCode).Trim(), IssueDateTime = get_DateFormat(IssueDateTime, Document_DateFormat), IssueDateTimeFormat = NZ(Document_DateFormat).Trim() };
            ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument = AppendItem(ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument, d);
        }

        public virtual void AddAdditionalReferencedDocument(string ID, string ReferenceTypeCode, string IssueDateTime = "", string Document_DateFormat = "", string LineID = "")
        {
            // A blank type code defaults to "916". Documents are appended to the list on the buyer
            // party, the same list Add_AdditionalReferencedDocument fills.
            var d = new iXML.AdditionalReferencedDocument { IssuerAssignedID = NZ(ID).Trim(), TypeCode = NZ(ReferenceTypeCode).Trim() == "" ? "916" : ReferenceTypeCode.Trim(), Document_Date = NZ(IssueDateTime).Trim(), Document_DateFormat = NZ(Document_DateFormat).Trim(), LineID = NZ(LineID).Trim() };
            ZUGFeRDData.Buyer.AdditionalReferencedDocument = AppendItem(ZUGFeRDData.Buyer.AdditionalReferencedDocument, d);
        }

        public virtual void Add_AdditionalReferencedDocument(string IssuerAssignedID, string URIID, string TypeCode = "916", string Name = "", string MimeCode = "", string FileName = "", string IssueDateTime = "", string Document_DateFormat = "", string ReferenceTypeCode = "", string MimeType = "")
        {
            var d = new iXML.AdditionalReferencedDocument
            {
                IssuerAssignedID = NZ(IssuerAssignedID).Trim(), URIID = NZ(URIID).Trim(), TypeCode = NZ(TypeCode).Trim() == "" ? "916" : TypeCode.Trim(), Name = NZ(Name),
                Document_Date = NZ(IssueDateTime).Trim(), Document_DateFormat = NZ(Document_DateFormat).Trim(), ReferenceTypeCode = NZ(ReferenceTypeCode).Trim(),
            };
            // In this model mimeCode carries the attachment content and MimeType the media type.
            // Add_AdditionalReferencedFile passes its base64 text in the MimeCode argument.
            d.AttachmentBinaryObject.mimeCode = NZ(MimeCode); d.AttachmentBinaryObject.FileName = NZ(FileName); d.AttachmentBinaryObject.MimeType = NZ(MimeType);
            ZUGFeRDData.Buyer.AdditionalReferencedDocument = AppendItem(ZUGFeRDData.Buyer.AdditionalReferencedDocument, d);
        }

        public virtual int AdditionalReferencedDocumentCount()
        {
            return ZUGFeRDData.Buyer.AdditionalReferencedDocument == null ? 0 : ZUGFeRDData.Buyer.AdditionalReferencedDocument.Length;
        }

        public virtual void ReadAdditionalReferencedDocument(int Index, ref string IssuerAssignedID, ref string URIID, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string Name, [Optional, DefaultParameterValue("")] ref string MimeCode, [Optional, DefaultParameterValue("")] ref string FileName, [Optional, DefaultParameterValue("")] ref string IssueDateTime, [Optional, DefaultParameterValue("")] ref string Document_DateFormat, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode, [Optional, DefaultParameterValue("")] ref string MimeType)
        {
            // An index outside 0 to count-1 returns without touching the ref arguments.
            if (Index < 0 || Index >= AdditionalReferencedDocumentCount()) return;
            var d = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index];
            IssuerAssignedID = NZ(d.IssuerAssignedID); URIID = NZ(d.URIID); TypeCode = NZ(d.TypeCode); Name = NZ(d.Name);
            MimeCode = NZ(d.AttachmentBinaryObject.mimeCode); FileName = NZ(d.AttachmentBinaryObject.FileName); MimeType = NZ(d.AttachmentBinaryObject.MimeType);
            IssueDateTime = NZ(d.Document_Date); Document_DateFormat = NZ(d.Document_DateFormat); ReferenceTypeCode = NZ(d.ReferenceTypeCode);
        }

        private static string MimeOf(string path)
        {
            // Decided by the extension alone, in any case. An unknown or missing extension gives
            // "application/octet-stream".
            switch (Path.GetExtension(NZ(path)).ToLowerInvariant())
            {
                case ".pdf": return "application/pdf";
                case ".png": return "image/png";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".csv": return "text/csv";
                case ".xlsx": return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case ".ods": return "application/vnd.oasis.opendocument.spreadsheet";
                case ".xml": return "text/xml";
                default: return "application/octet-stream";
            }
        }

        /// <summary>Adds a file as an additional supporting document (BG-24), its bytes as base64.</summary>
        public virtual bool Add_AdditionalReferencedFile(string FilePath, string IssuerAssignedID, string URIID, string TypeCode = "916", string Name = "", string ReferenceTypeCode = "", string IssueDateTime = "", string Document_DateFormat = "", string MimeType = "")
        {
            try
            {
                string b64 = "";
                // A blank path still adds the document, without content or file name.
                if (NZ(FilePath).Trim() != "")
                {
                    // The whole file is read into memory. A missing or unreadable file ends in the
                    // catch, which returns false with Last_Error set and adds nothing.
                    b64 = Convert.ToBase64String(File.ReadAllBytes(FilePath));
                    // The media type is derived from the extension only when none is passed.
                    if (NZ(MimeType).Trim() == "") MimeType = MimeOf(FilePath);
                }
                Add_AdditionalReferencedDocument(IssuerAssignedID, URIID, TypeCode, Name, b64, NZ(FilePath).Trim() == "" ? "" : Path.GetFileName(FilePath), IssueDateTime, Document_DateFormat, ReferenceTypeCode, MimeType);
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "Add_AdditionalReferencedFile: " + ex.Message;
                return false;
            }
        }

        public virtual bool Add_ReferencedFile(iXML.WhichReferencedFile ReferencedFileType, long PositionNO, string FilePath, string IssuerAssignedID, string URIID, string LineID, string TypeCode, string Name = "", string ReferenceTypeCode = "", string IssueDateTime = "", string Document_DateFormat = "", string MimeType = "")
        {
            // Additional documents go to the header list, and PositionNO and LineID are then not
            // used.
            if (ReferencedFileType == iXML.WhichReferencedFile.AdditionalReferencedDocument)
                return Add_AdditionalReferencedFile(FilePath, IssuerAssignedID, URIID, TypeCode, Name, ReferenceTypeCode, IssueDateTime, Document_DateFormat, MimeType);
            try
            {
                // The checked cast throws OverflowException for a position beyond the int range,
                // and the catch turns that into false. Positions are 0-based.
                int i = checked((int)PositionNO);
                if (ZUGFeRDData.TradeItems == null || i < 0 || i >= ZUGFeRDData.TradeItems.Length) { Last_Error = "Add_ReferencedFile: no item " + PositionNO.ToString(); return false; }
                var a = new iXML.Attachment { IssuerAssignedID = NZ(IssuerAssignedID), URIID = NZ(URIID), LineID = NZ(LineID), TypeCode = NZ(TypeCode), Name = NZ(Name), ReferenceTypeCode = NZ(ReferenceTypeCode) };
                a.FormattedIssueDateTime.Document_Date = NZ(IssueDateTime); a.FormattedIssueDateTime.Document_DateFormat = NZ(Document_DateFormat);
                if (NZ(FilePath).Trim() != "")
                {
                    // As for header documents, the base64 content goes into mimeCode and the media
                    // type into MimeType.
                    a.AttachmentBinaryObject.mimeCode = Convert.ToBase64String(File.ReadAllBytes(FilePath));
                    a.AttachmentBinaryObject.FileName = Path.GetFileName(FilePath);
                    a.AttachmentBinaryObject.MimeType = NZ(MimeType).Trim() == "" ? MimeOf(FilePath) : MimeType;
                }
                // A line has one attachment slot, so a second call for the same line replaces the
                // first.
                ZUGFeRDData.TradeItems[i].ReferencedDocument = a;
                // Line attachments belong to EXTENDED; the header path above does not switch the
                // profile.
                ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "Add_ReferencedFile: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Takes int parameters for VBA callers that cannot pass the enums. The values are cast
        /// without a range check.
        /// </summary>
        public virtual bool Add_ReferencedFileVBA(int ReferencedFileType, int PositionNO, string FilePath, string IssuerAssignedID, string URIID, string LineID, string TypeCode, string Name, string ReferenceTypeCode, string IssueDateTime, string Document_DateFormat, string MimeType)
        {
            return Add_ReferencedFile((iXML.WhichReferencedFile)ReferencedFileType, PositionNO, FilePath, IssuerAssignedID, URIID, LineID, TypeCode, Name, ReferenceTypeCode, IssueDateTime, Document_DateFormat, MimeType);
        }

        /// <summary>
        /// Sets the order, contract or quotation reference: on the header when PositionNo is
        /// negative, else on that line item (order line reference).
        /// </summary>
        public virtual bool Add_ReferencedDocument(iXML.WhichReferencedDocument Doctype, long PositionNo, string IssuerAssignedID, string ReferencedLineID, string IssueDateTime = "", string Document_DateFormat = "")
        {
            var d = new iXML.ReferencedDocument { IssuerAssignedID = NZ(IssuerAssignedID).Trim(), LineID = NZ(ReferencedLineID).Trim(), Document_Date = NZ(IssueDateTime).Trim(), Document_DateFormat = NZ(Document_DateFormat).Trim() };
            try
            {
                // Negative positions address the header.
                if (PositionNo < 0)
                {
                    switch (Doctype)
                    {
                        case iXML.WhichReferencedDocument.BuyerOrderReferencedDocument: ZUGFeRDData.Buyer.OrderReferencedDocument = d; break;
                        case iXML.WhichReferencedDocument.ContractReferencedDocument: ZUGFeRDData.TradeSettlement.ContractReferencedDocument = d; break;
                        // Any type other than order and contract is stored as the quotation
                        // reference, which switches the profile to EXTENDED.
                        default: ZUGFeRDData.TradeSettlement.QuotationReferencedDocument = d; ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended; break;
                    }
                    return true;
                }
                // PositionNo is at least 0 here. The checked cast turns an overlong value into an
                // exception, which is handled below.
                int i = checked((int)PositionNo);
                if (ZUGFeRDData.TradeItems == null || i >= ZUGFeRDData.TradeItems.Length) { Last_Error = "Add_ReferencedDocument: no item " + PositionNo.ToString(); return false; }
                // On a line only the contract type is told apart. Every other type, quotation
                // included, is stored as the order line reference.
                if (Doctype == iXML.WhichReferencedDocument.ContractReferencedDocument) ZUGFeRDData.TradeItems[i].TradeAgreement.ContractReferencedDocument = d;
                else ZUGFeRDData.TradeItems[i].TradeAgreement.BuyerOrderReferencedDocument = d;
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "Add_ReferencedDocument: " + ex.Message;
                return false;
            }
        }

        public virtual bool Add_ReferencedDocumentVBA(int Doctype, int PositionNo, string IssuerAssignedID, string ReferencedLineID, string IssueDateTime, string Document_DateFormat)
        {
            return Add_ReferencedDocument((iXML.WhichReferencedDocument)Doctype, PositionNo, IssuerAssignedID, ReferencedLineID, IssueDateTime, Document_DateFormat);
        }

        public virtual void Read_ReferencedDocument(iXML.WhichReferencedDocument Doctype, long PositionNo, ref string IssuerAssignedID, ref string ReferencedLineID, [Optional, DefaultParameterValue("")] ref string IssueDateTime, [Optional, DefaultParameterValue("")] ref string Document_DateFormat)
        {
            iXML.ReferencedDocument d = default(iXML.ReferencedDocument);
            // Out-of-range positions leave d empty, so all four ref arguments come back as "".
            if (PositionNo < 0)
            {
                switch (Doctype)
                {
                    case iXML.WhichReferencedDocument.BuyerOrderReferencedDocument: d = ZUGFeRDData.Buyer.OrderReferencedDocument; break;
                    case iXML.WhichReferencedDocument.ContractReferencedDocument: d = ZUGFeRDData.TradeSettlement.ContractReferencedDocument; break;
                    default: d = ZUGFeRDData.TradeSettlement.QuotationReferencedDocument; break;
                }
            }
            else if (ZUGFeRDData.TradeItems != null && PositionNo < ZUGFeRDData.TradeItems.Length)
            {
                d = Doctype == iXML.WhichReferencedDocument.ContractReferencedDocument ? ZUGFeRDData.TradeItems[PositionNo].TradeAgreement.ContractReferencedDocument : ZUGFeRDData.TradeItems[PositionNo].TradeAgreement.BuyerOrderReferencedDocument;
            }
            IssuerAssignedID = NZ(d.IssuerAssignedID); ReferencedLineID = NZ(d.LineID); IssueDateTime = NZ(d.Document_Date); Document_DateFormat = NZ(d.Document_DateFormat);
        }

        /// <summary>
        /// Item positions are 0-based.
        /// </summary>
        private bool ItemOk(int i) { return ZUGFeRDData.TradeItems != null && i >= 0 && i < ZUGFeRDData.TradeItems.Length; }

        public virtual bool Add_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, string IssuerAssignedID, string TypeCode, string IssueDateTime = "", string Document_DateFormat = "")
        {
            if (!ItemOk(PositionNO)) return false;
            // Replaces the line's invoice reference, with values stored untrimmed.
            ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.InvoiceReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(IssuerAssignedID), TypeCode = NZ(TypeCode), Document_Date = NZ(IssueDateTime), Document_DateFormat = NZ(Document_DateFormat) };
            ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
            return true;
        }

        public virtual bool Add_SpecifiedLineTradeSettlement_AdditionalReferencedDocument(int PositionNO, string TypeCode, string IssuerAssignedID = "", string ReferenceTypeCode = "")
        {
            if (!ItemOk(PositionNO)) return false;
            // Changes the attachment that Add_ReferencedFile sets: content, URI and file name
            // stay, and the three codes are replaced.
            var a = ZUGFeRDData.TradeItems[PositionNO].ReferencedDocument;
            a.TypeCode = NZ(TypeCode); a.IssuerAssignedID = NZ(IssuerAssignedID); a.ReferenceTypeCode = NZ(ReferenceTypeCode);
            ZUGFeRDData.TradeItems[PositionNO].ReferencedDocument = a;
            return true;
        }

        public virtual void get_SpecifiedLineTradeSettlement_AdditionalReferencedDocument(int PositionNO, int ID, ref string TypeCode, [Optional, DefaultParameterValue("")] ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode)
        {
            if (!ItemOk(PositionNO)) return;
            var a = ZUGFeRDData.TradeItems[PositionNO].ReferencedDocument;
            TypeCode = NZ(a.TypeCode); IssuerAssignedID = NZ(a.IssuerAssignedID); ReferenceTypeCode = NZ(a.ReferenceTypeCode);
        }

        public virtual bool Add_SpecifiedLineTradeSettlement_ReceivableSpecifiedTradeAccountingAccount(int PositionNO, string ID, string TypeCode = "")
        {
            if (!ItemOk(PositionNO)) return false;
            ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.ReceivableSpecifiedTradeAccountingAccount = NZ(ID).Trim();
            return true;
        }

        public virtual void Get_SpecifiedLineTradeSettlement_ReceivableSpecifiedTradeAccountingAccount(int PositionNO, int ItemNo, ref string ID, [Optional, DefaultParameterValue("")] ref string TypeCode)
        {
            if (!ItemOk(PositionNO)) return;
            ID = NZ(ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.ReceivableSpecifiedTradeAccountingAccount);
            // No type code is stored, so it always comes back as "".
            TypeCode = "";
        }

        // ------------------------------------------------------------------ delivery

        public virtual void AddDeliveryNote(string DocumentID, string DocumentDate, string DocumentDateFormat, string LineID = "")
        {
            ZUGFeRDData.SupplyChain.DeliveryNoteReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(DocumentID).Trim(), Document_Date = NZ(DocumentDate).Trim(), Document_DateFormat = NZ(DocumentDateFormat).Trim(), LineID = NZ(LineID).Trim() };
            // Delivery notes belong to EXTENDED, so the profile is switched as for the ship-from
            // party.
            ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
        }

        private static string ReadRef(iXML.ReferencedDocument d, ref string FormattedIssueDateTime, ref string Format)
        {
            FormattedIssueDateTime = NZ(d.Document_Date); Format = NZ(d.Document_DateFormat);
            return NZ(d.IssuerAssignedID);
        }

        public virtual string getDespatchAdviceReferencedDocument([Optional, DefaultParameterValue("")] ref string FormattedIssueDateTime, [Optional, DefaultParameterValue("")] ref string Format)
        { return ReadRef(ZUGFeRDData.SupplyChain.DespatchAdviceReferencedDocument, ref FormattedIssueDateTime, ref Format); }

        public virtual string getReceivingAdviceReferencedDocument([Optional, DefaultParameterValue("")] ref string FormattedIssueDateTime, [Optional, DefaultParameterValue("")] ref string Format)
        { return ReadRef(ZUGFeRDData.SupplyChain.ReceivingAdviceReferencedDocument, ref FormattedIssueDateTime, ref Format); }

        public virtual string getDeliveryNoteReferencedDocument([Optional, DefaultParameterValue("")] ref string FormattedIssueDateTime, [Optional, DefaultParameterValue("")] ref string Format)
        { return ReadRef(ZUGFeRDData.SupplyChain.DeliveryNoteReferencedDocument, ref FormattedIssueDateTime, ref Format); }

        public virtual void SetDespatchAdviceReferencedDocument(string IssuerAssignedID, string FormattedIssueDateTime = "", string Format = "")
        { ZUGFeRDData.SupplyChain.DespatchAdviceReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(IssuerAssignedID).Trim(), Document_Date = NZ(FormattedIssueDateTime).Trim(), Document_DateFormat = NZ(Format).Trim() }; }

        public virtual void SetReceivingAdviceReferencedDocument(string IssuerAssignedID, string FormattedIssueDateTime = "", string Format = "")
        { ZUGFeRDData.SupplyChain.ReceivingAdviceReferencedDocument = new iXML.ReferencedDocument { IssuerAssignedID = NZ(IssuerAssignedID).Trim(), Document_Date = NZ(FormattedIssueDateTime).Trim(), Document_DateFormat = NZ(Format).Trim() }; }

        public virtual void SetActualDeliveryDate(string OccurrenceDateTime, string Format = "102")
        {
            ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_Date = get_DateFormat(OccurrenceDateTime, Format);
            // A blank format is stored as "102".
            ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_DateFormat = NZ(Format).Trim() == "" ? "102" : Format.Trim();
        }

        public virtual void GetActualDeliveryDate(ref string OccurrenceDateTime, [Optional, DefaultParameterValue("102")] ref string Format)
        {
            OccurrenceDateTime = NZ(ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_Date);
            Format = NZ(ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_DateFormat);
        }

        /// <summary>The invoicing period's end date (BT-74); the start stays as set.</summary>
        public virtual void SetCompleteDate(string CompleteDateTime, string Format = "102")
        {
            // Only the end of the period is replaced; the start set by WriteBillingPeriod stays.
            ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.EndDateTime.Document_Date = get_DateFormat(CompleteDateTime, Format);
            ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.EndDateTime.Document_DateFormat = NZ(Format).Trim() == "" ? "102" : Format.Trim();
        }

        public virtual void GetCompleteDate(ref string CompleteDateTime, [Optional, DefaultParameterValue("102")] ref string Format)
        {
            CompleteDateTime = NZ(ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.EndDateTime.Document_Date);
            Format = NZ(ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.EndDateTime.Document_DateFormat);
        }

        public virtual void WriteBillingPeriod(string StartDateTime, string EndDateTime, string DateFormat = "102")
        {
            var p = new iXML.BillingPeriod();
            // The whole period replaces the earlier one, and the format is stored exactly as
            // passed.
            p.StartDateTime.Document_Date = get_DateFormat(StartDateTime, DateFormat); p.StartDateTime.Document_DateFormat = DateFormat;
            p.EndDateTime.Document_Date = get_DateFormat(EndDateTime, DateFormat); p.EndDateTime.Document_DateFormat = DateFormat;
            ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod = p;
        }

        public virtual void ItemWriteBillingPeriod(int ItemNo, string StartDateTime, string EndDateTime, string DateFormat = "102")
        {
            // An invalid item position is ignored without error.
            if (!ItemOk(ItemNo)) return;
            var p = new iXML.BillingPeriod();
            p.StartDateTime.Document_Date = get_DateFormat(StartDateTime, DateFormat); p.StartDateTime.Document_DateFormat = DateFormat;
            p.EndDateTime.Document_Date = get_DateFormat(EndDateTime, DateFormat); p.EndDateTime.Document_DateFormat = DateFormat;
            ZUGFeRDData.TradeItems[ItemNo].BillingSpecifiedPeriod = p;
        }

        public iXML.DocumentDate get_ActualDeliveryDateItem(int Position)
        {
            // An invalid position gives an empty date.
            return ItemOk(Position) ? ZUGFeRDData.TradeItems[Position].TradeDelivery.ActualDeliveryDate : default(iXML.DocumentDate);
        }

        public void set_ActualDeliveryDateItem(int Position, iXML.DocumentDate value)
        {
            if (ItemOk(Position)) ZUGFeRDData.TradeItems[Position].TradeDelivery.ActualDeliveryDate = value;
        }

        // ------------------------------------------------------------------ taxes and totals

        public virtual void AddTradeTax(string CalculatedAmount, string CalculatedAmountCurrencyID, string BasisAmount, string BasisAmountCurrencyID, string TypeCode, string CategoryCode, string ApplicablePercent, string ExemptionReason = "", string TaxPointDate = "", string TaxPointDateFormat = "", string DueDateTypeCode = "", string ExemptionReasonCode = "")
        {
            // The type defaults to "VAT", and type and category are upper-cased here.
            // set_TradeTaxType and set_TradeTaxCategory store their values as given.
            var t = new iXML.TradeTax
            {
                TypeCode = NZ(TypeCode).Trim() == "" ? "VAT" : TypeCode.Trim().ToUpper(), CategoryCode = NZ(CategoryCode).Trim().ToUpper(), ApplicablePercent = AmountText(ApplicablePercent),
                ExemptionReason = NZ(ExemptionReason).Trim(), ExemptionReasonCode = NZ(ExemptionReasonCode).Trim(), TaxPointDate = NZ(TaxPointDate).Trim(), TaxPointDateFormat = NZ(TaxPointDateFormat).Trim(),
                DueDateTypeCode = NZ(DueDateTypeCode).Trim(),
            };
            // Both percent fields carry the same rate, and set_TradeTaxPercent keeps them equal.
            t.RateApplicablePercent = t.ApplicablePercent;
            t.CalculatedAmount.wx = AmountText(CalculatedAmount); t.CalculatedAmount.CurrencyID = NZ(CalculatedAmountCurrencyID).Trim();
            t.BasisAmount.wx = AmountText(BasisAmount); t.BasisAmount.CurrencyID = NZ(BasisAmountCurrencyID).Trim();
            // Each call appends one tax entry.
            ZUGFeRDData.TradeSettlement.TradeTAX = AppendItem(ZUGFeRDData.TradeSettlement.TradeTAX, t);
        }

        /// <summary>
        /// Tax entries are addressed 0-based, in the order they were added.
        /// </summary>
        private bool TaxOk(long i) { return ZUGFeRDData.TradeSettlement.TradeTAX != null && i >= 0 && i < ZUGFeRDData.TradeSettlement.TradeTAX.Length; }
        public string get_TradeTaxBasisAmount(long Index) { return TaxOk(Index) ? NZ(ZUGFeRDData.TradeSettlement.TradeTAX[Index].BasisAmount.wx) : ""; }
        public void set_TradeTaxBasisAmount(long Index, string value) { if (TaxOk(Index)) ZUGFeRDData.TradeSettlement.TradeTAX[Index].BasisAmount.wx = AmountText(value); }
        public string get_TradeTaxPercent(long Index) { return TaxOk(Index) ? NZ(ZUGFeRDData.TradeSettlement.TradeTAX[Index].ApplicablePercent) : ""; }
        public void set_TradeTaxPercent(long Index, string value) { if (TaxOk(Index)) { ZUGFeRDData.TradeSettlement.TradeTAX[Index].ApplicablePercent = AmountText(value); ZUGFeRDData.TradeSettlement.TradeTAX[Index].RateApplicablePercent = AmountText(value); } }
        public string get_TradeTaxType(long Index) { return TaxOk(Index) ? NZ(ZUGFeRDData.TradeSettlement.TradeTAX[Index].TypeCode) : ""; }
        public void set_TradeTaxType(long Index, string value) { if (TaxOk(Index)) ZUGFeRDData.TradeSettlement.TradeTAX[Index].TypeCode = value; }
        public string get_TradeTaxCategory(long Index) { return TaxOk(Index) ? NZ(ZUGFeRDData.TradeSettlement.TradeTAX[Index].CategoryCode) : ""; }
        public void set_TradeTaxCategory(long Index, string value) { if (TaxOk(Index)) ZUGFeRDData.TradeSettlement.TradeTAX[Index].CategoryCode = value; }

        public virtual void AddMonetarySummation(string Amount, iXML.SummationType SummationType, string CurrencyID = "")
        {
            var a = new iXML.Amount { wx = AmountText(Amount), CurrencyID = NZ(CurrencyID).Trim() };
            // The summation is copied, one field is changed, and it is stored back, so the other
            // amounts stay. An unlisted SummationType changes nothing.
            var m = ZUGFeRDData.TradeSettlement.MonetarySummation;
            switch (SummationType)
            {
                case iXML.SummationType.LineTotalAmount: m.LineTotalAmount = a; break;
                case iXML.SummationType.ChargeTotalAmount: m.ChargeTotalAmount = a; break;
                case iXML.SummationType.AllowanceTotalAmount: m.AllowanceTotalAmount = a; break;
                case iXML.SummationType.TaxBasisTotalAmount: m.TaxBasisTotalAmount = a; break;
                case iXML.SummationType.TaxTotalAmount: m.TaxTotalAmount = a; break;
                case iXML.SummationType.RoundingAmount: m.RoundingAmount = a; break;
                case iXML.SummationType.GrandTotalAmount: m.GrandTotalAmount = a; break;
                case iXML.SummationType.TotalPrepaidAmount: m.TotalPrepaidAmount = a; break;
                case iXML.SummationType.DuePayableAmount: m.DuePayableAmount = a; break;
            }
            ZUGFeRDData.TradeSettlement.MonetarySummation = m;
        }

        public virtual string GetMonetarySummation(iXML.SummationType SummationType)
        {
            var m = ZUGFeRDData.TradeSettlement.MonetarySummation;
            switch (SummationType)
            {
                case iXML.SummationType.LineTotalAmount: return NZ(m.LineTotalAmount.wx);
                case iXML.SummationType.ChargeTotalAmount: return NZ(m.ChargeTotalAmount.wx);
                case iXML.SummationType.AllowanceTotalAmount: return NZ(m.AllowanceTotalAmount.wx);
                case iXML.SummationType.TaxBasisTotalAmount: return NZ(m.TaxBasisTotalAmount.wx);
                case iXML.SummationType.TaxTotalAmount: return NZ(m.TaxTotalAmount.wx);
                case iXML.SummationType.RoundingAmount: return NZ(m.RoundingAmount.wx);
                case iXML.SummationType.GrandTotalAmount: return NZ(m.GrandTotalAmount.wx);
                case iXML.SummationType.TotalPrepaidAmount: return NZ(m.TotalPrepaidAmount.wx);
                // Any unlisted type reads the due payable amount.
                default: return NZ(m.DuePayableAmount.wx);
            }
        }

        public virtual void WriteTotals(string NettoTotal, string Total, string DuePayable, string TaxableTotal = "0.00", string TaxTotal = "0.00", string DiscountTotal = "0.00", string Prepaid = "0.00", string RoundingAmount = "0.00", string ChargeTotal = "0.00")
        {
            // All nine amounts get the invoice currency as it is at this call. Omitted amounts are
            // written as an explicit "0.00".
            string c = InvoiceCurrencyCode;
            AddMonetarySummation(NettoTotal, iXML.SummationType.LineTotalAmount, c);
            AddMonetarySummation(ChargeTotal, iXML.SummationType.ChargeTotalAmount, c);
            AddMonetarySummation(DiscountTotal, iXML.SummationType.AllowanceTotalAmount, c);
            AddMonetarySummation(TaxableTotal, iXML.SummationType.TaxBasisTotalAmount, c);
            AddMonetarySummation(TaxTotal, iXML.SummationType.TaxTotalAmount, c);
            AddMonetarySummation(RoundingAmount, iXML.SummationType.RoundingAmount, c);
            AddMonetarySummation(Total, iXML.SummationType.GrandTotalAmount, c);
            AddMonetarySummation(Prepaid, iXML.SummationType.TotalPrepaidAmount, c);
            AddMonetarySummation(DuePayable, iXML.SummationType.DuePayableAmount, c);
        }

        public virtual void WriteTotals(double NettoTotal, double Total, double DuePayable, double TaxableTotal = 0.0, double TaxTotal = 0.0, double DiscountTotal = 0.0, double Prepaid = 0.0, double RoundingAmount = 0.0, double ChargeTotal = 0.0)
        {
            // Formats with two decimals in invariant culture, whatever the thread culture: 1234.5
            // gives "1234.50" and -5 gives "-5.00".
            Func<double, string> f = d => d.ToString("0.00", CultureInfo.InvariantCulture);
            WriteTotals(f(NettoTotal), f(Total), f(DuePayable), f(TaxableTotal), f(TaxTotal), f(DiscountTotal), f(Prepaid), f(RoundingAmount), f(ChargeTotal));
        }

        public virtual void AddLogisticsServiceCharge(string Description, string AppliedAmount, string AppliedAmountCurrencyID, string TypeCode, string CategoryCode, string ApplicablePercent)
        {
            var l = new iXML.LogisticsServiceCharge { Description = NZ(Description) };
            l.AppliedAmount.wx = AmountText(AppliedAmount); l.AppliedAmount.CurrencyID = NZ(AppliedAmountCurrencyID).Trim();
            // Each charge gets one tax entry, with both percent fields from the same value. The
            // charge makes the invoice EXTENDED.
            l.AppliedTradeTax = new iXML.Trade_Tax[] { new iXML.Trade_Tax { TypeCode = NZ(TypeCode).Trim() == "" ? "VAT" : TypeCode.Trim(), CategoryCode = NZ(CategoryCode).Trim(), RateApplicablePercent = AmountText(ApplicablePercent), ApplicablePercent = AmountText(ApplicablePercent) } };
            ZUGFeRDData.TradeSettlement.LogisticsServiceCharge = AppendItem(ZUGFeRDData.TradeSettlement.LogisticsServiceCharge, l);
            ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
        }

        public virtual void AddTradeAllowanceCharge(bool ChargeIndicator, string BasisAmount, string BasisAmountCurrencyID, string ActualAmount, string ActualAmountCurrencyID, string TypeCode, string CategoryCode, string TAXRateApplicablePercent, string Reason = "", string CalculationPercent = "", string ReasonCode = "", string SequenceNumeric = "")
        {
            // ChargeIndicator true marks a charge and false an allowance. The reason keeps its
            // whitespace.
            var a = new iXML.TradeAllowanceCharge { ChargeIndicator = ChargeIndicator, Reason = NZ(Reason), ReasonCode = NZ(ReasonCode).Trim(), CalculationPercent = AmountText(CalculationPercent), SequenceNumeric = NZ(SequenceNumeric).Trim() };
            a.BasisAmount.wx = AmountText(BasisAmount); a.BasisAmount.CurrencyID = NZ(BasisAmountCurrencyID).Trim();
            a.ActualAmount.wx = AmountText(ActualAmount); a.ActualAmount.CurrencyID = NZ(ActualAmountCurrencyID).Trim();
            a.CategoryTradeTax = new iXML.Trade_Tax[] { new iXML.Trade_Tax { TypeCode = NZ(TypeCode).Trim() == "" ? "VAT" : TypeCode.Trim(), CategoryCode = NZ(CategoryCode).Trim(), RateApplicablePercent = AmountText(TAXRateApplicablePercent), ApplicablePercent = AmountText(TAXRateApplicablePercent) } };
            ZUGFeRDData.TradeSettlement.TradeAllowanceCharge = AppendItem(ZUGFeRDData.TradeSettlement.TradeAllowanceCharge, a);
        }

        // ------------------------------------------------------------------ payment

        public virtual string get_PaymentMeansCode(iXML.Payment_Means PaymentMeansType)
        {
            // The enum's numeric value is the code, so a value of 30 gives "30".
            return ((int)PaymentMeansType).ToString(CultureInfo.InvariantCulture);
        }

        public virtual string get_VatCategoryCode(iXML.VAT_Category VatType)
        {
            switch (VatType)
            {
                case iXML.VAT_Category.VATReverseCharge: return "AE";
                case iXML.VAT_Category.VATExempt: return "K";
                case iXML.VAT_Category.ExemptFromTax: return "E";
                case iXML.VAT_Category.ZeroRatedGoods: return "Z";
                case iXML.VAT_Category.FreeExportItem: return "G";
                case iXML.VAT_Category.OutsideScopeOfTax: return "O";
                case iXML.VAT_Category.IntraCommunitySupply: return "IC";
                case iXML.VAT_Category.CanaryIslands: return "L";
                case iXML.VAT_Category.CeutaMelilla: return "M";
                case iXML.VAT_Category.TransferredVATItaly: return "B";
                // Every category not listed above gives "S".
                default: return "S";
            }
        }

        /// <summary>
        /// Adds a payment means by its UNTDID 4461 code. The account is the seller's (creditor)
        /// account, or the buyer's (debtor) account for a direct debit.
        /// </summary>
        public virtual void AddPaymentMeans(string Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName = "", string FinancialAccount_ProprietaryID = "", string BICID = "", string GermanBankleitzahlID = "", string BankName = "", bool isDirectDebit = false, string DirectDebitID = "", string DirectDebitAgencyID = "")
        {
            int code;
            var pm = new iXML.PaymentMeans();
            // A positive number is taken as the code without checking that the enum names it.
            // Blank, zero, negative or non-numeric text gives SEPADirectDebit for a direct debit,
            // and NotDefined otherwise.
            pm.TypeCode = int.TryParse(NZ(Payment_Type).Trim(), out code) && code > 0 ? (iXML.Payment_Means)code : (isDirectDebit ? iXML.Payment_Means.SEPADirectDebit : iXML.Payment_Means.NotDefined);
            pm.Information = NZ(Comment);
            pm.isDirectDebit = isDirectDebit;
            pm.DirectDebitID = NZ(DirectDebitID).Trim(); pm.DirectDebitAgencyID = NZ(DirectDebitAgencyID).Trim();
            // Spaces are removed from the IBAN, so "AB12 3456 7890" gives "AB1234567890".
            var acc = new iXML.FinancialAccount { IBANID = NZ(FinancialAccount_IBANID).Replace(" ", "").Trim(), AccountName = NZ(AccountName).Trim(), ProprietaryID = NZ(FinancialAccount_ProprietaryID).Trim() };
            acc.FinancialInstitution.BICID = NZ(BICID).Trim(); acc.FinancialInstitution.GermanBankleitzahlID = NZ(GermanBankleitzahlID).Trim(); acc.FinancialInstitution.Name = NZ(BankName).Trim();
            // For a direct debit the account is stored as the debtor account; otherwise it is the
            // creditor account.
            if (isDirectDebit) pm.DebtorFinancialAccount = acc; else pm.CreditorFinancialAccount = acc;
            // The agency id also becomes the invoice's creditor reference, replacing one set by an
            // earlier payment means.
            if (isDirectDebit && NZ(DirectDebitAgencyID).Trim() != "") ZUGFeRDData.TradeSettlement.CreditorReferenceID = DirectDebitAgencyID.Trim();
            // Each call appends, so several payment means can coexist.
            ZUGFeRDData.TradeSettlement.PaymentMeans = AppendItem(ZUGFeRDData.TradeSettlement.PaymentMeans, pm);
        }

        public virtual void AddPaymentMeansCard(iXML.Payment_Means Payment_Type, string Comment, string CardNumber, string CardholderName)
        {
            // The enum goes through its numeric text, so a zero or negative value falls back to
            // BankCard, like blank text does.
            AddPaymentMeansCard(((int)Payment_Type).ToString(CultureInfo.InvariantCulture), Comment, CardNumber, CardholderName);
        }

        public virtual void AddPaymentMeansCard(string Payment_Type, string Comment, string CardNumber, string CardholderName)
        {
            int code;
            // The card number is stored in full, trimmed.
            var pm = new iXML.PaymentMeans { Information = NZ(Comment), CardID = NZ(CardNumber).Trim(), CardholderName = NZ(CardholderName).Trim() };
            // Blank, zero, negative or non-numeric text gives BankCard.
            pm.TypeCode = int.TryParse(NZ(Payment_Type).Trim(), out code) && code > 0 ? (iXML.Payment_Means)code : iXML.Payment_Means.BankCard;
            ZUGFeRDData.TradeSettlement.PaymentMeans = AppendItem(ZUGFeRDData.TradeSettlement.PaymentMeans, pm);
        }

        private bool TermOk(int i) { return ZUGFeRDData.TradeSettlement.TradePaymentTerms != null && i >= 0 && i < ZUGFeRDData.TradeSettlement.TradePaymentTerms.Length; }
        public string get_PaymentTermsDescription(int Index) { return TermOk(Index) ? NZ(ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].Description) : ""; }
        public void set_PaymentTermsDescription(int Index, string value) { if (TermOk(Index)) ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].Description = value; }
        public string get_PaymentTermsDate(int Index) { return TermOk(Index) ? NZ(ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_Date) : ""; }
        /// <summary>
        /// The date is converted and always stored with format 102. An index outside the existing
        /// terms is ignored, since terms are not created here.
        /// </summary>
        public void set_PaymentTermsDate(int Index, string value) { if (TermOk(Index)) { ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_Date = get_DateFormat(value); ZUGFeRDData.TradeSettlement.TradePaymentTerms[Index].DueDate.Document_DateFormat = "102"; } }

        // ------------------------------------------------------------------ line items

        public iXML.TradeItem get_SingleTradeItem(int Trade_Item_ID)
        {
            // An invalid position gives an empty item.
            return ItemOk(Trade_Item_ID) ? ZUGFeRDData.TradeItems[Trade_Item_ID] : default(iXML.TradeItem);
        }

        public string get_ItemBuyerID(int ItemNo) { return ItemOk(ItemNo) ? NZ(ZUGFeRDData.TradeItems[ItemNo].TradeProduct.BuyerAssignedID) : ""; }
        public void set_ItemBuyerID(int ItemNo, string value) { if (ItemOk(ItemNo)) ZUGFeRDData.TradeItems[ItemNo].TradeProduct.BuyerAssignedID = value; }
        public string get_ItemSellerID(int ItemNo) { return ItemOk(ItemNo) ? NZ(ZUGFeRDData.TradeItems[ItemNo].TradeProduct.SellerAssignedID) : ""; }
        public void set_ItemSellerID(int ItemNo, string value) { if (ItemOk(ItemNo)) ZUGFeRDData.TradeItems[ItemNo].TradeProduct.SellerAssignedID = value; }

        public virtual void WriteItemTradeTax(int ItemIndex, string RateApplicablePercent, string CategoryCode, string Reason = "", string ExemptionReasonCode = "", string CalculatedAmount = "", string TypeCode = "VAT")
        {
            if (!ItemOk(ItemIndex)) return;
            // Replaces the line's tax. Both percent fields get the same rate, and the category is
            // upper-cased.
            ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.TradeTax = new iXML.Trade_Tax
            {
                RateApplicablePercent = AmountText(RateApplicablePercent), ApplicablePercent = AmountText(RateApplicablePercent), CategoryCode = NZ(CategoryCode).Trim().ToUpper(),
                Reason = NZ(Reason), ExemptionReasonCode = NZ(ExemptionReasonCode).Trim(), CalculatedAmount = AmountText(CalculatedAmount), TypeCode = NZ(TypeCode).Trim() == "" ? "VAT" : TypeCode.Trim(),
            };
        }

        public virtual void GetItemTradeTax(int ItemIndex, ref string RateApplicablePercent, ref string CategoryCode, [Optional, DefaultParameterValue("")] ref string Reason, [Optional, DefaultParameterValue("")] ref string ExemptionReasonCode, [Optional, DefaultParameterValue("")] ref string CalculatedAmount, [Optional, DefaultParameterValue("")] ref string TypeCode)
        {
            if (!ItemOk(ItemIndex)) return;
            var t = ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.TradeTax;
            RateApplicablePercent = NZ(t.RateApplicablePercent); CategoryCode = NZ(t.CategoryCode); Reason = NZ(t.Reason); ExemptionReasonCode = NZ(t.ExemptionReasonCode);
            CalculatedAmount = NZ(t.CalculatedAmount); TypeCode = NZ(t.TypeCode);
        }

        public virtual int addItemSpecifiedTradeAllowanceCharge(int ItemIndex, bool isCharge, string CalculationPercent, string BasisAmount, string ActualAmount, string ReasonCode, string Reason)
        {
            // Returns -1 for an invalid item; otherwise the 0-based index of the new entry, as
            // getItemSpecifiedTradeAllowanceCharge expects it.
            if (!ItemOk(ItemIndex)) return -1;
            var a = new iXML.AppliedTradeAllowanceCharge { ChargeIndicator = isCharge, CalculationPercent = AmountText(CalculationPercent), ReasonCode = NZ(ReasonCode).Trim(), Reason = NZ(Reason) };
            // No currency is set on these amounts.
            a.BasisAmount.wx = AmountText(BasisAmount); a.ActualAmount.wx = AmountText(ActualAmount);
            ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge = AppendItem(ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge, a);
            return ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge.Length - 1;
        }

        public virtual void getItemSpecifiedTradeAllowanceCharge(int ItemIndex, int ChargeIndex, ref bool isCharge, [Optional, DefaultParameterValue("")] ref string CalculationPercent, [Optional, DefaultParameterValue("")] ref string BasisAmount, [Optional, DefaultParameterValue("")] ref string ActualAmount, [Optional, DefaultParameterValue("")] ref string ReasonCode, [Optional, DefaultParameterValue("")] ref string Reason)
        {
            if (!ItemOk(ItemIndex)) return;
            var list = ZUGFeRDData.TradeItems[ItemIndex].TradeSettlement.AppliedTradeAllowanceCharge;
            // An invalid charge index returns without touching the ref arguments.
            if (list == null || ChargeIndex < 0 || ChargeIndex >= list.Length) return;
            var a = list[ChargeIndex];
            isCharge = a.ChargeIndicator; CalculationPercent = NZ(a.CalculationPercent); BasisAmount = NZ(a.BasisAmount.wx); ActualAmount = NZ(a.ActualAmount.wx); ReasonCode = NZ(a.ReasonCode); Reason = NZ(a.Reason);
        }

        /// <summary>A BASIC line: quantity, name, net price; the tax is set with WriteItemTradeTax.</summary>
        public virtual int AddProduct_Basic(string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription = "", string GrossPrice = "", string NetPrice = "", string NetPriceBasisQuantity = "", string CurrencyID = "")
        {
            // A blank currency takes the invoice currency as it stands at this call, which is ""
            // when none is set.
            if (NZ(CurrencyID).Trim() == "") CurrencyID = InvoiceCurrencyCode;
            // A blank net price takes the gross price, and the line total below is then computed
            // from it.
            if (NZ(NetPrice).Trim() == "") NetPrice = GrossPrice;
            // The line total is quantity times net price over the basis quantity, and a blank or
            // zero basis counts as 1. For example, quantity "20", net price "5" and basis "10"
            // give 20 * 5 / 10 = 10, passed on as "10.00". Str2Dbl accepts decimal commas, so a
            // price of "2,50" counts as 2.5.
            double total = Str2Dbl(BilledQuantity) * Str2Dbl(NetPrice) / (Str2Dbl(NetPriceBasisQuantity) == 0 ? 1 : Str2Dbl(NetPriceBasisQuantity));
            return AddProduct_Comfort(-1, "", "", BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, CurrencyID, "", "", false, "", "", "", NetPrice, CurrencyID, NetPriceBasisQuantity, QuantityUnit,
                                      "VAT", "", "", "", total.ToString("0.00", CultureInfo.InvariantCulture), CurrencyID, "", "");
        }
    }
}
