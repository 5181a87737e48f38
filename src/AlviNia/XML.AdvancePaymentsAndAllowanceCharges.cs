/*
 * Reads and writes the advance-payment, allowance/charge and trade-tax arrays held under
 * ZUGFeRDData.TradeSettlement. The getters copy stored fields into the caller's ref parameters and
 * turn most nulls into empty strings. They leave a parameter as passed in when the index is out of
 * range or a sub-array is missing, so callers should preset defaults. AddSpecifiedAdvancePayment
 * grows the advance-payment array by one entry, blanks every field of that entry, writes
 * normalized amounts and switches the profile to extended. Reads of allowance/charge entries go
 * through get_TradeAllowanceChargeItem, which also cleans the stored entry in place. Every method
 * swallows its exceptions, so a failure shows only as outputs that did not change.
 */
using System;

namespace AlviNia
{
    public partial class XML
    {

        /// <summary>
        /// returns the CalculatedAmounts, TypeCodes, CategoryCodes, ExemptionReason and RateApplicablePercent of the TradeTax with the index-number for the referenced SpecifiedAdvancePayment 
        /// </summary>
        /// <param name="index">index of SpecifiedAdvancePayment</param>
        /// <param name="TaxIndex">index of TradeTax for the given SpecifiedAdvancePayment</param>
        /// <param name="CalculatedAmount">result-Parameter: string [out]</param>
        /// <param name="TypeCode">result-Parameter: string [out]</param>
        /// <param name="ExemptionReason">result-Parameter: string [out]</param>
        /// <param name="CategoryCode">result-Parameter: string [out]</param>
        /// <param name="RateApplicablePercent">result-Parameter: string [out]</param>
        public virtual void GetSpecifiedAdvancePaymentTax(int index, int TaxIndex, ref string CalculatedAmount, ref string TypeCode, ref string ExemptionReason, ref string CategoryCode, ref string RateApplicablePercent)
        {
            // Any exception is swallowed. Outputs assigned before the failure keep their new
            // values, and the rest keep what the caller passed.
            try
            {

                // Only indices below the count from SpecifiedAdvancePaymentCount are read, and
                // nothing is touched when the list is empty. A negative index is not filtered
                // here; reading with it fails and ends in the catch block.
                if (SpecifiedAdvancePaymentCount() > 0 && index < SpecifiedAdvancePaymentCount())
                {

                    // A missing IncludedTradeTax array or a TaxIndex past its end leaves all five
                    // outputs as passed in. For example, with one tax entry, TaxIndex 1 returns
                    // nothing.
                    if (ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax != null && TaxIndex < ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax.Length)
                    {
                        // The amount is the wx text of CalculatedAmount; its CurrencyID is not
                        // returned to the caller.
                        CalculatedAmount = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax[TaxIndex].CalculatedAmount.wx;
                        TypeCode = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax[TaxIndex].TypeCode;
                        ExemptionReason = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax[TaxIndex].ExemptionReason;
                        CategoryCode = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax[TaxIndex].CategoryCode;
                        RateApplicablePercent = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax[TaxIndex].RateApplicablePercent;

                        // Null fields become empty strings, so callers can compare against ""
                        // without a null check.
                        if (CalculatedAmount == null)
                        {
                            CalculatedAmount = "";
                        }

                        if (TypeCode == null)
                        {
                            TypeCode = "";
                        }

                        if (ExemptionReason == null)
                        {
                            ExemptionReason = "";
                        }

                        if (CategoryCode == null)
                        {
                            CategoryCode = "";
                        }

                        if (RateApplicablePercent == null)
                        {
                            RateApplicablePercent = "";
                        }
                    }
                }

            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// returns the PaidAmount and referenced invoice of SpecifiedAdvancePayment 
        /// </summary>
        /// <param name="index">index of SpecifiedAdvancePayment</param>
        /// <param name="PaidAmount">result-Parameter: string [out]</param>
        /// <param name="TaxCount">result-Parameter: int [out]</param>
        public virtual void GetSpecifiedAdvancePayment(int index, ref string PaidAmount, ref int TaxCount, ref string ReceivedDate, ref string ReceivedDateFormat, ref string InvoiceNumber, ref string TypeCode, ref string InvoiceDate, ref string InvoiceDateFormat)
        {
            // An exception, for example from a null InvoiceSpecifiedReferencedDocument, stops the
            // copy midway. Fields read before it stay assigned and the rest keep the caller's
            // values.
            try
            {

                // Same bounds rule as GetSpecifiedAdvancePaymentTax: an empty list or an index at
                // or past the count leaves every output unchanged.
                if (SpecifiedAdvancePaymentCount() > 0 && index < SpecifiedAdvancePaymentCount())
                {
                    // Only the amount text is returned; the CurrencyID of PaidAmount is not read.
                    PaidAmount = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].PaidAmount.wx;

                    if (PaidAmount == null)
                    {
                        PaidAmount = "";
                    }

                    // The date and its format code are returned as stored text, with no parsing or
                    // conversion here.
                    ReceivedDate = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].ReceivedDateTime;

                    if (ReceivedDate == null)
                    {
                        ReceivedDate = "";
                    }

                    ReceivedDateFormat = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].ReceivedDateTimeFormat;

                    if (ReceivedDateFormat == null)
                    {
                        ReceivedDateFormat = "";
                    }

                    // The invoice-reference fields are read even when AddSpecifiedAdvancePayment
                    // left them blank. An advance payment without an invoice reference therefore
                    // yields empty strings here.
                    InvoiceNumber = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].InvoiceSpecifiedReferencedDocument.IssuerAssignedID;

                    if (InvoiceNumber == null)
                    {
                        InvoiceNumber = "";
                    }

                    TypeCode = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].InvoiceSpecifiedReferencedDocument.TypeCode;

                    if (TypeCode == null)
                    {
                        TypeCode = "";
                    }

                    // InvoiceDate and InvoiceDateFormat come from Document_Date and
                    // Document_DateFormat of the referenced document.
                    InvoiceDate = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].InvoiceSpecifiedReferencedDocument.Document_Date;

                    if (InvoiceDate == null)
                    {
                        InvoiceDate = "";
                    }

                    InvoiceDateFormat = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].InvoiceSpecifiedReferencedDocument.Document_DateFormat;

                    if (InvoiceDateFormat == null)
                    {
                        InvoiceDateFormat = "";
                    }


                    // TaxCount is only written when the tax array exists; otherwise the caller's
                    // value is kept, so callers should pass 0. The value is the upper bound for
                    // TaxIndex in GetSpecifiedAdvancePaymentTax.
                    if (ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax != null)
                    {
                        TaxCount = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax.Length;
                    }
                }

            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Appends one advance payment with at most one tax entry. Nothing is added when PaidAmount
        /// is null or empty. When omitted, the arguments default to ReceivedDateFormat "102",
        /// TAXTypeCode "VAT" and TAXCategoryCode "S".
        /// </summary>
        public virtual void AddSpecifiedAdvancePayment(string PaidAmount, string CalculatedTAXAmount, string ReceivedDate = "", string ReceivedDateFormat = "102", string TAXRatePercent = "", string TAXExemptionReason = "", string TAXTypeCode = "VAT", string TAXCategoryCode = "S", string InvoiceNumber = "", string TypeCode = "", string InvoiceDate = "", string InvoiceDateFormat = "")
        {
            // Exceptions are swallowed. If one occurs after the array was resized, a partly filled
            // entry stays in the list.
            try
            {
                int Item = 0;

                // Nulls become "" first, so the later != "" tests, Trim and Replace calls do not
                // meet a null. ReceivedDateFormat is skipped here and checked later, only when a
                // date is given.
                if (PaidAmount == null)
                {
                    PaidAmount = "";
                }
                if (CalculatedTAXAmount == null)
                {
                    CalculatedTAXAmount = "";
                }
                if (TAXCategoryCode == null)
                {
                    TAXCategoryCode = "";
                }
                if (TAXTypeCode == null)
                {
                    TAXTypeCode = "";
                }
                if (ReceivedDate == null)
                {
                    ReceivedDate = "";
                }
                if (TAXExemptionReason == null)
                {
                    TAXExemptionReason = "";
                }
                if (TAXRatePercent == null)
                {
                    TAXRatePercent = "";
                }
                if (InvoiceNumber == null)
                {
                    InvoiceNumber = "";
                }
                if (TypeCode == null)
                {
                    TypeCode = "";
                }
                if (InvoiceDate == null)
                {
                    InvoiceDate = "";
                }
                if (InvoiceDateFormat == null)
                {
                    InvoiceDateFormat = "";
                }

                // An empty PaidAmount is the only input that cancels the whole add; every other
                // empty argument just leaves its field blank.
                if (PaidAmount != "")
                {
                    // Decimal commas are turned into points before NormalizeAmount, which gets 2
                    // as its second argument. For example, "150,5" becomes "150.5" before that
                    // call.
                    PaidAmount = PaidAmount.Replace(",", ".");
                    NormalizeAmount(ref PaidAmount, 2, false);

                    if (CalculatedTAXAmount != "")
                    {
                        CalculatedTAXAmount = CalculatedTAXAmount.Replace(",", ".");
                        NormalizeAmount(ref CalculatedTAXAmount, 2, false);
                    }

                    // A null array becomes a one-element array, and the new entry sits at index 0.
                    if (ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment == null)
                    {
                        Array.Resize(ref ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment, 1);

                        Item = 0;
                    }
                    else
                    {
                        // Otherwise the array grows by one and the new entry takes the old length
                        // as its index. For example, with 3 existing entries the new one is at
                        // index 3.
                        int iTmp = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment.Length;
                        Array.Resize(ref ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment, iTmp + 1);

                        Item = iTmp;
                    }

                    // The new entry gets exactly one tax slot, index 0, which the tax block
                    // further down fills.
                    Array.Resize(ref ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax, 1);

                    // Every tax field, including the amounts and their currency IDs, is set to "",
                    // so the getters find no null in a freshly added entry.
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].AllowanceChargeBasisAmount.wx = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].AllowanceChargeBasisAmount.CurrencyID = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].ApplicablePercent = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].BasisAmount.wx = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].BasisAmount.CurrencyID = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].CalculatedAmount.wx = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].CalculatedAmount.CurrencyID = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].CategoryCode = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].DueDateTypeCode = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].ExemptionReason = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].LineTotalBasisAmount.wx = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].LineTotalBasisAmount.CurrencyID = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].RateApplicablePercent = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].TaxPointDate = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].TaxPointDateFormat = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].TypeCode = "";

                    // The payment and invoice-reference fields are blanked the same way.
                    // PaidAmount is the only value written on every add, and its currency ID is
                    // left empty.
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].ReceivedDateTime = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].ReceivedDateTimeFormat = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].PaidAmount.wx = PaidAmount;
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].PaidAmount.CurrencyID = "";

                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.IssuerAssignedID = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.TypeCode = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.Document_Date = "";
                    ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.Document_DateFormat = "";

                    // The received date is stored only when one is given. Without a date, the
                    // format stays empty even if one was passed.
                    if (ReceivedDate != "")
                    {
                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].ReceivedDateTime = ReceivedDate;

                        if (ReceivedDateFormat == null)
                        {
                            ReceivedDateFormat = "102";
                        }

                        // A null or blank format falls back to "102". A format with surrounding
                        // spaces but other content is stored untrimmed.
                        if (ReceivedDateFormat.Trim() == "")
                        {
                            ReceivedDateFormat = "102";
                        }

                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].ReceivedDateTimeFormat = ReceivedDateFormat;
                    }

                    // The profile is set to extended on every add that gets this far, whatever the
                    // other arguments are.
                    ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;

                    // The invoice reference hangs on InvoiceNumber. TypeCode, InvoiceDate and
                    // InvoiceDateFormat are ignored when it is empty.
                    if (InvoiceNumber != "")
                    {
                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.IssuerAssignedID = InvoiceNumber;

                        if (TypeCode != "")
                        {
                            ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.TypeCode = TypeCode;
                        }

                        if (InvoiceDate != "")
                        {
                            if (InvoiceDateFormat == null)
                            {
                                InvoiceDateFormat = "";
                            }

                            // A blank invoice date format falls back to "102", the same as the
                            // received date. The date itself is only stored together with a
                            // format.
                            if (InvoiceDateFormat.Trim() == "")
                            {
                                InvoiceDateFormat = "102";
                            }

                            ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.Document_Date = InvoiceDate;
                            ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].InvoiceSpecifiedReferencedDocument.Document_DateFormat = InvoiceDateFormat;
                        }
                    }

                    // Without a CalculatedTAXAmount the tax slot keeps its blank values.
                    // TAXTypeCode, TAXCategoryCode, TAXExemptionReason and TAXRatePercent are then
                    // all dropped.
                    if (CalculatedTAXAmount != "")
                    {
                        // The currency ID is cleared again here, so the tax amount carries no
                        // currency, as with PaidAmount.
                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].CalculatedAmount.wx = CalculatedTAXAmount;
                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].CalculatedAmount.CurrencyID = "";

                        // Type and category codes are stored as given, after the null-to-"" step,
                        // with no trimming.
                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].TypeCode = TAXTypeCode;
                        ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].CategoryCode = TAXCategoryCode;

                        // Only a non-blank exemption reason is stored, trimmed of surrounding
                        // whitespace.
                        if (TAXExemptionReason.Trim() != "")
                        {
                            ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].ExemptionReason = TAXExemptionReason.Trim();
                        }

                        if (TAXExemptionReason.Trim() != "")
                        {
                            ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].ExemptionReason = TAXExemptionReason.Trim();
                        }

                        // The rate goes through the same comma replacement and NormalizeAmount
                        // call as the amounts. For example, "19,5" becomes "19.5" before that
                        // call. The untrimmed text is what gets normalized and stored.
                        if (TAXRatePercent.Trim() != "")
                        {
                            TAXRatePercent = TAXRatePercent.Replace(",", ".");
                            NormalizeAmount(ref TAXRatePercent, 2, false);
                            ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Item].IncludedTradeTax[0].RateApplicablePercent = TAXRatePercent;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// returns the number of TradeAllowance-/TradeCharges
        /// </summary>
        public int TradeAllowanceCharges
        {
            // Returns 0 for a null or empty array and on any exception. Valid indices for
            // get_TradeAllowanceChargeItem run from 0 to this value minus one.
            get
            {
                int iRetValue = 0;

                try
                {
                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge != null && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length > 0)
                    {
                        iRetValue = ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length;
                    }
                }
                catch (Exception e)
                {
                }

                return iRetValue;
            }

        }

        /// <summary>
        /// returns one of the available TradeAllowance-/TradeCharges
        /// </summary>
        /// <param name="Item">index of TradeAllowance-/TradeCharges</param>
        /// <param name="ChargeIndicator">result-Parameter: bool [out]</param>
        /// <param name="CalculationPercent">result-Parameter: string [out]</param>
        /// <param name="BasisAmount">result-Parameter: string [out]</param>
        /// <param name="BasisQuantity">result-Parameter: string [out]</param>
        /// <param name="BasisQuantityUnitCode">result-Parameter: string [out]</param>
        /// <param name="ActualAmount">result-Parameter: string [out]</param>
        /// <param name="Reason">result-Parameter: string [out]</param>
        /// <param name="ReasonCode">result-Parameter: string [out]</param>
        /// <param name="SequenceNumeric">result-Parameter: string [out]</param>
        /// <param name="Currency">result-Parameter: string [out]</param>
        /// <param name="TaxCount">result-Parameter: int [out]</param>
        public virtual void GetTradeAllowanceCharge(int Item, ref bool ChargeIndicator, ref string CalculationPercent, ref string BasisAmount, ref string BasisQuantity, ref string BasisQuantityUnitCode, ref string ActualAmount, ref string Reason, ref string ReasonCode, ref string SequenceNumeric, ref string Currency, ref int TaxCount)
        {
            // The outer catch swallows everything. The inner one further down only guards the tax
            // count.
            try
            {
                // Negative items are ignored. Indices past the end are not filtered here; the
                // values are then read from the fresh default object that
                // get_TradeAllowanceChargeItem returns.
                if (Item > -1)
                {
                    iXML.TradeAllowanceCharge _TradeAllowanceCharges = this.get_TradeAllowanceChargeItem(Item);

                    // These fields are copied as stored. get_TradeAllowanceChargeItem has already
                    // turned null Reason, ReasonCode, SequenceNumeric and CalculationPercent into
                    // "", but the BasisQuantity values are not cleaned.
                    ChargeIndicator = _TradeAllowanceCharges.ChargeIndicator;
                    CalculationPercent = _TradeAllowanceCharges.CalculationPercent;
                    SequenceNumeric = _TradeAllowanceCharges.SequenceNumeric;
                    BasisQuantity = _TradeAllowanceCharges.BasisQuantity.BasisQuantity;
                    BasisQuantityUnitCode = _TradeAllowanceCharges.BasisQuantity.UnitCode;
                    Reason = _TradeAllowanceCharges.Reason;
                    ReasonCode = _TradeAllowanceCharges.ReasonCode;

                    // Currency is an in/out value. A non-empty value passed by the caller is kept;
                    // otherwise the ActualAmount currency is used, and failing that the
                    // BasisAmount currency. For example, a caller's "" with an ActualAmount
                    // currency of "EUR" gives "EUR", while a caller's "USD" stays "USD".
                    if (Currency == null)
                    {
                        Currency = "";
                    }

                    // ActualAmount is only overwritten when stored text exists. After the cleanup
                    // in get_TradeAllowanceChargeItem, a valid index always has at least "".
                    if (_TradeAllowanceCharges.ActualAmount.wx != null)
                    {
                        ActualAmount = _TradeAllowanceCharges.ActualAmount.wx;
                    }
                    if (Currency == "")
                    {
                        Currency = _TradeAllowanceCharges.ActualAmount.CurrencyID;
                    }
                    // A null CurrencyID is turned back into "", so the BasisAmount fallback test
                    // below still works.
                    if (Currency == null)
                    {
                        Currency = "";
                    }

                    // BasisAmount follows the same rule as ActualAmount and is the second source
                    // for the currency.
                    if (_TradeAllowanceCharges.BasisAmount.wx != null)
                    {
                        BasisAmount = _TradeAllowanceCharges.BasisAmount.wx;
                    }
                    if (Currency == "")
                    {
                        Currency = _TradeAllowanceCharges.BasisAmount.CurrencyID;
                    }
                    if (Currency == null)
                    {
                        Currency = "";
                    }

                    // A null CategoryTradeTax makes Length throw, and the catch reports that as 0
                    // taxes. This count is the bound for TaxItem in GetTradeAllowanceChargeTax.
                    try
                    {
                        TaxCount = _TradeAllowanceCharges.CategoryTradeTax.Length;
                    }
                    catch (Exception e)
                    {
                        TaxCount = 0;
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        ///  returns Taxes of one of the available TradeAllowance-/TradeCharges
        /// </summary>
        /// <param name="Item">index of TradeAllowance-/TradeCharges</param>
        /// <param name="TaxItem">index of Taxes for a TradeAllowance-/TradeCharges</param>
        /// <param name="TaxRate">result-Parameter: string [out]</param>
        /// <param name="CategoryCode">result-Parameter: string [out]</param>
        /// <param name="TypeCode">result-Parameter: string [out]</param>
        /// <param name="CalculatedAmount">result-Parameter: string [out]</param>
        public virtual void GetTradeAllowanceChargeTax(int Item, int TaxItem, ref string TaxRate, ref string CategoryCode, ref string TypeCode, ref string TaxReason, ref string CalculatedAmount)
        {
            try
            {
                // Both indices must be non-negative. The non-short-circuit & evaluates both
                // comparisons, which has no side effects here.
                if (Item > -1 & TaxItem > -1)
                {
                    iXML.TradeAllowanceCharge _TradeAllowanceCharges = this.get_TradeAllowanceChargeItem(Item);

                    // The inner try makes a null CategoryTradeTax a silent no-op. A TaxItem at or
                    // past the count also does nothing, and all outputs stay as passed in.
                    try
                    {
                        if (_TradeAllowanceCharges.CategoryTradeTax.Length > TaxItem)
                        {
                            // Unlike the other getters, these values are returned without
                            // null-to-empty conversion, so callers may receive null.
                            TaxRate = _TradeAllowanceCharges.CategoryTradeTax[TaxItem].RateApplicablePercent;

                            CategoryCode = _TradeAllowanceCharges.CategoryTradeTax[TaxItem].CategoryCode;

                            TypeCode = _TradeAllowanceCharges.CategoryTradeTax[TaxItem].TypeCode;

                            TaxReason = _TradeAllowanceCharges.CategoryTradeTax[TaxItem].Reason;

                            CalculatedAmount = _TradeAllowanceCharges.CategoryTradeTax[TaxItem].CalculatedAmount;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// returns one of the available TradeAllowance-/TradeCharges
        /// </summary>
        /// <param name="Item">index of TradeAllowance-/TradeCharges</param>
        public iXML.TradeAllowanceCharge get_TradeAllowanceChargeItem(int Item)
        {
            // This default object is returned when Item is out of range or the array is missing,
            // so callers get an object rather than null.
            iXML.TradeAllowanceCharge _TradeAllowanceChargeData = new iXML.TradeAllowanceCharge();

            try
            {
                // With Item not negative, Length > Item already implies Length > 0. All bounds are
                // checked before any element is touched.
                if (Item > -1 && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge != null && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length > 0 && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length > Item)
                {
                    // The stored entry itself is normalized in place, so nulls become "" in the
                    // array and later reads see the cleaned values too.
                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].ReasonCode == null)
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].ReasonCode = "";
                    }

                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].SequenceNumeric == null)
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].SequenceNumeric = "";
                    }

                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].Reason == null)
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].Reason = "";
                    }

                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].ActualAmount.wx == null)
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].ActualAmount.wx = "";
                    }

                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].BasisAmount.wx == null)
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].BasisAmount.wx = "";
                    }

                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].CalculationPercent == null)
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].CalculationPercent = "";
                    }

                    // A ReasonCode of "0", ignoring surrounding spaces, is treated as no code and
                    // cleared.
                    if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].ReasonCode.Trim() == "0")
                    {
                        ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item].ReasonCode = "";
                    }

                    // The cleaned stored entry is what the caller receives.
                    _TradeAllowanceChargeData = ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item];
                }
            }
            catch (Exception e)
            {
            }
            // If an exception interrupts the cleanup, the default object is returned while part of
            // the stored entry may already be cleaned.
            return _TradeAllowanceChargeData;
        }

        /// <summary>
        /// sets one of the available TradeAllowance-/TradeCharges
        /// </summary>
        /// <param name="Item">index of TradeAllowanceCharges-item</param>
        public void set_TradeAllowanceChargeItem(int Item, iXML.TradeAllowanceCharge value)
        {
            try
            {
                // Only replaces an existing slot. A null array or an index outside 0 to Length
                // minus one is ignored, so this method cannot append.
                if (Item > -1 && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge != null && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length > 0 && ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length > Item)
                {
                    // The whole entry is overwritten, including its CategoryTradeTax array.
                    ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Item] = value;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// returns the number of TradeTax
        /// </summary>
        public int TradeTaxes
        {
            // Counts the TradeTAX entries at settlement level. A null or empty array or any
            // exception yields 0.
            get
            {
                int iRetValue = 0;

                try
                {
                    if (ZUGFeRDData.TradeSettlement.TradeTAX != null && ZUGFeRDData.TradeSettlement.TradeTAX.Length > 0)
                    {
                        iRetValue = ZUGFeRDData.TradeSettlement.TradeTAX.Length;
                    }
                }
                catch (Exception e)
                {
                }

                return iRetValue;
            }
        }
    }

}
