/*
 * Declares _XML, the COM-visible interface that the partial class XML implements, so that COM and
 * late-bound clients can build, read and process invoice data through fixed dispatch IDs. Each
 * member carries a DispId, and most get_/set_ pairs repeat one ID so a client sees them as a
 * single indexed value. Most data moves in one of three shapes: Add or Write methods that take
 * plain strings, readers that hand back many fields at once through ref parameters, and Count
 * methods whose result bounds the Index passed to a matching reader. Trailing optional values that
 * sit before a ref or required parameter use Optional with DefaultParameterValue, so callers can
 * still leave them out. Later members take or return .NET types such as Stream, XmlDocument and
 * X509Certificate2 for file, PDF, signing and validation work, and several index-only readers
 * depend on state the object already holds.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// ComVisible(true) exposes this nested interface to COM whatever the assembly default is,
        /// and the Guid fixes its interface ID so registered clients keep finding it across builds.
        /// Changing the Guid, a DispId, or a member's parameter list breaks clients compiled
        /// against the exported type library, and late-bound callers that invoke by DispId are hit
        /// by DispId changes too.
        /// </summary>
        [ComVisible(true)]
        [Guid("06584123-BA3C-4513-81F9-EB61A50262A8")]
        public interface _XML
        {
            /// <summary>
            /// Its parameters match the UnhandledExceptionEventHandler delegate, so the same method
            /// can be attached to AppDomain.UnhandledException as well as called through COM.
            /// </summary>
            [DispId(1)]
            void MyHandler(object sender, UnhandledExceptionEventArgs args);

            /// <summary>
            /// Results come back through the ref parameters. C# allows no default values on ref
            /// parameters, so the optional ones use Optional plus DefaultParameterValue, which lets
            /// late-bound callers leave them out.
            /// </summary>
            [DispId(3)]
            void TradePaymentTerm(int Index, ref string Description, [Optional, DefaultParameterValue("")] ref string ActualDiscountAmount, [Optional, DefaultParameterValue("")] ref string CalculationPercent, [Optional, DefaultParameterValue("")] ref string DirectDebitMandateID, [Optional, DefaultParameterValue("")] ref string BasisDateTime, [Optional, DefaultParameterValue("")] ref string BasisPeriod, [Optional, DefaultParameterValue("")] ref string DueDate, [Optional, DefaultParameterValue("")] ref string DiscountBasisAmount);

            /// <summary>
            /// Takes an ID rather than a position and returns the whole iXML.TradeItem, whereas
            /// get_Trade_Item under DispId 16 takes an Index; the two lookups are separate dispatch
            /// members.
            /// </summary>
            [DispId(7)]
            iXML.TradeItem get_SingleTradeItem(int Trade_Item_ID);

            /// <summary>
            /// UseSeller is a value-type parameter placed before a ref string, so it needs Optional
            /// with DefaultParameterValue(true) instead of a C# default; omitting it passes true.
            /// The URI comes back as the return value and its scheme through schemeID.
            /// </summary>
            [DispId(10)]
            string get_URIUniversalCommunication([Optional, DefaultParameterValue(true)] bool UseSeller, [Optional, DefaultParameterValue("")] ref string schemeID);

            /// <summary>
            /// The setter uses DispId 11 while the getter uses 10, so unlike most pairs here they
            /// are not one indexed value for COM; UseSeller sits last and can use an ordinary C#
            /// default of true.
            /// </summary>
            [DispId(11)]
            void set_URIUniversalCommunication(string URI, string schemeID, bool UseSeller = true);

            /// <summary>
            /// Takes no arguments, so it cannot choose a party the way the getter and setter do
            /// through UseSeller.
            /// </summary>
            [DispId(12)]
            void remove_URIUniversalCommunication();

            /// <summary>
            /// Gives a count for one trade item position, while get_Trade_ItemAllowanceCharges
            /// under DispId 15 returns that item's entries as one array; a client can take either
            /// the count or the whole set.
            /// </summary>
            [DispId(14)]
            int get_Trade_ItemAllowanceChargeCount(int TradeItem);

            [DispId(15)]
            iXML.AppliedTradeAllowanceCharge[] get_Trade_ItemAllowanceCharges(int TradeItem);

            /// <summary>
            /// The getter and setter below share DispId 16, tying them to one dispatch ID so a COM
            /// client sees a single indexed value; when renumbering, keep both numbers equal. The
            /// same rule holds for every other get_/set_ pair that repeats an ID.
            /// </summary>
            [DispId(16)]
            iXML.TradeItem get_Trade_Item(int Index);

            [DispId(16)]
            void set_Trade_Item(int Index, iXML.TradeItem value);

            [DispId(17)]
            iXML.TradeAgreement get_Trade_ItemTradeAgreement(int Index);

            [DispId(17)]
            void set_Trade_ItemTradeAgreement(int Index, iXML.TradeAgreement value);

            /// <summary>
            /// Writes the origin country of the line at Index from a single ID string; no party or
            /// format parameter is taken.
            /// </summary>
            [DispId(18)]
            void WriteLineItemOriginTradeCountry(int Index, string ID);

            /// <summary>
            /// listID and listVersionID are required while ClassName defaults to an empty string,
            /// so a classification can be added with three strings after the index.
            /// </summary>
            [DispId(19)]
            void addDesignatedProductClassification(int Index, string ClassCode, string listID, string listVersionID, string ClassName = "");

            [DispId(20)]
            string get_Trade_ItemTradeDescription(int Index);

            [DispId(20)]
            void set_Trade_ItemTradeDescription(int Index, string value);

            [DispId(21)]
            string get_Trade_ItemTradeSellerAssignedID(int Index);

            [DispId(21)]
            void set_Trade_ItemTradeSellerAssignedID(int Index, string value);

            [DispId(22)]
            string get_Trade_ItemTradeBuyerAssignedID(int Index);

            [DispId(22)]
            void set_Trade_ItemTradeBuyerAssignedID(int Index, string value);

            [DispId(23)]
            string get_Trade_ItemTradeProductName(int Index);

            [DispId(23)]
            void set_Trade_ItemTradeProductName(int Index, string value);

            [DispId(24)]
            iXML.TradeDelivery get_Trade_ItemTradeDelivery(int Index);

            [DispId(24)]
            void set_Trade_ItemTradeDelivery(int Index, iXML.TradeDelivery value);

            /// <summary>
            /// Pairs with getItemSpecifiedTradeAllowanceCharge: read this count for an ItemIndex
            /// first and use it to bound the ChargeIndex values passed there.
            /// </summary>
            [DispId(25)]
            int getItemSpecifiedTradeAllowanceChargeCount(int ItemIndex);

            /// <summary>
            /// isCharge is a required ref bool that reports the charge indicator; the five strings
            /// after it are optional ref outputs, so a late-bound caller may ask for the flag
            /// alone.
            /// </summary>
            [DispId(26)]
            void getItemSpecifiedTradeAllowanceCharge(int ItemIndex, int ChargeIndex, ref bool isCharge, [Optional, DefaultParameterValue("")] ref string CalculationPercent, [Optional, DefaultParameterValue("")] ref string BasisAmount, [Optional, DefaultParameterValue("")] ref string ActualAmount, [Optional, DefaultParameterValue("")] ref string ReasonCode, [Optional, DefaultParameterValue("")] ref string Reason);

            /// <summary>
            /// All seven parameters are required, and after ItemIndex they follow the getter's
            /// output order exactly, so values read from one entry can be passed straight back; the
            /// method returns an int.
            /// </summary>
            [DispId(27)]
            int addItemSpecifiedTradeAllowanceCharge(int ItemIndex, bool isCharge, string CalculationPercent, string BasisAmount, string ActualAmount, string ReasonCode, string Reason);

            [DispId(28)]
            iXML.TradeItemSettlement get_Trade_ItemTradeSettlement(int Index);

            [DispId(28)]
            void set_Trade_ItemTradeSettlement(int Index, iXML.TradeItemSettlement value);

            [DispId(29)]
            iXML.Trade_Tax get_Trade_ItemTradeTax(int Index);

            [DispId(29)]
            void set_Trade_ItemTradeTax(int Index, iXML.Trade_Tax value);

            /// <summary>
            /// Addresses one allowance by two indexes, item first and then allowance; the setter
            /// under the same DispId 30 takes the value last, after both indexes.
            /// </summary>
            [DispId(30)]
            iXML.AppliedTradeAllowanceCharge get_Trade_ItemAllowance(int ItemIndex, int AllowanceIndex);

            [DispId(30)]
            void set_Trade_ItemAllowance(int ItemIndex, int AllowanceIndex, iXML.AppliedTradeAllowanceCharge value);

            [DispId(31)]
            iXML.TradeProduct get_Trade_ItemTradeProduct(int Index);

            [DispId(31)]
            void set_Trade_ItemTradeProduct(int Index, iXML.TradeProduct value);

            [DispId(32)]
            iXML.Attachment get_Trade_ItemTradeReferencedDocument(int Index);

            [DispId(32)]
            void set_Trade_ItemTradeReferencedDocument(int Index, iXML.Attachment value);

            [DispId(33)]
            iXML.DeliveryNoteReferencedDocument get_Trade_ItemTradeDeliveryDocument(int Index);

            [DispId(33)]
            void set_Trade_ItemTradeDeliveryDocument(int Index, iXML.DeliveryNoteReferencedDocument value);

            [DispId(34)]
            iXML.BillingPeriod get_Trade_ItemTradeBillingPeriod(int Index);

            [DispId(34)]
            void set_Trade_ItemTradeBillingPeriod(int Index, iXML.BillingPeriod value);

            /// <summary>
            /// ContentCode and SubjectCode default to empty strings and the method returns an int;
            /// the item's notes can be read back as an array through get_Trade_ItemTradeNotes under
            /// DispId 36.
            /// </summary>
            [DispId(35)]
            int Add_Trade_ItemTradeNote(int ItemIndex, string Content, string ContentCode = "", string SubjectCode = "");

            [DispId(36)]
            iXML.TradeItemNote[] get_Trade_ItemTradeNotes(int Index);

            [DispId(36)]
            void set_Trade_ItemTradeNotes(int Index, iXML.TradeItemNote[] value);

            /// <summary>
            /// These getters, DispIds 37 to 42, each return a type that a get_Trade_Item member
            /// above also returns, under different names and IDs, and none of them has a setter.
            /// </summary>
            [DispId(37)]
            iXML.TradeAgreement get_ItemTradeAgreement(int Index);

            [DispId(38)]
            iXML.TradeItemSettlement get_ItemTradeItemSettlement(int Index);

            [DispId(39)]
            iXML.TradeProduct get_TradeItemTradeProduct(int Index);

            [DispId(40)]
            iXML.Attachment get_TradeItemReferencedDocument(int Index);

            [DispId(41)]
            iXML.DeliveryNoteReferencedDocument get_TradeItemDeliveryDocument(int Index);

            [DispId(42)]
            iXML.BillingPeriod get_TradeItemBillingPeriod(int Index);

            /// <summary>
            /// Returns the item typed only as object, which a late-bound client can hold as a plain
            /// dispatch reference instead of an iXML.TradeItem.
            /// </summary>
            [DispId(43)]
            object GetTradeItemAsObject(int index);

            /// <summary>
            /// WriteTotals exists twice, here with strings defaulting to "0.00" and under DispId 49
            /// with doubles defaulting to 0.0. COM has no overloading by name, so each overload
            /// needs its own DispId, and a late-bound caller chooses between them by that ID rather
            /// than by argument type.
            /// </summary>
            [DispId(44)]
            void WriteTotals(string NettoTotal, string Total, string DuePayable, string TaxableTotal = "0.00", string TaxTotal = "0.00", string DiscountTotal = "0.00", string Prepaid = "0.00", string RoundingAmount = "0.00", string ChargeTotal = "0.00");

            /// <summary>
            /// Takes the nine amounts in the same order WriteTotals writes them and adds Currency
            /// as a tenth output; only NettoTotal is required.
            /// </summary>
            [DispId(48)]
            void getTotals(ref string NettoTotal, [Optional, DefaultParameterValue("0.00")] ref string Total, [Optional, DefaultParameterValue("0.00")] ref string DuePayable, [Optional, DefaultParameterValue("0.00")] ref string TaxableTotal, [Optional, DefaultParameterValue("0.00")] ref string TaxTotal, [Optional, DefaultParameterValue("0.00")] ref string DiscountTotal, [Optional, DefaultParameterValue("0.00")] ref string Prepaid, [Optional, DefaultParameterValue("0.00")] ref string RoundingAmount, [Optional, DefaultParameterValue("0.00")] ref string ChargeTotal, [Optional, DefaultParameterValue("")] ref string Currency);

            /// <summary>
            /// Same order and defaults as the string overload but in doubles, so callers holding
            /// numeric amounts need not format them first; neither overload takes a currency, which
            /// getTotals reads back separately.
            /// </summary>
            [DispId(49)]
            void WriteTotals(double NettoTotal, double Total, double DuePayable, double TaxableTotal = 0.0, double TaxTotal = 0.0, double DiscountTotal = 0.0, double Prepaid = 0.0, double RoundingAmount = 0.0, double ChargeTotal = 0.0);

            /// <summary>
            /// The buyer and seller contact writers share one signature: only Person_Name is
            /// required and Department, email, Telephone and FAX default to empty strings.
            /// </summary>
            [DispId(50)]
            void WriteBuyerContactPerson(string Person_Name, string Department = "", string email = "", string Telephone = "", string FAX = "");

            [DispId(51)]
            void WriteSellerContactPerson(string Person_Name, string Department = "", string email = "", string Telephone = "", string FAX = "");

            /// <summary>
            /// The first four ref strings are required and the eight after them are optional
            /// outputs, so a late-bound caller can stop after Streetline1; GetShipFromTradeParty
            /// below returns the same twelve fields in the same order.
            /// </summary>
            [DispId(52)]
            void GetShipToTradeParty(ref string CompanyName, ref string PostCode, ref string City, ref string Streetline1, [Optional, DefaultParameterValue("")] ref string Streetline2, [Optional, DefaultParameterValue("")] ref string CountryCode_2Letter_ISO, [Optional, DefaultParameterValue("")] ref string CustomerNo, [Optional, DefaultParameterValue("")] ref string VAT_No, [Optional, DefaultParameterValue("")] ref string Leitweg_ID, [Optional, DefaultParameterValue("")] ref string Streetline3, [Optional, DefaultParameterValue("")] ref string GlobalID, [Optional, DefaultParameterValue("")] ref string GlobalIDSchemeID);

            [DispId(53)]
            void GetShipFromTradeParty(ref string CompanyName, ref string PostCode, ref string City, ref string Streetline1, [Optional, DefaultParameterValue("")] ref string Streetline2, [Optional, DefaultParameterValue("")] ref string CountryCode_2Letter_ISO, [Optional, DefaultParameterValue("")] ref string CustomerNo, [Optional, DefaultParameterValue("")] ref string VAT_No, [Optional, DefaultParameterValue("")] ref string Leitweg_ID, [Optional, DefaultParameterValue("")] ref string Streetline3, [Optional, DefaultParameterValue("")] ref string GlobalID, [Optional, DefaultParameterValue("")] ref string GlobalIDSchemeID);

            /// <summary>
            /// The seventh parameter here is LocationID, where WriteShipFromTradeParty and
            /// GetShipToTradeParty use CustomerNo in that slot; positional callers fill the same
            /// position either way, so only named-argument callers see the difference.
            /// </summary>
            [DispId(54)]
            void WriteShipToTradeParty(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string LocationID = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "", string GlobalID = "", string GlobalIDSchemeID = "");

            [DispId(55)]
            void WriteShipFromTradeParty(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "", string GlobalID = "", string GlobalIDSchemeID = "");

            /// <summary>
            /// ItemID comes first, ahead of the twelve party fields in the order
            /// WriteShipFromTradeParty takes them.
            /// </summary>
            [DispId(56)]
            void WriteShipToTradePartyItem(string ItemID, string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "", string GlobalID = "", string GlobalIDSchemeID = "");

            /// <summary>
            /// The invoicee and buyer writers take ten fields ending at Streetline3, with no
            /// GlobalID pair as the ship-to and ship-from writers have.
            /// </summary>
            [DispId(57)]
            void WriteInvoiceeTradeParty(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "");

            [DispId(58)]
            void WriteBuyer(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string CustomerNo = "", string VAT_No = "", string Leitweg_ID = "", string Streetline3 = "");

            /// <summary>
            /// WriteSeller has no CustomerNo or Leitweg_ID, so VAT_No is its seventh argument where
            /// WriteBuyer takes it eighth. A positional call copied from WriteBuyer with eight
            /// arguments puts the customer number into VAT_No and the VAT number into Streetline3;
            /// with all ten it has too many arguments.
            /// </summary>
            [DispId(59)]
            void WriteSeller(string CompanyName, string PostCode, string City, string Streetline1, string Streetline2 = "", string CountryCode_2Letter_ISO = "", string VAT_No = "", string Streetline3 = "");

            /// <summary>
            /// DateFormat defaults to "102" in this getter, in WriteBillingPeriod and in
            /// ItemWriteBillingPeriod, so a round trip that never names a format uses the same code
            /// on both sides.
            /// </summary>
            [DispId(60)]
            void GetBillingPeriod(ref string StartDateTime, ref string EndDateTime, [Optional, DefaultParameterValue("102")] ref string DateFormat);

            [DispId(61)]
            void WriteBillingPeriod(string StartDateTime, string EndDateTime, string DateFormat = "102");

            /// <summary>
            /// ItemNo picks the line; otherwise it takes the same three values as
            /// WriteBillingPeriod.
            /// </summary>
            [DispId(62)]
            void ItemWriteBillingPeriod(int ItemNo, string StartDateTime, string EndDateTime, string DateFormat = "102");

            /// <summary>
            /// The two quick overloads differ only by the leading PositionID string, which DispId
            /// 66 leaves out; their remaining fifteen parameters match. BilledQuantity,
            /// GrossPrice_Per_Unit and Discount_per_Unit are doubles while TAXPercent and
            /// TotalAmount stay strings, and TaxTypeCode defaults to "VAT".
            /// </summary>
            [DispId(65)]
            int AddProduct_Comfort_Quick(string PositionID, string ProductName, string ProductDescription, string ProductCode, string ProductNote, double BilledQuantity, string QuantityUnit, double GrossPrice_Per_Unit, string CurrencyID, double Discount_per_Unit, string DiscountText, string TAXPercent = "", string TaxTypeCode = "VAT", string TaxExemptionReason = "", string TAXCategoryCode = "", string TotalAmount = "");

            [DispId(66)]
            int AddProduct_Comfort_Quick(string ProductName, string ProductDescription, string ProductCode, string ProductNote, double BilledQuantity, string QuantityUnit, double GrossPrice_Per_Unit, string CurrencyID, double Discount_per_Unit, string DiscountText, string TAXPercent = "", string TaxTypeCode = "VAT", string TaxExemptionReason = "", string TAXCategoryCode = "", string TotalAmount = "");

            /// <summary>
            /// Takes twenty-seven parameters, of which only GlobalID and GlobalIDScheme are
            /// optional, and every amount and quantity is a string. Its twin under DispId 74 is
            /// identical except that PositionID is a string instead of an int.
            /// </summary>
            [DispId(67)]
            int AddProduct_Comfort(int PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID = "", string GlobalIDScheme = "");

            /// <summary>
            /// Indexed by PositionID like the AddProduct members; this getter and setter share
            /// DispId 68, and the seller-assigned pair below shares 69.
            /// </summary>
            [DispId(68)]
            string get_TradeProductBuyerAssignedID(int PositionID);

            [DispId(68)]
            void set_TradeProductBuyerAssignedID(int PositionID, string value);

            [DispId(69)]
            string get_TradeProductSellerAssignedID(int PositionID);

            [DispId(69)]
            void set_TradeProductSellerAssignedID(int PositionID, string value);

            /// <summary>
            /// WriteItemTradeTax and GetItemTradeTax use the same field order with TypeCode last;
            /// it defaults to "VAT" on the write side, while the reader's optional default is an
            /// empty string.
            /// </summary>
            [DispId(70)]
            void WriteItemTradeTax(int ItemIndex, string RateApplicablePercent, string CategoryCode, string Reason = "", string ExemptionReasonCode = "", string CalculatedAmount = "", string TypeCode = "VAT");

            [DispId(71)]
            void GetItemTradeTax(int ItemIndex, ref string RateApplicablePercent, ref string CategoryCode, [Optional, DefaultParameterValue("")] ref string Reason, [Optional, DefaultParameterValue("")] ref string ExemptionReasonCode, [Optional, DefaultParameterValue("")] ref string CalculatedAmount, [Optional, DefaultParameterValue("")] ref string TypeCode);

            /// <summary>
            /// Both allowance helpers take the item number and one string, setting the percent and
            /// the basis amount by separate calls; neither returns a value.
            /// </summary>
            [DispId(72)]
            void AddItemAllowancePercent(int Itemno, string AllowancePercent);

            [DispId(73)]
            void AddItemAllowanceBasisAmount(int Itemno, string AllowanceBasisAmount);

            [DispId(74)]
            int AddProduct_Comfort(string PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID = "", string GlobalIDScheme = "");

            /// <summary>
            /// Only BilledQuantity, QuantityUnit and ProductName are required; the five other
            /// strings default to empty, and an int is returned as for the other AddProduct
            /// members.
            /// </summary>
            [DispId(75)]
            int AddProduct_Basic(string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription = "", string GrossPrice = "", string NetPrice = "", string NetPriceBasisQuantity = "", string CurrencyID = "");

            /// <summary>
            /// NoteIndex and NoteLine default to 0, so a call with only TradeItemIndex addresses
            /// index 0 of both.
            /// </summary>
            [DispId(76)]
            string get_TradeItemNoteLine(int TradeItemIndex, int NoteIndex = 0, int NoteLine = 0);

            /// <summary>
            /// C# needs optional parameters after required ones, and a setter needs value last; the
            /// attributes let NoteIndex and NoteLine default to 0 while still preceding value,
            /// matching the getter under the same DispId 76.
            /// </summary>
            [DispId(76)]
            void set_TradeItemNoteLine(int TradeItemIndex, [Optional, DefaultParameterValue(0)] int NoteIndex, [Optional, DefaultParameterValue(0)] int NoteLine, string value);

            /// <summary>
            /// Returns a string array for one NoteIndex, while get_TradeItemNoteObject returns the
            /// note as an iXML.TradeItemNote and get_TradeItemNotesCount gives the count that
            /// bounds NoteIndex.
            /// </summary>
            [DispId(77)]
            string[] get_TradeItemNotes(int TradeItemIndex, int NoteIndex = 0);

            [DispId(78)]
            iXML.TradeItemNote get_TradeItemNoteObject(int TradeItemIndex, int NoteIndex = 0);

            [DispId(79)]
            int get_TradeItemAllowanceCount(int TradeItemIndex);

            [DispId(80)]
            iXML.AppliedTradeAllowanceCharge[] get_TradeItemAllowances(int TradeItemIndex);

            [DispId(81)]
            int get_TradeItemNotesCount(int TradeItemIndex);

            /// <summary>
            /// Each of these three takes a single bool named Buyer that chooses the party, with no
            /// default, so the caller must always pass it.
            /// </summary>
            [DispId(89)]
            string get_OrderNumber(bool Buyer);

            [DispId(90)]
            string get_VATNumber(bool Buyer);

            [DispId(91)]
            string get_TAXNumber(bool Buyer);

            /// <summary>
            /// The payment-means getters all take an Index; the four account readers below add a
            /// required UseCreditor flag choosing which account's field is returned.
            /// </summary>
            [DispId(93)]
            iXML.PaymentMeans get_InvoicePaymentMeans(int Index);

            [DispId(94)]
            iXML.Payment_Means get_InvoicePaymentMeansCode(int Index);

            /// <summary>
            /// Returns the same payment-means code as an int, for clients that handle enum values
            /// as numbers rather than as iXML.Payment_Means.
            /// </summary>
            [DispId(95)]
            int get_InvoicePaymentMeansCodeINT(int Index);

            [DispId(96)]
            string get_InvoicePaymentMeansIBAN(int Index, bool UseCreditor);

            [DispId(97)]
            string get_InvoicePaymentMeansBIC(int Index, bool UseCreditor);

            [DispId(98)]
            string get_InvoicePaymentMeansBankName(int Index, bool UseCreditor);

            [DispId(99)]
            string get_InvoicePaymentMeansAccountName(int Index, bool UseCreditor);

            /// <summary>
            /// Takes the object by ref and typed only as object, so any COM object can be passed
            /// and the method may hand back a different reference.
            /// </summary>
            [DispId(102)]
            void setZUGFeRD_StructureOBJ(ref object ZugferdObj);

            /// <summary>
            /// Reading and adding a monetary summation both key on iXML.SummationType;
            /// AddMonetarySummation's CurrencyID defaults to an empty string.
            /// </summary>
            [DispId(103)]
            string GetMonetarySummation(iXML.SummationType SummationType);

            [DispId(104)]
            void AddMonetarySummation(string Amount, iXML.SummationType SummationType, string CurrencyID = "");

            /// <summary>
            /// Terms can be read one field at a time by Index here, bounded by PaymentTermsCount,
            /// or all at once through TradePaymentTerm under DispId 3.
            /// </summary>
            [DispId(105)]
            string get_PaymentTermsDescription(int Index);

            [DispId(105)]
            void set_PaymentTermsDescription(int Index, string value);

            [DispId(106)]
            string get_PaymentTermsDate(int Index);

            [DispId(106)]
            void set_PaymentTermsDate(int Index, string value);

            [DispId(107)]
            int PaymentTermsCount();

            [DispId(108)]
            void removeTradePaymentTerms();

            /// <summary>
            /// Only Description is required; the due date, format, mandate, period and discount
            /// fields default to empty strings. The discount inputs here are named DiscountPercent
            /// and DiscountAmount, while TradePaymentTerm reads them back as CalculationPercent and
            /// ActualDiscountAmount.
            /// </summary>
            [DispId(109)]
            void AddTradePaymentTerms(string Description, string DueDate = "", string DueDateFormat = "", string DirectDebitMandateID = "", string PeriodUnit = "", string Period = "", string DiscountPercent = "", string DiscountAmount = "", string BasisOfDiscountAmount = "");

            /// <summary>
            /// Logistics service charges follow the count-then-index pattern: this count bounds
            /// Index in GetLogisticsServiceCharge, whose six required ref outputs match the six
            /// parameters of AddLogisticsServiceCharge in order.
            /// </summary>
            [DispId(110)]
            int LogisticsServiceChargesCount();

            [DispId(111)]
            void GetLogisticsServiceCharge(int Index, ref string Description, ref string AppliedAmount, ref string AppliedAmountCurrencyID, ref string TypeCode, ref string CategoryCode, ref string ApplicablePercent);

            [DispId(112)]
            void AddLogisticsServiceCharge(string Description, string AppliedAmount, string AppliedAmountCurrencyID, string TypeCode, string CategoryCode, string ApplicablePercent);

            /// <summary>
            /// Adds a tax entry to a line with five required values; ExemptionReason and
            /// ExemptionReasonCode default to empty strings.
            /// </summary>
            [DispId(113)]
            void AddItemIncludedTradeTax(int ItemIndex, string CalculatedAmount, string TypeCode, string CategoryCode, string RateApplicablePercent, string ExemptionReason = "", string ExemptionReasonCode = "");

            /// <summary>
            /// The eight leading parameters, from ChargeIndicator to TAXRateApplicablePercent, are
            /// required; Reason, CalculationPercent, ReasonCode and SequenceNumeric default to
            /// empty strings. GetTradeAllowanceCharge under DispId 126 reads entries back in a
            /// different field order.
            /// </summary>
            [DispId(114)]
            void AddTradeAllowanceCharge(bool ChargeIndicator, string BasisAmount, string BasisAmountCurrencyID, string ActualAmount, string ActualAmountCurrencyID, string TypeCode, string CategoryCode, string TAXRateApplicablePercent, string Reason = "", string CalculationPercent = "", string ReasonCode = "", string SequenceNumeric = "");

            /// <summary>
            /// Index is a 64-bit long in these four tax pairs, where most indexed members take int;
            /// each getter and setter shares its DispId.
            /// </summary>
            [DispId(116)]
            string get_TradeTaxBasisAmount(long Index);

            [DispId(116)]
            void set_TradeTaxBasisAmount(long Index, string value);

            [DispId(117)]
            string get_TradeTaxPercent(long Index);

            [DispId(117)]
            void set_TradeTaxPercent(long Index, string value);

            [DispId(118)]
            string get_TradeTaxType(long Index);

            [DispId(118)]
            void set_TradeTaxType(long Index, string value);

            [DispId(119)]
            string get_TradeTaxCategory(long Index);

            [DispId(119)]
            void set_TradeTaxCategory(long Index, string value);

            /// <summary>
            /// This count bounds index in GetSpecifiedAdvancePayment, which in turn returns
            /// TaxCount; read that for an index first and use it to bound TaxIndex in
            /// GetSpecifiedAdvancePaymentTax.
            /// </summary>
            [DispId(120)]
            int SpecifiedAdvancePaymentCount();

            [DispId(121)]
            void GetSpecifiedAdvancePaymentTax(int index, int TaxIndex, ref string CalculatedAmount, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string ExemptionReason, [Optional, DefaultParameterValue("")] ref string CategoryCode, [Optional, DefaultParameterValue("")] ref string RateApplicablePercent);

            [DispId(122)]
            void GetSpecifiedAdvancePayment(int index, ref string PaidAmount, [Optional, DefaultParameterValue(0)] ref int TaxCount, [Optional, DefaultParameterValue("")] ref string ReceivedDate, [Optional, DefaultParameterValue("102")] ref string ReceivedDateFormat, [Optional, DefaultParameterValue("")] ref string InvoiceNumber, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string InvoiceDate, [Optional, DefaultParameterValue("")] ref string InvoiceDateFormat);

            /// <summary>
            /// PaidAmount and CalculatedTAXAmount are required; the defaults set ReceivedDateFormat
            /// to "102", TAXTypeCode to "VAT" and TAXCategoryCode to "S", so a call with only the
            /// two amounts supplies those three codes and empty strings for the rest.
            /// </summary>
            [DispId(123)]
            void AddSpecifiedAdvancePayment(string PaidAmount, string CalculatedTAXAmount, string ReceivedDate = "", string ReceivedDateFormat = "102", string TAXRatePercent = "", string TAXExemptionReason = "", string TAXTypeCode = "VAT", string TAXCategoryCode = "S", string InvoiceNumber = "", string TypeCode = "", string InvoiceDate = "", string InvoiceDateFormat = "");

            /// <summary>
            /// Seven leading values are required, including separate currency IDs for the
            /// calculated and basis amounts; the exemption, tax point and due-date fields default
            /// to empty strings.
            /// </summary>
            [DispId(124)]
            void AddTradeTax(string CalculatedAmount, string CalculatedAmountCurrencyID, string BasisAmount, string BasisAmountCurrencyID, string TypeCode, string CategoryCode, string ApplicablePercent, string ExemptionReason = "", string TaxPointDate = "", string TaxPointDateFormat = "", string DueDateTypeCode = "", string ExemptionReasonCode = "");

            /// <summary>
            /// Eight ref outputs after Item are required and three are optional; TaxCount, the
            /// last, gives the bound for TaxItem in GetTradeAllowanceChargeTax for the same Item.
            /// </summary>
            [DispId(126)]
            void GetTradeAllowanceCharge(int Item, ref bool ChargeIndicator, ref string CalculationPercent, ref string BasisAmount, ref string BasisQuantity, ref string BasisQuantityUnitCode, ref string ActualAmount, ref string Reason, ref string ReasonCode, [Optional, DefaultParameterValue("")] ref string SequenceNumeric, [Optional, DefaultParameterValue("")] ref string Currency, [Optional, DefaultParameterValue(0)] ref int TaxCount);

            /// <summary>
            /// All five outputs are required ref strings, so a late-bound caller must supply a
            /// variable for each.
            /// </summary>
            [DispId(127)]
            void GetTradeAllowanceChargeTax(int Item, int TaxItem, ref string TaxRate, ref string CategoryCode, ref string TypeCode, ref string TaxReason, ref string CalculatedAmount);

            [DispId(128)]
            iXML.TradeAllowanceCharge get_TradeAllowanceChargeItem(int Item);

            [DispId(128)]
            void set_TradeAllowanceChargeItem(int Item, iXML.TradeAllowanceCharge value);

            /// <summary>
            /// Returns the line's tax as five required ref strings, while get_TradeItemTax under
            /// DispId 131 returns it as one iXML.Trade_Tax object.
            /// </summary>
            [DispId(130)]
            void TradeItemTaxValues(int ItemNo, ref string ApplicablePercent, ref string CalculatedAmount, ref string TypeCode, ref string CategoryCode, ref string Reason);

            [DispId(131)]
            iXML.Trade_Tax get_TradeItemTax(int ItemNo);

            /// <summary>
            /// Works with iXML.TradeTax, a different type from the iXML.Trade_Tax that
            /// get_TradeItemTax and get_Trade_ItemTradeTax use.
            /// </summary>
            [DispId(132)]
            iXML.TradeTax get_TradeTaxItem(int Item);

            [DispId(132)]
            void set_TradeTaxItem(int Item, iXML.TradeTax value);

            /// <summary>
            /// The payment type is the iXML.Payment_Means enum here and a string under DispId 135;
            /// the other ten parameters are identical, with isDirectDebit defaulting to false and
            /// every other optional string empty.
            /// </summary>
            [DispId(133)]
            void AddPaymentMeans(iXML.Payment_Means Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName = "", string FinancialAccount_ProprietaryID = "", string BICID = "", string GermanBankleitzahlID = "", string BankName = "", bool isDirectDebit = false, string DirectDebitID = "", string DirectDebitAgencyID = "");

            /// <summary>
            /// DoOverwrite defaults to false; the bool result reports the outcome to the caller.
            /// </summary>
            [DispId(134)]
            bool SaveAsXeroCSV(string OutputCSV, bool DoOverwrite = false);

            [DispId(135)]
            void AddPaymentMeans(string Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName = "", string FinancialAccount_ProprietaryID = "", string BICID = "", string GermanBankleitzahlID = "", string BankName = "", bool isDirectDebit = false, string DirectDebitID = "", string DirectDebitAgencyID = "");

            /// <summary>
            /// The card overloads repeat the enum-or-string choice for the payment type and take
            /// the card number and holder name as plain strings.
            /// </summary>
            [DispId(136)]
            void AddPaymentMeansCard(iXML.Payment_Means Payment_Type, string Comment, string CardNumber, string CardholderName);

            [DispId(137)]
            void AddPaymentMeansCard(string Payment_Type, string Comment, string CardNumber, string CardholderName);

            /// <summary>
            /// Set_Actual_DeliveryDate here and SetActualDeliveryDate under DispId 312 are separate
            /// members with the same two strings and the same "102" default.
            /// </summary>
            [DispId(142)]
            void Set_Actual_DeliveryDate(string DeliveryDate, string DeliveryDateFormat = "102");

            /// <summary>
            /// The line delivery date can be set as an iXML.DocumentDate through this indexed pair
            /// or from a string and format through setActualDeliveryDateItem; get_MakeDocumentDate
            /// under DispId 316 also builds an iXML.DocumentDate from a string.
            /// </summary>
            [DispId(144)]
            iXML.DocumentDate get_ActualDeliveryDateItem(int Position);

            [DispId(144)]
            void set_ActualDeliveryDateItem(int Position, iXML.DocumentDate value);

            [DispId(145)]
            void setActualDeliveryDateItem(int Position, string DeliveryDateTimeString, string DeliveryDateFormat = "102");

            /// <summary>
            /// The optional codes come as SubjectCode then ContentCode here and in SetIncludedNote,
            /// but as ContentCode then SubjectCode in Add_Trade_ItemTradeNote and getDocumentNote,
            /// so positional callers must follow each member's own order.
            /// </summary>
            [DispId(147)]
            void AddDocumentNote(string Content, string SubjectCode = "", string ContentCode = "");

            /// <summary>
            /// DocumentDateFormat is required here, while AddDeliveryNoteItem under DispId 356 lets
            /// it default to an empty string.
            /// </summary>
            [DispId(148)]
            void AddDeliveryNote(string DocumentID, string DocumentDate, string DocumentDateFormat, string LineID = "");

            /// <summary>
            /// The legal ID is read either here, with the ID and its scheme both returned by ref,
            /// or through get_SellerLegalID, which takes the scheme as an input and returns the ID.
            /// </summary>
            [DispId(164)]
            void ReadSellerLegalID(ref string LegalID, [Optional, DefaultParameterValue("")] ref string Schema);

            [DispId(165)]
            void ReadBuyerLegalID(ref string LegalID, [Optional, DefaultParameterValue("")] ref string Schema);

            [DispId(166)]
            string get_SellerLegalID(string Schema = "");

            /// <summary>
            /// As with set_TradeItemNoteLine, Schema precedes value, so it uses the attribute form
            /// of an optional default.
            /// </summary>
            [DispId(166)]
            void set_SellerLegalID([Optional, DefaultParameterValue("")] string Schema, string value);

            [DispId(167)]
            string get_BuyerLegalID(string Schema = "");

            [DispId(167)]
            void set_BuyerLegalID([Optional, DefaultParameterValue("")] string Schema, string value);

            /// <summary>
            /// ShipToName is a COM property; the DispId is repeated on the property and on both
            /// accessors, and all three should stay at 180.
            /// </summary>
            [DispId(180)]
            string ShipToName
            {
                [DispId(180)]
                get;
                [DispId(180)]
                set;
            }

            [DispId(181)]
            string ShipFromName
            {
                [DispId(181)]
                get;
                [DispId(181)]
                set;
            }

            /// <summary>
            /// The global ID writers take the value and its type as two required strings, one
            /// writer each for buyer, ship-to party and seller.
            /// </summary>
            [DispId(187)]
            void AddBuyerGlobalID(string IDVal, string IDType);

            [DispId(188)]
            void AddShipToTradePartyGlobalID(string IDVal, string IDType);

            [DispId(189)]
            void AddSellerGlobalID(string IDVal, string IDType);

            /// <summary>
            /// The contract reference writer and reader mirror each other: one ID plus optional
            /// date and format, with no index, so they address one contract reference.
            /// </summary>
            [DispId(190)]
            void AddContractReferencedDocument(string IssuerAssignedID, string DocumentDate = "", string DocumentDateFormat = "");

            [DispId(191)]
            void GetContractReferencedDocument(ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string DocumentDate, [Optional, DefaultParameterValue("")] ref string DocumentDateFormat);

            [DispId(192)]
            void GetSpecifiedProcuringProject(ref string ProjectID, [Optional, DefaultParameterValue("")] ref string ProjectName);

            [DispId(193)]
            void AddSpecifiedProcuringProject(string ProjectID, string ProjectName = "");

            [DispId(194)]
            void AddReceivableSpecifiedTradeAccountingAccount(string ID, string TypeCode = "");

            /// <summary>
            /// AddSellerAssignedID and AddBuyerAssignedID share the ID, date, format shape;
            /// AddBuyerOrderReferencedDocument requires its date and format and adds optional
            /// DocumentID and LineID.
            /// </summary>
            [DispId(195)]
            void AddSellerAssignedID(string SellerAssignedID, string DocumentDate = "", string DocumentDateFormat = "");

            [DispId(196)]
            void AddBuyerAssignedID(string BuyerAssignedID, string DocumentDate = "", string DocumentDateFormat = "");

            [DispId(197)]
            void AddBuyerOrderReferencedDocument(string IssuerAssignedID, string DocumentDate, string DocumentDateFormat, string DocumentID = "", string LineID = "");

            /// <summary>
            /// Tax registrations are added per party with a number and a type, both required; these
            /// five members differ only in the party they target.
            /// </summary>
            [DispId(198)]
            void AddInvoiceeTradePartyTAX(string TAXNumber, string TAXType);

            [DispId(199)]
            void AddShipToTradePartyTAX(string TAXNumber, string TAXType);

            [DispId(200)]
            void AddShipFromTradePartyTAX(string TAXNumber, string TAXType);

            [DispId(201)]
            void AddBuyerTAX(string TAXNumber, string TAXType);

            [DispId(202)]
            void AddSellerTAX(string TAXNumber, string TAXType);

            /// <summary>
            /// WriteAllBytes reports success as a bool, and ReadAllBytes returns the file content
            /// as a byte array, which COM clients receive as a byte SAFEARRAY.
            /// </summary>
            [DispId(214)]
            bool WriteAllBytes(string path, byte[] bytes);

            [DispId(215)]
            byte[] ReadAllBytes(string path);

            [DispId(216)]
            string ExtractXML(string InvoicePath);

            /// <summary>
            /// Returns an int that pairs with the Index of GetInvoiceReferencedDocument, whose
            /// first two outputs are required and whose format and type code are optional.
            /// </summary>
            [DispId(217)]
            int InvoiceReferencedDocuments();

            [DispId(218)]
            void GetInvoiceReferencedDocument(int Index, ref string InvoiceReferencedDocument, ref string InvoiceReferencedDocumentDate, [Optional, DefaultParameterValue("")] ref string InvoiceReferencedDocumentDateFormat, [Optional, DefaultParameterValue("")] ref string TypeCode);

            /// <summary>
            /// Conversion helpers between strings and iXML enums for global ID schemes, electronic
            /// address schemes and tax exemption codes; they take no index and write nothing by
            /// ref.
            /// </summary>
            [DispId(219)]
            string GetElectronicAddressSchemeNameFromValue(string value);

            [DispId(221)]
            iXML.GlobalIDSchemas GlobalIDFromString(string s);

            [DispId(222)]
            string GlobalID2String(iXML.GlobalIDSchemas c);

            [DispId(223)]
            iXML.ElectronicAddressSchemes ElectronicAddressSchemeFromString(string s);

            [DispId(224)]
            string TaxExemptionReasonCodeStr(iXML.TaxExemptionReasonCodes WhichCode);

            [DispId(225)]
            string ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes eas);

            /// <summary>
            /// A document note is reachable as an iXML.DocumentNote through this indexed pair, or
            /// field by field through getDocumentNote, where only Content is required.
            /// </summary>
            [DispId(226)]
            iXML.DocumentNote get_Invoice_Document_Note(int Index);

            [DispId(226)]
            void set_Invoice_Document_Note(int Index, iXML.DocumentNote value);

            [DispId(227)]
            void getDocumentNote(int Index, ref string Content, [Optional, DefaultParameterValue("")] ref string ContentCode, [Optional, DefaultParameterValue("")] ref string SubjectCode);

            /// <summary>
            /// Uses InvoiceTradeItems.InvoiceTradeItem, a different type from the iXML.TradeItem
            /// that get_Trade_Item returns.
            /// </summary>
            [DispId(229)]
            InvoiceTradeItems.InvoiceTradeItem get_Invoice_TradeItem(int Index);

            [DispId(229)]
            void set_Invoice_TradeItem(int Index, InvoiceTradeItems.InvoiceTradeItem value);

            [DispId(231)]
            int info();

            /// <summary>
            /// All eighteen ref parameters are optional, so a late-bound caller may request any
            /// subset of the payee fields.
            /// </summary>
            [DispId(232)]
            void GetPayeeTradeParty([Optional, DefaultParameterValue("")] ref string ID, [Optional, DefaultParameterValue("")] ref string GlobalID, [Optional, DefaultParameterValue("")] ref string GlobalIDScheme, [Optional, DefaultParameterValue("")] ref string CompanyName, [Optional, DefaultParameterValue("")] ref string RoleCode, [Optional, DefaultParameterValue("")] ref string VAT, [Optional, DefaultParameterValue("")] ref string PersonName, [Optional, DefaultParameterValue("")] ref string DepartmentName, [Optional, DefaultParameterValue("")] ref string PhoneNumber, [Optional, DefaultParameterValue("")] ref string FAXNumber, [Optional, DefaultParameterValue("")] ref string email, [Optional, DefaultParameterValue("")] ref string Street1, [Optional, DefaultParameterValue("")] ref string Street2, [Optional, DefaultParameterValue("")] ref string Street3, [Optional, DefaultParameterValue("")] ref string PostCode, [Optional, DefaultParameterValue("")] ref string City, [Optional, DefaultParameterValue("")] ref string Country, [Optional, DefaultParameterValue("")] ref string CountrySubDivisionName);

            /// <summary>
            /// Takes the same eighteen fields in the same order as GetPayeeTradeParty, but every
            /// one is required, so callers pass empty strings for those they do not use.
            /// </summary>
            [DispId(233)]
            void SetPayeeTradeParty(string ID, string GlobalID, string GlobalIDScheme, string CompanyName, string RoleCode, string VAT, string PersonName, string DepartmentName, string PhoneNumber, string FAXNumber, string email, string Street1, string Street2, string Street3, string PostCode, string City, string Country, string CountrySubDivisionName);

            /// <summary>
            /// A line's buyer and seller IDs are indexed by ItemNo, each getter and setter sharing
            /// a DispId.
            /// </summary>
            [DispId(234)]
            string get_ItemBuyerID(int ItemNo);

            [DispId(234)]
            void set_ItemBuyerID(int ItemNo, string value);

            [DispId(235)]
            string get_ItemSellerID(int ItemNo);

            [DispId(235)]
            void set_ItemSellerID(int ItemNo, string value);

            /// <summary>
            /// The CSV readers return their output as one string and take the separator as a string
            /// defaulting to a comma; the parameter is named Seperator_Char here and SeperatorChar
            /// in ImportCSV.
            /// </summary>
            [DispId(236)]
            string ReadTotalsCSV(string Seperator_Char = ",");

            [DispId(237)]
            string ReadTradeItemCSV(string Seperator_Char = ",");

            [DispId(238)]
            string AssemblyVersion();

            [DispId(239)]
            void Check18Digits(ref string inputnumber);

            [DispId(240)]
            string ReadTradeAllowanceChargesCSV(string Seperator_Char = ",");

            /// <summary>
            /// The five paths are optional ref strings, so a caller may leave any of them out and
            /// the method can write values back into those passed; DoOverWriteFiles defaults to
            /// false and the separator to a comma.
            /// </summary>
            [DispId(241)]
            bool CreateCSV([Optional, DefaultParameterValue("")] ref string SellerPath, [Optional, DefaultParameterValue("")] ref string BuyerPath, [Optional, DefaultParameterValue("")] ref string ItemsPath, [Optional, DefaultParameterValue("")] ref string TotalsPath, [Optional, DefaultParameterValue("")] ref string AllowancesPath, bool DoOverWriteFiles = false, string Seperator_Char = ",");

            /// <summary>
            /// Takes the same five ref paths as CreateCSV in the same order, then the separator, a
            /// character set name and two delivery strings, all defaulting to empty except the
            /// comma separator.
            /// </summary>
            [DispId(242)]
            bool ImportCSV([Optional, DefaultParameterValue("")] ref string SellerPath, [Optional, DefaultParameterValue("")] ref string BuyerPath, [Optional, DefaultParameterValue("")] ref string ItemsPath, [Optional, DefaultParameterValue("")] ref string TotalsPath, [Optional, DefaultParameterValue("")] ref string AllowancesPath, string SeperatorChar = ",", string ImportCharacterSet = "", string deliverto = "", string deliverfrom = "");

            /// <summary>
            /// Takes only a path, with no name, MIME type or ID, unlike
            /// Add_AdditionalReferencedFile.
            /// </summary>
            [DispId(246)]
            void AddFile2Attach(string FilePath);

            [DispId(248)]
            void DoStartupWork();

            /// <summary>
            /// get_Licensed makes the key optional while is_Licensed requires it; both return a
            /// bool.
            /// </summary>
            [DispId(250)]
            bool get_Licensed(string LicenseKey = "");

            [DispId(251)]
            bool is_Licensed(string LicenseKey);

            /// <summary>
            /// Has the ISerializable.GetObjectData signature, so the class's serialization method
            /// is also reachable through COM by DispId 252.
            /// </summary>
            [DispId(252)]
            void GetObjectData(SerializationInfo Info, StreamingContext Context);

            /// <summary>
            /// Four invoice creators share one parameter list, where only InvoiceID is required,
            /// and differ in what they return: nothing, an object, a bool, or an iXML.ZUGFeRD. The
            /// object form suits late-bound clients, the bool form lets a caller test the outcome,
            /// and the typed form suits early-bound callers.
            /// </summary>
            [DispId(253)]
            void Create_Invoice(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "");

            [DispId(254)]
            object CreateInvoiceObject(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "");

            [DispId(255)]
            bool CreateNewInvoice(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "");

            [DispId(256)]
            iXML.ZUGFeRD CreateInvoice(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "");

            /// <summary>
            /// Both arguments are required here, where AddDocumentNote makes SubjectCode optional.
            /// </summary>
            [DispId(257)]
            void Add_Invoice_Document_Note(string Content, string SubjectCode);

            /// <summary>
            /// Product characteristics follow the count-then-index pattern: this count bounds
            /// CharacteristicsIndex in getApplicableProductCharacteristics, which requires
            /// Description and Value, and addApplicableProductCharacteristics returns an int.
            /// </summary>
            [DispId(258)]
            int get_ApplicableProductCharacteristicsCount(int ProductIndex);

            [DispId(259)]
            void getApplicableProductCharacteristics(int ProductIndex, int CharacteristicsIndex, ref string Description, ref string Value, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string ValueMeasure, [Optional, DefaultParameterValue("")] ref string ValueMeasureUnitCode);

            [DispId(260)]
            int addApplicableProductCharacteristics(int ProductIndex, string Description, string Value, string TypeCode = "", string ValueMeasure = "", string ValueMeasureUnitCode = "");

            [DispId(261)]
            void SetIncludedNote(string Content, string SubjectCode = "", string ContentCode = "");

            [DispId(264)]
            void EnableXmlSerializationCompileSwitch(int Level = -1);

            [DispId(265)]
            void UnloadEverything();

            /// <summary>
            /// Save_XMLDoc requires the license key; SaveXML makes it optional and takes the
            /// standard as a ref enum defaulting to iXML.ZUGFeRDVersion.xInvoice, so the value
            /// passed may be read and rewritten.
            /// </summary>
            [DispId(266)]
            bool Save_XMLDoc(string XMLPath, string LicenseKey);

            [DispId(267)]
            bool SaveXML(string XMLPath, [Optional, DefaultParameterValue("")] string LicenseKey, [Optional, DefaultParameterValue(iXML.ZUGFeRDVersion.xInvoice)] ref iXML.ZUGFeRDVersion ZUGFeRDInvoiceStandard);

            /// <summary>
            /// LoadXML returns the parsed XmlDocument, whereas FillZUGFeRD_Structure reports a bool
            /// and get_ZUGFeRDStructure returns an iXML.ZUGFeRD for an input path.
            /// </summary>
            [DispId(268)]
            XmlDocument LoadXML(string XMLPath, string LicenseKey = "");

            [DispId(269)]
            string ReplaceUmlautsWithAscii(string input);

            [DispId(270)]
            iXML.ZUGFeRD get_ZUGFeRDStructure(string InputFile);

            [DispId(271)]
            bool FillZUGFeRD_Structure(string XMLPath, string Licensekey = "");

            /// <summary>
            /// The date converters take a date string and return a string; get_DateFormat under
            /// DispId 304 defaults its format to "102".
            /// </summary>
            [DispId(272)]
            string convertUBLdateToCII(string UBLDate);

            [DispId(273)]
            string convertFormsdateToCII(string FormDate);

            /// <summary>
            /// This count bounds Index in GetAdditionalReferencedFile, which returns the file bytes
            /// and passes its metadata back through ref strings, the first four of them required.
            /// </summary>
            [DispId(276)]
            int AdditionalReferencedFileCount();

            [DispId(277)]
            byte[] GetAdditionalReferencedFile(int Index, ref string ID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string LineID, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode, [Optional, DefaultParameterValue("")] ref string Document_Date, [Optional, DefaultParameterValue("")] ref string Name);

            /// <summary>
            /// The line variant indexes by LineIndex, names its first output URIID and has no Name
            /// output.
            /// </summary>
            [DispId(278)]
            byte[] GetLineItemReferencedDocument(int LineIndex, ref string URIID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string LineID, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode, [Optional, DefaultParameterValue("")] ref string Document_Date);

            /// <summary>
            /// XMLData is an optional ref XmlElement defaulting to null and the result is a byte
            /// array, while Sign_XML under DispId 280 writes to an output path and returns a bool.
            /// </summary>
            [DispId(279)]
            byte[] SignXML(string XMLPath, string CertHash, [Optional, DefaultParameterValue(null)] ref XmlElement XMLData, string Licensekey = "");

            [DispId(280)]
            bool Sign_XML(string XMLInputPath, string XMLOutPutPath, string CertHash, bool DoOverWrite = false, string LicenseKey = "");

            /// <summary>
            /// Takes the file type and position as ints with every parameter required, where
            /// Add_ReferencedFile under DispId 289 takes an iXML.WhichReferencedFile, a long
            /// position and optional trailing strings; the int form serves callers that pass enum
            /// values as numbers.
            /// </summary>
            [DispId(282)]
            bool Add_ReferencedFileVBA(int ReferencedFileType, int PositionNO, string FilePath, string IssuerAssignedID, string URIID, string LineID, string TypeCode, string Name, string ReferenceTypeCode, string IssueDateTime, string Document_DateFormat, string MimeType);

            /// <summary>
            /// Line settlement references follow one pattern for a PositionNO: an Add member
            /// returns a bool, and a matching get member returns the values through ref strings.
            /// </summary>
            [DispId(283)]
            bool Add_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, string IssuerAssignedID, string TypeCode, string IssueDateTime = "", string Document_DateFormat = "");

            [DispId(284)]
            void get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, ref string IssuerAssignedID, ref string TypeCode, [Optional, DefaultParameterValue("")] ref string IssueDateTime, [Optional, DefaultParameterValue("")] ref string Document_DateFormat);

            [DispId(285)]
            void get_SpecifiedLineTradeSettlement_AdditionalReferencedDocument(int PositionNO, int ID, ref string TypeCode, [Optional, DefaultParameterValue("")] ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode);

            [DispId(286)]
            void Get_SpecifiedLineTradeSettlement_ReceivableSpecifiedTradeAccountingAccount(int PositionNO, int ItemNo, ref string ID, [Optional, DefaultParameterValue("")] ref string TypeCode);

            [DispId(287)]
            bool Add_SpecifiedLineTradeSettlement_ReceivableSpecifiedTradeAccountingAccount(int PositionNO, string ID, string TypeCode = "");

            [DispId(288)]
            bool Add_SpecifiedLineTradeSettlement_AdditionalReferencedDocument(int PositionNO, string TypeCode, string IssuerAssignedID = "", string ReferenceTypeCode = "");

            [DispId(289)]
            bool Add_ReferencedFile(iXML.WhichReferencedFile ReferencedFileType, long PositionNO, string FilePath, string IssuerAssignedID, string URIID, string LineID, string TypeCode, string Name = "", string ReferenceTypeCode = "", string IssueDateTime = "", string Document_DateFormat = "", string MimeType = "");

            /// <summary>
            /// TypeCode defaults to "916" here and in Add_AdditionalReferencedDocument, while the
            /// other strings default to empty.
            /// </summary>
            [DispId(290)]
            bool Add_AdditionalReferencedFile(string FilePath, string IssuerAssignedID, string URIID, string TypeCode = "916", string Name = "", string ReferenceTypeCode = "", string IssueDateTime = "", string Document_DateFormat = "", string MimeType = "");

            /// <summary>
            /// Same int-versus-enum split as the referenced-file members: this form takes Doctype
            /// and PositionNo as ints, Add_ReferencedDocument an iXML.WhichReferencedDocument and a
            /// long.
            /// </summary>
            [DispId(291)]
            bool Add_ReferencedDocumentVBA(int Doctype, int PositionNo, string IssuerAssignedID, string ReferencedLineID, string IssueDateTime, string Document_DateFormat);

            [DispId(292)]
            void Read_ReferencedDocument(iXML.WhichReferencedDocument Doctype, long PositionNo, ref string IssuerAssignedID, ref string ReferencedLineID, [Optional, DefaultParameterValue("")] ref string IssueDateTime, [Optional, DefaultParameterValue("")] ref string Document_DateFormat);

            [DispId(293)]
            bool Add_ReferencedDocument(iXML.WhichReferencedDocument Doctype, long PositionNo, string IssuerAssignedID, string ReferencedLineID, string IssueDateTime = "", string Document_DateFormat = "");

            /// <summary>
            /// This count bounds Index in ReadAdditionalReferencedDocument, whose first two outputs
            /// are required and whose other eight are optional, including separate MimeCode and
            /// MimeType values.
            /// </summary>
            [DispId(294)]
            int AdditionalReferencedDocumentCount();

            [DispId(295)]
            void ReadAdditionalReferencedDocument(int Index, ref string IssuerAssignedID, ref string URIID, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string Name, [Optional, DefaultParameterValue("")] ref string MimeCode, [Optional, DefaultParameterValue("")] ref string FileName, [Optional, DefaultParameterValue("")] ref string IssueDateTime, [Optional, DefaultParameterValue("")] ref string Document_DateFormat, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode, [Optional, DefaultParameterValue("")] ref string MimeType);

            /// <summary>
            /// Parameters follow ReadAdditionalReferencedDocument's output order exactly, so values
            /// read from one entry can be passed straight back.
            /// </summary>
            [DispId(296)]
            void Add_AdditionalReferencedDocument(string IssuerAssignedID, string URIID, string TypeCode = "916", string Name = "", string MimeCode = "", string FileName = "", string IssueDateTime = "", string Document_DateFormat = "", string ReferenceTypeCode = "", string MimeType = "");

            /// <summary>
            /// AddInvoiceReferencedDocument defaults its date format to "102", while
            /// AddAdditionalReferencedDocument defaults it to an empty string.
            /// </summary>
            [DispId(297)]
            void AddInvoiceReferencedDocument(string IssuerAssignedID, string ReferenceTypeCode, string IssueDateTime = "", string Document_DateFormat = "102");

            [DispId(298)]
            void AddAdditionalReferencedDocument(string ID, string ReferenceTypeCode, string IssueDateTime = "", string Document_DateFormat = "", string LineID = "");

            /// <summary>
            /// Each element builder takes the target XmlDocument along with the item, which lets
            /// the returned element belong to that document; an element owned by another document
            /// would need ImportNode before it could be inserted.
            /// </summary>
            [DispId(299)]
            XmlElement get_SpecifiedTradeProduct(XmlDocument xmlDoc, iXML.TradeItem TradeItem);

            [DispId(300)]
            XmlElement get_SpecifiedSupplyChainTradeSettlement(XmlDocument xmlDoc, iXML.TradeItem TradeItem);

            /// <summary>
            /// ItemNo defaults to -1, an int here and a long -1L in the trade agreement builder
            /// below.
            /// </summary>
            [DispId(301)]
            XmlElement get_SpecifiedSupplyChainTradeDelivery(XmlDocument xmlDoc, iXML.TradeItem TradeItem, int ItemNo = -1);

            [DispId(302)]
            XmlElement get_SpecifiedSupplyChainTradeAgreement(XmlDocument xmlDoc, iXML.TradeItem TradeItem, long ItemNo = -1L);

            [DispId(303)]
            XmlElement get_AssociatedDocumentLineDocument(XmlDocument xmlDoc, iXML.TradeItem TradeItem);

            [DispId(304)]
            string get_DateFormat(string DateSTR, string DateFormatSTR = "102");

            /// <summary>
            /// The despatch, receiving and delivery-note getters return the issuer ID as the result
            /// and the date and format through optional ref strings.
            /// </summary>
            [DispId(307)]
            string getDespatchAdviceReferencedDocument([Optional, DefaultParameterValue("")] ref string FormattedIssueDateTime, [Optional, DefaultParameterValue("")] ref string Format);

            [DispId(308)]
            void SetDespatchAdviceReferencedDocument(string IssuerAssignedID, string FormattedIssueDateTime = "", string Format = "");

            [DispId(309)]
            string getReceivingAdviceReferencedDocument([Optional, DefaultParameterValue("")] ref string FormattedIssueDateTime, [Optional, DefaultParameterValue("")] ref string Format);

            [DispId(310)]
            string getDeliveryNoteReferencedDocument([Optional, DefaultParameterValue("")] ref string FormattedIssueDateTime, [Optional, DefaultParameterValue("")] ref string Format);

            [DispId(311)]
            void SetReceivingAdviceReferencedDocument(string IssuerAssignedID, string FormattedIssueDateTime = "", string Format = "");

            /// <summary>
            /// The actual delivery and complete date pairs both default their format to "102" on
            /// the write and read side.
            /// </summary>
            [DispId(312)]
            void SetActualDeliveryDate(string OccurrenceDateTime, string Format = "102");

            [DispId(313)]
            void GetActualDeliveryDate(ref string OccurrenceDateTime, [Optional, DefaultParameterValue("102")] ref string Format);

            [DispId(314)]
            void SetCompleteDate(string CompleteDateTime, string Format = "102");

            [DispId(315)]
            void GetCompleteDate(ref string CompleteDateTime, [Optional, DefaultParameterValue("102")] ref string Format);

            [DispId(316)]
            iXML.DocumentDate get_MakeDocumentDate(string DateStr);

            /// <summary>
            /// get_VatCategoryCode and GetVatTypeByCategoryCode convert between iXML.VAT_Category
            /// and its code string in opposite directions; get_PaymentMeansCode maps an
            /// iXML.Payment_Means to a string.
            /// </summary>
            [DispId(317)]
            string get_PaymentMeansCode(iXML.Payment_Means PaymentMeansType);

            [DispId(318)]
            string get_VatCategoryCode(iXML.VAT_Category VatType);

            [DispId(319)]
            iXML.VAT_Category GetVatTypeByCategoryCode(string code);

            /// <summary>
            /// Font_Size and Line_Distance default to 0.0 and the other strings to empty, so a
            /// caller can pass only the text.
            /// </summary>
            [DispId(320)]
            bool Ascii2PDF(string AsciiText, string OutputFile = "", string Font_name = "", double Font_Size = 0.0, double Line_Distance = 0.0, string LetterHeadPath = "", bool LetterheadOnFirstPageOnly = false);

            /// <summary>
            /// OwnwerPass and the license key default to empty strings in these PDF readers.
            /// </summary>
            [DispId(321)]
            iXML.PDFAttachment[] get_PDFAttachments(string InputPDFPath, string OwnwerPass = "", string Licensekey = "");

            [DispId(322)]
            string get_PDFMetaData_STR(string InputPDF, string Licensekey = "");

            [DispId(323)]
            bool PDFAMetaProperties(string InputPDF, ref string ZUGFeRD_Version, ref string ZUGFeRD_Level, ref string ZUGFeRD_FileName, [Optional, DefaultParameterValue("")] string Licensekey, [Optional, DefaultParameterValue("")] ref string ZUGFeRD_DocumentType, [Optional, DefaultParameterValue("")] ref string XMLMetaDataSTR);

            [DispId(324)]
            XmlDocument get_PDFMetaData_XML(string InputPDF, string Licensekey = "");

            [DispId(325)]
            SelravioPDF.NET.PDF.File_Attachment[] FileAttachments(string InputPDF, string OwnwerPass = "", bool ForceLiveCycleMode = false, string Licensekey = "");

            [DispId(326)]
            bool ExportZUGFeRDXML2Disk(string InputPDFPath, string OutputXMLPath, string Licensekey = "", bool DoOverwrite = false);

            /// <summary>
            /// DataLenght is an optional ref int that comes back beside the byte array returned as
            /// the result.
            /// </summary>
            [DispId(328)]
            byte[] GetZUGFeRD_XMLfromPDF(string InputPDF, [Optional, DefaultParameterValue("")] string Licensekey, [Optional, DefaultParameterValue(0)] ref int DataLenght);

            [DispId(329)]
            bool ConvertPDF2PDFA(string InputPDF, string OutputPDF, string Licensekey, bool ConverDecimalDot2Comma = false);

            [DispId(330)]
            bool AddAttachments2PDF(string InputPDF, string[] AttachmentFileList, string OutPutPDF, bool DoOverWrite, string Licensekey);

            /// <summary>
            /// Stream forms for callers holding data in memory: GetStreamAsByteArray takes its
            /// stream by ref, and GetZUGFeRD_XMLStreamfromPDFStream returns a Stream.
            /// </summary>
            [DispId(331)]
            byte[] GetZUGFeRD_XMLfromPDFStream(Stream InputPDFStream, string Licensekey = "");

            [DispId(332)]
            MemoryStream GetFileAsMemoryStream(ref string FileName);

            [DispId(333)]
            byte[] GetStreamAsByteArray(ref Stream InputStream);

            [DispId(334)]
            Stream GetZUGFeRD_XMLStreamfromPDFStream(Stream InputPDFStream, string Licensekey = "");

            /// <summary>
            /// PDFOutputStream is ref, so the method can assign the stream the caller receives; the
            /// XML and the input PDF are passed by value.
            /// </summary>
            [DispId(335)]
            bool MergeXMLStreamIntoPDFStream(Stream XMLData, Stream PDFInputStream, ref Stream PDFOutputStream, string AdditionalFile = "", string LicenseKey = "", string Author = "", string Title = "", string Subject = "", string Keywords = "");

            /// <summary>
            /// TempFolder has only a getter, so it is read-only through COM.
            /// </summary>
            [DispId(336)]
            string TempFolder
            {
                [DispId(336)]
                get;
            }

            /// <summary>
            /// MergeXMLIntoTargetPDF and MergeXMLIntoPDF share one parameter list;
            /// MergeXMLIntoPDFWait4PDF inserts waitTimeInMilliseconds, default 0, after
            /// DoOverWrite, which shifts every later positional argument by one.
            /// </summary>
            [DispId(337)]
            bool MergeXMLIntoTargetPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite = false, string AdditionalFile = "", string LicenseKey = "", string Author = "", string Title = "", string Subject = "", string Keywords = "");

            [DispId(338)]
            bool MergeXMLIntoPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite = false, string AdditionalFile = "", string LicenseKey = "", string Author = "", string Title = "", string Subject = "", string Keywords = "");

            [DispId(339)]
            bool MergeXMLIntoPDFWait4PDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite = false, int waitTimeInMilliseconds = 0, string AdditionalFile = "", string LicenseKey = "", string Author = "", string Title = "", string Subject = "", string Keywords = "");

            /// <summary>
            /// Takes the same wait value as MergeXMLIntoPDFWait4PDF, here with no default.
            /// </summary>
            [DispId(340)]
            bool WaitForFile(string filePath, int waitTimeInMilliseconds);

            /// <summary>
            /// StartPage and EndPage default to -1, and PrinterName and PrintTitle are ref strings
            /// the call can write back into.
            /// </summary>
            [DispId(341)]
            bool PrintPDFDocument(string FileName, string LicenseKey, [Optional, DefaultParameterValue("")] ref string PrinterName, [Optional, DefaultParameterValue(true)] bool AutoRotate, [Optional, DefaultParameterValue(true)] bool AutoScaling, [Optional, DefaultParameterValue("")] ref string PrintTitle, string Password = "", int StartPage = -1, int EndPage = -1);

            /// <summary>
            /// DocxTemplatePath here and Output_PDF_Path in ConvertDOCX2PDF are optional ref
            /// strings; DoOverWrite defaults to true in both, unlike the merge and CSV members
            /// where it defaults to false.
            /// </summary>
            [DispId(343)]
            bool CreateDocFromXML(string XMLPath, string OutputDocPath, [Optional, DefaultParameterValue("")] ref string DocxTemplatePath, string Licensekey = "", bool DoOverWrite = true, string AdditionalAttachment = "", bool ConverDecimalDot2Comma = false);

            [DispId(344)]
            bool ConvertDOCX2PDF(string Input_DOCX_Path, [Optional, DefaultParameterValue("")] ref string Output_PDF_Path, bool DoOverWrite = true, string Licensekey = "", bool ConverDecimalDot2Comma = false);

            [DispId(345)]
            byte[] ChangePDF_hashFingerPrint(byte[] InputBytes, string PDFPassword = "", string Licensekey = "");

            /// <summary>
            /// Only InputPDFPath and Licensekey are required; the other twenty-eight parameters use
            /// the attribute form because ref outputs such as LastErrorSTR, CertificateEmailAddress
            /// and Usedx509 sit among them. Late-bound callers can name the few they need, but
            /// positional callers must count carefully: DoOverWrite, for example, is the sixteenth
            /// argument.
            /// </summary>
            [DispId(346)]
            bool SignPDF(string InputPDFPath, string Licensekey, [Optional, DefaultParameterValue("")] string CertificateSerialNumber, [Optional, DefaultParameterValue(2)] int SignatureHashtype, [Optional, DefaultParameterValue("I have seen this document")] string SignReason, [Optional, DefaultParameterValue("")] string SignContact, [Optional, DefaultParameterValue("")] string SignLocation, [Optional, DefaultParameterValue("")] string OutputPDFPath, [Optional, DefaultParameterValue("")] string SignatureImagePath, [Optional, DefaultParameterValue(0.0)] double SignatureLeft, [Optional, DefaultParameterValue(0.0)] double SignatureTop, [Optional, DefaultParameterValue(0.0)] double SignatureWidth, [Optional, DefaultParameterValue(0.0)] double SignatureHeight, [Optional, DefaultParameterValue(1)] int SignPage, [Optional, DefaultParameterValue("")] string InputPDFPassword, [Optional, DefaultParameterValue(true)] bool DoOverWrite, [Optional, DefaultParameterValue("")] string TSAURL, [Optional, DefaultParameterValue(30000)] int signatureLength, [Optional, DefaultParameterValue(false)] bool SizeIsPercent, [Optional, DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional, DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional, DefaultParameterValue("")] ref string LastErrorSTR, [Optional, DefaultParameterValue(false)] bool DoCAdES, [Optional, DefaultParameterValue(false)] bool IncludeCRL, [Optional, DefaultParameterValue("")] string PIN, [Optional, DefaultParameterValue("")] ref string CertificateEmailAddress, [Optional, DefaultParameterValue("")] string RenderText, [Optional, DefaultParameterValue(false)] bool RenderOnImage, [Optional, DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional, DefaultParameterValue(null)] ref X509Certificate2 Usedx509);

            /// <summary>
            /// LoadPDF2Mem takes a PDF path, while the Index-based attachment readers below take no
            /// path, so they read whatever the object currently holds; get_AttachmentCount can be
            /// called with no arguments since all three of its strings default to empty.
            /// </summary>
            [DispId(347)]
            bool LoadPDF2Mem(string PDFFilePath, string OwnwerPass = "", string LicenseKey = "");

            [DispId(348)]
            void CloseAll();

            [DispId(349)]
            int get_AttachmentCount(string InputPDF = "", string OwnwerPass = "", string LicenseKey = "");

            [DispId(350)]
            byte[] get_AttachmentBytes(int Index);

            [DispId(351)]
            string get_AttachmentName(int Index);

            [DispId(352)]
            bool SaveAttachment(string TargetPath, int Index, bool DoOverWrite = false);

            /// <summary>
            /// schemaNamespace defaults to null; GetXSDValidationErrors takes no arguments, so the
            /// list it returns comes from state held by the object.
            /// </summary>
            [DispId(353)]
            bool ValidateXmlAgainstXsd(string xmlPath, string xsdPath, string schemaNamespace = null);

            [DispId(354)]
            List<string> GetXSDValidationErrors();

            /// <summary>
            /// Dispose is exposed through COM as well, since COM clients have no using block to
            /// release the object.
            /// </summary>
            [DispId(355)]
            void Dispose();

            [DispId(356)]
            bool AddDeliveryNoteItem(int ItemIndex, string DocumentID, string DocumentDate = "", string DocumentDateFormat = "", string DeliveryNoteLineID = "");

            /// <summary>
            /// Both remote signers default Level to "B-LTA" and TimeoutSeconds to 120 and return
            /// the level used through EffectiveLevel; the bytes variant takes and returns the PDF
            /// in memory instead of paths.
            /// </summary>
            [DispId(357)]
            bool SignPDFRemote(string InputPDFPath, string OutputPDFPath, string ServerURL, string UserName, string Password, [Optional, DefaultParameterValue("B-LTA")] string Level, [Optional, DefaultParameterValue("")] string Reason, [Optional, DefaultParameterValue("")] string Location, [Optional, DefaultParameterValue("")] string ContactInfo, [Optional, DefaultParameterValue(true)] bool DoOverWrite, [Optional, DefaultParameterValue("")] string LicenseKey, [Optional, DefaultParameterValue("")] ref string EffectiveLevel, int TimeoutSeconds = 120);

            [DispId(358)]
            byte[] SignPDFRemoteBytes(byte[] PDFData, string ServerURL, string UserName, string Password, [Optional, DefaultParameterValue("B-LTA")] string Level, [Optional, DefaultParameterValue("")] string Reason, [Optional, DefaultParameterValue("")] string Location, [Optional, DefaultParameterValue("")] string ContactInfo, [Optional, DefaultParameterValue("")] string LicenseKey, [Optional, DefaultParameterValue("")] ref string EffectiveLevel, int TimeoutSeconds = 120);

            /// <summary>
            /// The three validators take a path, a PDF or XML text and return a bool; the five
            /// ValidationMessage readers take only an Index, so they read messages the object
            /// keeps.
            /// </summary>
            [DispId(360)]
            bool ValidateInvoiceXML(string XMLPath, string LicenseKey = "");

            [DispId(361)]
            bool ValidateInvoicePDF(string PDFPath, string LicenseKey = "");

            [DispId(362)]
            bool ValidateInvoiceXMLString(string XMLText, string LicenseKey = "");

            [DispId(367)]
            string ValidationMessageID(int Index);

            [DispId(368)]
            string ValidationMessageLevel(int Index);

            [DispId(369)]
            string ValidationMessageText(int Index);

            [DispId(370)]
            string ValidationMessageRuleText(int Index);

            [DispId(371)]
            string ValidationMessageLocation(int Index);

            /// <summary>
            /// The exemption setters take the index of an entry, a required reason and an optional
            /// code, and return a bool; GetSpecifiedAdvancePaymentTaxExemptionReasonCode reads that
            /// code back by advance payment index and tax index.
            /// </summary>
            [DispId(375)]
            bool SetTradeAllowanceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode = "");

            [DispId(376)]
            bool SetLogisticsServiceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode = "");

            [DispId(377)]
            bool ForceEN16931Guideline(int Mode = -1);

            [DispId(378)]
            int CheckPDFTextAgainstXML(string PDFPath, string LicenseKey = "");

            [DispId(380)]
            bool SetSpecifiedAdvancePaymentExemption(int Index, string ExemptionReason, string ExemptionReasonCode = "");

            [DispId(381)]
            string GetSpecifiedAdvancePaymentTaxExemptionReasonCode(int index, int TaxIndex);
        }
    }
}
