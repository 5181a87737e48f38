/*
 * Adds trade line items to the ZUGFeRDData field and reads and edits their product IDs, notes and
 * allowances, along with whole parts of that data. The AddProduct_Comfort overloads turn every
 * null text argument into an empty string and pass the line to AddProduct_Comfort_old1 or
 * AddProduct_Comfort_old. Their explicit iXML and XML._XML forms forward to the public virtual
 * ones. The get_ and set_ methods and the allowance adders index TradeItems by position and act
 * only on items already there, growing note and allowance arrays when needed. Most methods catch
 * every exception through ProjectData and fall back to an empty string, zero, null or -1 instead
 * of throwing.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Runtime.Serialization;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Returns whatever AddProduct_Comfort_old1 returns, or -1 when that call throws. Only
        /// calls made directly on XML may leave out GlobalID and GlobalIDScheme. The interface
        /// forms below declare no defaults, so callers through them must pass all 27 arguments.
        /// </summary>
        public virtual int AddProduct_Comfort(int PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode,
                                              bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit,
                                              string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID = "", string GlobalIDScheme = "")
        {
            int AddProduct_Comfort = -1;
            // Each null string argument becomes an empty string before delegation, so the callee
            // never receives null text. GlobalID and GlobalIDScheme are included, even though
            // their defaults are already empty.
            try
            {
                if ((Note == null))
                {
                    Note = "";
                }
                if ((SellerAssignedID == null))
                {
                    SellerAssignedID = "";
                }
                if ((BilledQuantity == null))
                {
                    BilledQuantity = "";
                }
                if ((QuantityUnit == null))
                {
                    QuantityUnit = "";
                }
                if ((ProductName == null))
                {
                    ProductName = "";
                }
                if ((ProductDescription == null))
                {
                    ProductDescription = "";
                }
                if ((GrossPrice == null))
                {
                    GrossPrice = "";
                }
                if ((GrossPriceCurrency == null))
                {
                    GrossPriceCurrency = "";
                }
                if ((BasisQuantity == null))
                {
                    BasisQuantity = "";
                }
                if ((BasisQuantityUnitCode == null))
                {
                    BasisQuantityUnitCode = "";
                }
                if ((AllowanceAmount == null))
                {
                    AllowanceAmount = "";
                }
                if ((AllowanceAmountCurrencyID == null))
                {
                    AllowanceAmountCurrencyID = "";
                }
                if ((AllowanceReason == null))
                {
                    AllowanceReason = "";
                }
                if ((NetPrice == null))
                {
                    NetPrice = "";
                }
                if ((NetPriceCurrencyID == null))
                {
                    NetPriceCurrencyID = "";
                }
                if ((NetPriceBasisQuantity == null))
                {
                    NetPriceBasisQuantity = "";
                }
                if ((NetPriceBasisQauntityUnit == null))
                {
                    NetPriceBasisQauntityUnit = "";
                }
                if ((TaxTypeCode == null))
                {
                    TaxTypeCode = "";
                }
                if ((TAXCategoryCode == null))
                {
                    TAXCategoryCode = "";
                }
                if ((TAXPercent == null))
                {
                    TAXPercent = "";
                }
                if ((TaxExemptionReason == null))
                {
                    TaxExemptionReason = "";
                }
                if ((TotalAmount == null))
                {
                    TotalAmount = "";
                }
                if ((TotalAmountCurrencyID == null))
                {
                    TotalAmountCurrencyID = "";
                }
                if ((GlobalID == null))
                {
                    GlobalID = "";
                }
                if ((GlobalIDScheme == null))
                {
                    GlobalIDScheme = "";
                }
            }
            catch (Exception exc)
            {
                // SetProjectError followed at once by ClearProjectError records and then drops the
                // exception. A failure while mapping nulls therefore never stops the delegation in
                // the next try block.
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            try
            {
                // The int PositionID goes to AddProduct_Comfort_old1. The string overload further
                // down sends its text PositionID to AddProduct_Comfort_old instead.
                AddProduct_Comfort = this.AddProduct_Comfort_old1(PositionID, Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode, AllowanceChargeIndicator, AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit,
                                                   TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
            }
            catch (Exception exc)
            {
                // This catch keeps an exception from AddProduct_Comfort_old1 from reaching the
                // caller. It turns the exception into a message plus the return value -1.
                ProjectData.SetProjectError(exc);
                Exception ex = exc;

                // Last_Error keeps the first message it holds. It takes this exception's message
                // only when it is null or blank after trimming. For example, a Last_Error of two
                // spaces is replaced, while a Last_Error already reading "X" stays "X".
                if ((this.Last_Error == null))
                {
                    this.Last_Error = "";
                }
                if ((Operators.CompareString(this.Last_Error.Trim(), "", false) == 0))
                {
                    this.Last_Error = ex.Message;
                }
                AddProduct_Comfort = -1;
                ProjectData.ClearProjectError();
            }
            return AddProduct_Comfort;
        }
        /// <summary>
        /// Both explicit interface forms call the public virtual method. A subclass override of
        /// AddProduct_Comfort therefore also handles calls made through iXML or XML._XML.
        /// </summary>
        int iXML.AddProduct_Comfort(int PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity,
                                               string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID,
                                               string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID,
                                               string GlobalID, string GlobalIDScheme)
        {
            return AddProduct_Comfort(PositionID, Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode,
                                      AllowanceChargeIndicator, AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit,
                                      TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
        }
        /// <summary>
        /// The forwarding for the XML._XML contract passes every argument in the same order,
        /// including the two global ID values.
        /// </summary>
        int XML._XML.AddProduct_Comfort(int PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity,
                                       string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID,
                                       string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID,
                                       string GlobalID, string GlobalIDScheme)
        {
            return AddProduct_Comfort(PositionID, Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode,
                                      AllowanceChargeIndicator, AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit,
                                      TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
        }
        
        /// <summary>
        /// Reads the buyer-side product identifier of the item at zero-based PositionID. An index
        /// outside TradeItems, a null TradeItems array or a null stored value all give an empty
        /// string, so callers never get null.
        /// </summary>
        public string get_TradeProductBuyerAssignedID(int PositionID)
        {
            string TradeProductBuyerAssignedID = "";
            try
            {
                TradeProductBuyerAssignedID = this.ZUGFeRDData.TradeItems[PositionID].TradeProduct.BuyerAssignedID;
                if ((TradeProductBuyerAssignedID == null))
                {
                    TradeProductBuyerAssignedID = "";
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                TradeProductBuyerAssignedID = "";
                ProjectData.ClearProjectError();
            }
            return TradeProductBuyerAssignedID;
        }
        
        /// <summary>
        /// Writes the buyer-side product identifier and stores an empty string for null. The item
        /// must already exist: an out-of-range PositionID throws inside the try, and the call
        /// returns with no change and no error report.
        /// </summary>
        public void set_TradeProductBuyerAssignedID(int PositionID, string value)
        {
            if ((value == null))
            {
                value = "";
            }
            try
            {
                this.ZUGFeRDData.TradeItems[PositionID].TradeProduct.BuyerAssignedID = value;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Seller-side counterpart of get_TradeProductBuyerAssignedID, with the same empty-string
        /// fallback for a bad index or a null value.
        /// </summary>
        public string get_TradeProductSellerAssignedID(int PositionID)
        {
            string TradeProductSellerAssignedID = "";
            try
            {
                TradeProductSellerAssignedID = this.ZUGFeRDData.TradeItems[PositionID].TradeProduct.SellerAssignedID;
                if ((TradeProductSellerAssignedID == null))
                {
                    TradeProductSellerAssignedID = "";
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                TradeProductSellerAssignedID = "";
                ProjectData.ClearProjectError();
            }
            return TradeProductSellerAssignedID;
        }
        
        /// <summary>
        /// Seller-side counterpart of set_TradeProductBuyerAssignedID. Null becomes empty, and a
        /// bad PositionID is swallowed without any change.
        /// </summary>
        public void set_TradeProductSellerAssignedID(int PositionID, string value)
        {
            if ((value == null))
            {
                value = "";
            }
            try
            {
                this.ZUGFeRDData.TradeItems[PositionID].TradeProduct.SellerAssignedID = value;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Sets the calculation percent on the first gross-price allowance of item Itemno and
        /// switches ZUGFeRD_Profile to extended. Nothing happens when the trimmed text is empty or
        /// Itemno is not a valid index. For example, with three items Itemno 2 passes, since Length
        /// - 1 = 2, but Itemno 3 does not.
        /// </summary>
        public void AddItemAllowancePercent(int Itemno, string AllowancePercent)
        {
            try
            {
                if ((AllowancePercent == null))
                {
                    AllowancePercent = "";
                }
                // The text is passed by ref, so NormalizeAmount (called with 2 and false) may
                // rewrite AllowancePercent before it is tested and stored. If NormalizeAmount
                // throws, the text is used as it was after the null mapping.
                this.NormalizeAmount(ref AllowancePercent, 2, false);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            try
            {
                checked
                {
                    // The && tests run left to right, so TradeItems.Length is read only after the
                    // null test has passed. Together, Itemno > -1 and Length - 1 >= Itemno keep
                    // Itemno within 0 to Length - 1.
                    if (((Operators.CompareString(AllowancePercent.Trim(), "", false) != 0) && (Itemno > -1) && (this.ZUGFeRDData.TradeItems != null) && (this.ZUGFeRDData.TradeItems.Length - 1 >= Itemno)))
                    {
                        // A null allowance array is created with one element, and the next test
                        // handles an array that exists but is empty. Either way index 0 exists
                        // afterwards, and an array that already had entries keeps them all.
                        if ((this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge == null))
                        {
                            Array.Resize(ref this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge, 1);

                        }
                        if (this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length < 1)
                        {
                            Array.Resize(ref this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge, 1);
                        }
                        // Only element 0 is written, so repeated calls overwrite the same
                        // allowance rather than adding another one. The stored percent is trimmed.
                        this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge[0].CalculationPercent = AllowancePercent.Trim();
                        // The profile changes only when a percentage was actually stored. An empty
                        // value or an out-of-range Itemno leaves the profile as it was.
                        this.ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Sets the basis amount on the first gross-price allowance of item Itemno, after
        /// NormalizeAmount with 4 and false. Unlike AddItemAllowancePercent, the emptiness test
        /// compares the text untrimmed, and ZUGFeRD_Profile is left unchanged.
        /// </summary>
        public void AddItemAllowanceBasisAmount(int Itemno, string AllowanceBasisAmount)
        {
            try
            {
                if ((AllowanceBasisAmount == null))
                {
                    AllowanceBasisAmount = "";
                }
                // NormalizeAmount receives the text by ref and may rewrite it. If it throws, the
                // value from the null mapping is what gets tested and stored.
                this.NormalizeAmount(ref AllowanceBasisAmount, 4, false);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            try
            {
                checked
                {
                    // The same bounds rule as the percent adder applies here. An Itemno below 0 or
                    // at Length or beyond skips the write without any error.
                    if (((Operators.CompareString(AllowanceBasisAmount, "", false) != 0) && (Itemno > -1) && (this.ZUGFeRDData.TradeItems != null) && (this.ZUGFeRDData.TradeItems.Length - 1 >= Itemno)))
                    {
                        if ((this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge == null))
                        {
                            Array.Resize(ref this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge, 1);
                        }
                        if (this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length < 1)
                        {
                            Array.Resize(ref this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge, 1);
                        }
                        // Both allowance adders write element 0. A percentage and a basis amount
                        // set for the same item therefore end up on one allowance entry.
                        this.ZUGFeRDData.TradeItems[Itemno].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge[0].BasisAmount.wx = AllowanceBasisAmount;
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Maps nulls exactly like the int overload, but PositionID is text and the line goes to
        /// AddProduct_Comfort_old. On an exception it returns -1 without touching Last_Error, so
        /// this overload leaves no message behind.
        /// </summary>
        public virtual int AddProduct_Comfort(string PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode,
                                      bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit,
                                      string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID = "", string GlobalIDScheme = "")
        {
            int AddProduct_Comfort = -1;
            try
            {
                if ((Note == null))
                {
                    Note = "";
                }
                if ((SellerAssignedID == null))
                {
                    SellerAssignedID = "";
                }
                if ((BilledQuantity == null))
                {
                    BilledQuantity = "";
                }
                if ((QuantityUnit == null))
                {
                    QuantityUnit = "";
                }
                if ((ProductName == null))
                {
                    ProductName = "";
                }
                if ((ProductDescription == null))
                {
                    ProductDescription = "";
                }
                if ((GrossPrice == null))
                {
                    GrossPrice = "";
                }
                if ((GrossPriceCurrency == null))
                {
                    GrossPriceCurrency = "";
                }
                if ((BasisQuantity == null))
                {
                    BasisQuantity = "";
                }
                if ((BasisQuantityUnitCode == null))
                {
                    BasisQuantityUnitCode = "";
                }
                if ((AllowanceAmount == null))
                {
                    AllowanceAmount = "";
                }
                if ((AllowanceAmountCurrencyID == null))
                {
                    AllowanceAmountCurrencyID = "";
                }
                if ((AllowanceReason == null))
                {
                    AllowanceReason = "";
                }
                if ((NetPrice == null))
                {
                    NetPrice = "";
                }
                if ((NetPriceCurrencyID == null))
                {
                    NetPriceCurrencyID = "";
                }
                if ((NetPriceBasisQuantity == null))
                {
                    NetPriceBasisQuantity = "";
                }
                if ((NetPriceBasisQauntityUnit == null))
                {
                    NetPriceBasisQauntityUnit = "";
                }
                if ((TaxTypeCode == null))
                {
                    TaxTypeCode = "";
                }
                if ((TAXCategoryCode == null))
                {
                    TAXCategoryCode = "";
                }
                if ((TAXPercent == null))
                {
                    TAXPercent = "";
                }
                if ((TaxExemptionReason == null))
                {
                    TaxExemptionReason = "";
                }
                if ((TotalAmount == null))
                {
                    TotalAmount = "";
                }
                if ((TotalAmountCurrencyID == null))
                {
                    TotalAmountCurrencyID = "";
                }
                if ((GlobalID == null))
                {
                    GlobalID = "";
                }
                if ((GlobalIDScheme == null))
                {
                    GlobalIDScheme = "";
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            try
            {
                AddProduct_Comfort = this.AddProduct_Comfort_old(PositionID, Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode, AllowanceChargeIndicator,
                                                            AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit, TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount,
                                                            TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                AddProduct_Comfort = -1;
                ProjectData.ClearProjectError();
            }
            return AddProduct_Comfort;
        }
        /// <summary>
        /// Overload resolution picks the public string overload here, because PositionID is a
        /// string in this signature.
        /// </summary>
        int iXML.AddProduct_Comfort(string PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity,
                                               string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID,
                                               string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID,
                                               string GlobalID, string GlobalIDScheme)
        {
            return AddProduct_Comfort(PositionID, Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode,
                                      AllowanceChargeIndicator, AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit,
                                      TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
        }
        int XML._XML.AddProduct_Comfort(string PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity,
                                       string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID,
                                       string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID,
                                       string GlobalID, string GlobalIDScheme)
        {
            return AddProduct_Comfort(PositionID, Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode,
                                      AllowanceChargeIndicator, AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit,
                                      TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
        }

        /// <summary>
        /// Returns one line of one note of a trade item, by default the first line of the first
        /// note. Only the upper bounds are checked, against TradeItemsCount and
        /// get_TradeItemNotesCount. A negative index or a NoteLine past the end throws, and the
        /// catch turns that into an empty string.
        /// </summary>
        public string get_TradeItemNoteLine(int TradeItemIndex, int NoteIndex = 0, int NoteLine = 0)
        {
            string TradeItemNoteLine = "";
            try
            {
                checked
                {
                    // get_TradeItemNotesCount runs only when the item index passes. It returns 0
                    // for an item without notes, so even NoteIndex 0 then fails this test.
                    if ((TradeItemIndex < this.TradeItemsCount) && (NoteIndex < this.get_TradeItemNotesCount(TradeItemIndex)))
                    {
                        TradeItemNoteLine = this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content[NoteLine];
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                TradeItemNoteLine = "";
                ProjectData.ClearProjectError();
            }
            // This test sits after the try, so a stored line that is null, such as a gap left by
            // set_TradeItemNoteLine, also comes back as an empty string.
            if (TradeItemNoteLine == null)
            {
                TradeItemNoteLine = "";
            }
            return TradeItemNoteLine;
        }
        
        public void set_TradeItemNoteLine(int TradeItemIndex, [Optional][DefaultParameterValue(0)] int NoteIndex, [Optional][DefaultParameterValue(0)] int NoteLine, string value)
        {
            if (value == null)
            {
                value = "";
            }
            checked
            {
                // An item index at or past TradeItemsCount does nothing. There is no try in this
                // method, so a negative NoteIndex or NoteLine makes an array access throw, and
                // that exception reaches the caller.
                if (TradeItemIndex < this.TradeItemsCount)
                {
                    if (NoteIndex >= this.get_TradeItemNotesCount(TradeItemIndex))
                    {
                        // Array.Resize keeps existing notes and creates the array when Note is
                        // null. The added entries start as default values, with null Content and
                        // codes.
                        Array.Resize(ref this.ZUGFeRDData.TradeItems[TradeItemIndex].Note, NoteIndex + 1);
                    }
                    if (NoteIndex < this.get_TradeItemNotesCount(TradeItemIndex))
                    {
                        // A new note has null Content, and reading Length on it would throw. An
                        // empty array is put in first so the resize below can grow it.
                        if (this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content == null)
                        {
                            this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content = new string[0];
                        }
                        if (NoteLine >= this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content.Length)
                        {
                            // Because of checked, NoteLine + 1 throws OverflowException at
                            // int.MaxValue instead of wrapping around to a negative size.
                            Array.Resize(ref this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content, NoteLine + 1);
                        }
                        if ((NoteLine < this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content.Length))
                        {
                            this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content[NoteLine] = value;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the Content array of one note itself, not a copy, so changing its elements
        /// changes the stored note. An out-of-range index gives an empty array, but a note whose
        /// Content was never set gives null.
        /// </summary>
        public string[] get_TradeItemNotes(int TradeItemIndex, int NoteIndex = 0)
        {
            string[] TradeItemNotes = new string[0];
            checked
            {
                try
                {
                    if ((TradeItemIndex < this.TradeItemsCount) && NoteIndex < this.get_TradeItemNotesCount(TradeItemIndex))
                    {
                        TradeItemNotes = this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex].Content;
                    }

                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);

                    TradeItemNotes = new string[0];
                    ProjectData.ClearProjectError();
                }
            }
            return TradeItemNotes;
        }
        
        /// <summary>
        /// Returns a copy of one whole note. The result has empty Content, ContentCode and
        /// SubjectCode when the indices are out of range or the lookup throws. The note type is a
        /// struct, since its fields are assigned on an unassigned local. So the copy's codes are
        /// independent of the stored note, but its Content still refers to the stored array.
        /// </summary>
        public iXML.TradeItemNote get_TradeItemNoteObject(int TradeItemIndex, int NoteIndex = 0)
        {
            iXML.TradeItemNote TradeItemNoteObject;
            string[] strArray = new string[0];
            TradeItemNoteObject.Content = strArray;
            TradeItemNoteObject.ContentCode = "";
            TradeItemNoteObject.SubjectCode = "";
            checked
            {
                try
                {
                    if ((TradeItemIndex < this.TradeItemsCount) && (NoteIndex < this.get_TradeItemNotesCount(TradeItemIndex)))
                    {
                        TradeItemNoteObject = this.ZUGFeRDData.TradeItems[TradeItemIndex].Note[NoteIndex];
                    }

                }
                catch (Exception exc)
                {
                    // The catch writes the same empty defaults again, so the result is the empty
                    // note whatever happened before the exception.
                    ProjectData.SetProjectError(exc);

                    string[] strArray2 = new string[0];
                    TradeItemNoteObject.Content = strArray2;
                    TradeItemNoteObject.ContentCode = "";
                    TradeItemNoteObject.SubjectCode = "";
                    ProjectData.ClearProjectError();
                }
            }
            return TradeItemNoteObject;
        }
        
        /// <summary>
        /// Counts the gross-price allowances on an item. The count is 0 when the index is past
        /// TradeItemsCount, the allowance array is null, or the lookup throws. The adders in this
        /// file never create more than one entry.
        /// </summary>
        public int get_TradeItemAllowanceCount(int TradeItemIndex)
        {
            int TradeItemAllowanceCount = 0;
            try
            {
                checked
                {
                    // The && stops before the item is indexed when TradeItemIndex is too large. A
                    // negative index still reaches the array access, throws, and ends in the catch
                    // with 0.
                    if ((TradeItemIndex < this.TradeItemsCount) && (this.ZUGFeRDData.TradeItems[TradeItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge != null))
                    {
                        TradeItemAllowanceCount = this.ZUGFeRDData.TradeItems[TradeItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length;
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                TradeItemAllowanceCount = 0;
                ProjectData.ClearProjectError();
            }
            return TradeItemAllowanceCount;
        }
        
        /// <summary>
        /// Returns the item's allowance array itself rather than a copy. It returns null when the
        /// index is past TradeItemsCount, the item has no allowances, or the lookup throws. Unlike
        /// get_TradeItemAllowanceCount, the result needs a null test before use.
        /// </summary>
        public iXML.AppliedTradeAllowanceCharge[] get_TradeItemAllowances(int TradeItemIndex)
        {
            iXML.AppliedTradeAllowanceCharge[] TradeItemAllowances = null;
            try
            {
                checked
                {
                    if (TradeItemIndex < this.TradeItemsCount)
                    {
                        TradeItemAllowances = this.ZUGFeRDData.TradeItems[TradeItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge;
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return TradeItemAllowances;
        }
        
        /// <summary>
        /// The note accessors above use this count as their bounds check. A null Note array makes
        /// Length throw, and that exception is caught. So an item without notes counts 0, as does a
        /// negative or out-of-range index.
        /// </summary>
        public int get_TradeItemNotesCount(int TradeItemIndex)
        {
            int NotesCount = 0;
            try
            {
                checked
                {
                    if ((TradeItemIndex < this.TradeItemsCount))
                    {
                        NotesCount = this.ZUGFeRDData.TradeItems[TradeItemIndex].Note.Length;
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                NotesCount = 0;
                ProjectData.ClearProjectError();
            }
            return NotesCount;
        }
        
        /// <summary>
        /// Returns ZUGFeRDData as a whole. The default value of iXML.ZUGFeRD is the fallback if the
        /// read throws.
        /// </summary>
        public iXML.ZUGFeRD get_ZUGFeRD_Structure()
        {
            iXML.ZUGFeRD structure;
            structure = default(iXML.ZUGFeRD);
            try
            {
                structure = this.ZUGFeRDData;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return structure;
        }
        
        /// <summary>
        /// Replaces all the invoice data at once, without checking the value. Every index-based
        /// method in this file then works on whatever was passed here.
        /// </summary>
        public void set_ZUGFeRD_Structure(iXML.ZUGFeRD value)
        {
            this.ZUGFeRDData = value;
        }
        
        /// <summary>
        /// Each of these structure getters returns one part of ZUGFeRDData typed as object, and
        /// null when the read fails. Callers cast the result to the part's own type to use its
        /// fields.
        /// </summary>
        public object get_ExchangedDocumentContext_Structure()
        {
            object get_ExchangedDocumentContext;
            get_ExchangedDocumentContext = null;
            try
            {
                get_ExchangedDocumentContext = this.ZUGFeRDData.SpecifiedExchangedDocumentContext;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return get_ExchangedDocumentContext;
        }
        
        public object get_HeaderExchangedDocument_Structure()
        {
            object get_HeaderExchangedDocument;
            get_HeaderExchangedDocument = null;
            try
            {
                get_HeaderExchangedDocument = this.ZUGFeRDData.HeaderExchangedDocument;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return get_HeaderExchangedDocument;
        }
        
        /// <summary>
        /// Buyer and Seller also hold the OrderReferencedDocument that get_OrderNumber reads below.
        /// </summary>
        public object get_Buyer_Structure()
        {
            object get_Buyer;
            get_Buyer = null;
            try
            {
                get_Buyer = this.ZUGFeRDData.Buyer;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return get_Buyer;
        }
        
        public object get_Seller_Structure()
        {
            object get_Seller;
            get_Seller = null;
            try
            {
                get_Seller = this.ZUGFeRDData.Seller;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return get_Seller;
        }
        
        public object get_SupplyChain_Structure()
        {
            object get_SupplyChain;
            get_SupplyChain = null;
            try
            {
                get_SupplyChain = this.ZUGFeRDData.SupplyChain;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);

                ProjectData.ClearProjectError();
            }
            return get_SupplyChain;
        }

        /// <summary>
        /// Returns the trimmed order number from the buyer's reference when Buyer is true, and from
        /// the seller's otherwise. Only the result is trimmed: a stored value of "  A1 " returns
        /// "A1" but stays untrimmed in the data. Any exception gives an empty string.
        /// </summary>
        public string get_OrderNumber(bool Buyer)
        {
            string get_OrderNumber = "";
            try
            {
                if (Buyer)
                {
                    // Reading has a side effect. When the stored IssuerAssignedID is null, the
                    // else branch writes an empty string into ZUGFeRDData, so later reads of that
                    // field find text instead of null.
                    if (this.ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID != null)
                    {
                        get_OrderNumber = this.ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID.Trim();
                        if ((get_OrderNumber == null))
                        {
                            get_OrderNumber = "";
                            this.ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID = "";

                        }
                    }
                    else
                    {
                        this.ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID = "";
                    }
                }
                else if (this.ZUGFeRDData.Seller.OrderReferencedDocument.IssuerAssignedID != null)
                {
                    get_OrderNumber = this.ZUGFeRDData.Seller.OrderReferencedDocument.IssuerAssignedID.Trim();
                    if ((get_OrderNumber == null))
                    {
                        get_OrderNumber = "";
                        this.ZUGFeRDData.Seller.OrderReferencedDocument.IssuerAssignedID = "";

                    }
                }
                else
                {
                    this.ZUGFeRDData.Seller.OrderReferencedDocument.IssuerAssignedID = "";
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                get_OrderNumber = "";
                ProjectData.ClearProjectError();
            }
            return get_OrderNumber;
        }

    }
}
