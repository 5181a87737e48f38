/*
 * Reads and writes parts of the invoice model held in ZUGFeRDData: line-item tax, document-level
 * tax entries, delivery dates, seller address fields and the contract reference. It also exports
 * the invoice as a comma-separated file with one row per trade item. SaveAsXeroCSV first sizes a
 * string array to the item count. It then uses AddToArray to append each invoice-level field to
 * every row, adds the item-specific columns row by row, and finally appends the tracking and
 * currency columns before writing a fixed header and the rows. Nearly every member wraps its work
 * in a try/catch that records and at once clears the VB project error, so failures show up as
 * empty strings, default values or a false result rather than exceptions. Each public operation
 * also has explicit iXML and _XML implementations that forward to it.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

namespace AlviNia
{

    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Fills the five ref strings from the tax block of trade item ItemNo, as returned by
        /// get_TradeItemTax. Values are copied only when ApplicablePercent is non-null or
        /// RateApplicablePercent has non-space text; otherwise the caller's passed-in values stay
        /// as they were. Any ref argument that is still null at the end becomes "", so callers
        /// never get null back.
        /// </summary>
        public virtual void TradeItemTaxValues(int ItemNo, ref string ApplicablePercent, ref string CalculatedAmount, ref string TypeCode, ref string CategoryCode, ref string Reason)
        {
            try
            {
                iXML.Trade_Tax tradeItemTax = get_TradeItemTax(ItemNo);
                // The gate treats the two percent fields differently: a non-null ApplicablePercent
                // passes even when blank, while RateApplicablePercent passes only with non-space
                // text.
                if (tradeItemTax.ApplicablePercent != null || (tradeItemTax.RateApplicablePercent != null && Operators.CompareString(tradeItemTax.RateApplicablePercent.Trim(), "", false) != 0))
                {
                    ApplicablePercent = tradeItemTax.ApplicablePercent;
                    // ApplicablePercent is preferred, and a blank one falls back to
                    // RateApplicablePercent. For example, ApplicablePercent "" with
                    // RateApplicablePercent "19" yields "19".
                    if (ApplicablePercent == null || Operators.CompareString(ApplicablePercent.Trim(), "", false) == 0)
                    {
                        if (tradeItemTax.RateApplicablePercent != null && Operators.CompareString(tradeItemTax.RateApplicablePercent.Trim(), "", false) != 0)
                        {
                            ApplicablePercent = tradeItemTax.RateApplicablePercent;
                        }
                    }
                    // The other four fields are copied as stored, nulls included; the checks after
                    // the try replace those nulls.
                    CalculatedAmount = tradeItemTax.CalculatedAmount;
                    CategoryCode = tradeItemTax.CategoryCode;
                    Reason = tradeItemTax.Reason;
                    TypeCode = tradeItemTax.TypeCode;
                }
            }
            catch (Exception ex)
            {
                // SetProjectError followed at once by ClearProjectError records the exception in
                // the VB Err object and clears it again. The failure is swallowed, and the method
                // goes on with whatever was assigned before the throw.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // These checks run outside the try, so they also cover a throw partway through the
            // copying.
            if (ApplicablePercent == null)
            {
                ApplicablePercent = "";
            }
            if (CalculatedAmount == null)
            {
                CalculatedAmount = "";
            }
            if (TypeCode == null)
            {
                TypeCode = "";
            }
            if (CategoryCode == null)
            {
                CategoryCode = "";
            }
            if (Reason == null)
            {
                Reason = "";
            }
        }

        /// <summary>
        /// The explicit iXML and _XML implementations forward to the public virtual method, so a
        /// subclass override is used by interface callers as well.
        /// </summary>
        void iXML.TradeItemTaxValues(int ItemNo, ref string ApplicablePercent, ref string CalculatedAmount, ref string TypeCode, ref string CategoryCode, ref string Reason)
        {
            TradeItemTaxValues(ItemNo, ref ApplicablePercent, ref CalculatedAmount, ref TypeCode, ref CategoryCode, ref Reason);
        }

        void _XML.TradeItemTaxValues(int ItemNo, ref string ApplicablePercent, ref string CalculatedAmount, ref string TypeCode, ref string CategoryCode, ref string Reason)
        {
            TradeItemTaxValues(ItemNo, ref ApplicablePercent, ref CalculatedAmount, ref TypeCode, ref CategoryCode, ref Reason);
        }

        /// <summary>
        /// Returns the tax block of TradeItems[ItemNo], or the default iXML.Trade_Tax when there
        /// are no items or ItemNo is past the end. A negative ItemNo passes the length checks but
        /// makes the indexer throw, and the catch then also yields the default.
        /// </summary>
        public iXML.Trade_Tax get_TradeItemTax(int ItemNo)
        {
            iXML.Trade_Tax empty;
            empty = default;
            try
            {
                if (ZUGFeRDData.TradeItems != null && ZUGFeRDData.TradeItems.Length > 0 && ZUGFeRDData.TradeItems.Length > ItemNo)
                {
                    empty = ZUGFeRDData.TradeItems[ItemNo].TradeSettlement.TradeTax;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return empty;
        }

        /// <summary>
        /// Reads one entry of the document-level TradeTAX array, accepting only 0 &lt;= Item &lt;
        /// Length. Outside that range, or with a null or empty array, the default iXML.TradeTax is
        /// returned. For a three-entry array, Item 2 is read and Item 3 gives the default.
        /// </summary>
        public iXML.TradeTax get_TradeTaxItem(int Item)
        {
            iXML.TradeTax empty;
            empty = default;
            try
            {
                if (Item > -1 && ZUGFeRDData.TradeSettlement.TradeTAX != null && ZUGFeRDData.TradeSettlement.TradeTAX.Length > 0 && ZUGFeRDData.TradeSettlement.TradeTAX.Length > Item)
                {
                    empty = ZUGFeRDData.TradeSettlement.TradeTAX[Item];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return empty;
        }

        /// <summary>
        /// Replaces an existing TradeTAX entry under the same index rule as get_TradeTaxItem. It
        /// never grows the array: an out-of-range Item, or a null or empty array, leaves the data
        /// unchanged without any error.
        /// </summary>
        public void set_TradeTaxItem(int Item, iXML.TradeTax value)
        {
            try
            {
                if (Item > -1 && ZUGFeRDData.TradeSettlement.TradeTAX != null && ZUGFeRDData.TradeSettlement.TradeTAX.Length > 0 && ZUGFeRDData.TradeSettlement.TradeTAX.Length > Item)
                {
                    ZUGFeRDData.TradeSettlement.TradeTAX[Item] = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Converts the Payment_Means enum to the decimal text of its numeric value and hands
        /// everything to the string-coded AddPaymentMeans overload. Any exception from that
        /// overload is swallowed, so the caller cannot tell whether an entry was added.
        /// </summary>
        public virtual void AddPaymentMeans(iXML.Payment_Means Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName = "", string FinancialAccount_ProprietaryID = "", string BICID = "", string GermanBankleitzahlID = "", string BankName = "", bool isDirectDebit = false, string DirectDebitID = "", string DirectDebitAgencyID = "")
        {
            try
            {
                AddPaymentMeans(Conversions.ToString((int)Payment_Type), Comment, FinancialAccount_IBANID, AccountName, FinancialAccount_ProprietaryID, BICID, GermanBankleitzahlID, BankName, isDirectDebit, DirectDebitID, DirectDebitAgencyID);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.AddPaymentMeans(iXML.Payment_Means Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName, string FinancialAccount_ProprietaryID, string BICID, string GermanBankleitzahlID, string BankName, bool isDirectDebit, string DirectDebitID, string DirectDebitAgencyID)
        {
            AddPaymentMeans(Payment_Type, Comment, FinancialAccount_IBANID, AccountName, FinancialAccount_ProprietaryID, BICID, GermanBankleitzahlID, BankName, isDirectDebit, DirectDebitID, DirectDebitAgencyID);
        }

        void _XML.AddPaymentMeans(iXML.Payment_Means Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName, string FinancialAccount_ProprietaryID, string BICID, string GermanBankleitzahlID, string BankName, bool isDirectDebit, string DirectDebitID, string DirectDebitAgencyID)
        {
            AddPaymentMeans(Payment_Type, Comment, FinancialAccount_IBANID, AccountName, FinancialAccount_ProprietaryID, BICID, GermanBankleitzahlID, BankName, isDirectDebit, DirectDebitID, DirectDebitAgencyID);
        }

        /// <summary>
        /// Writes the invoice as a CSV file with one row per trade item and returns true if the
        /// file exists afterwards. It returns false without writing when the path does not end in
        /// ".csv" or ".txt" (case-sensitive), when there are no trade items, when no buyer name can
        /// be found, or when any unguarded step throws.
        /// </summary>
        public virtual bool SaveAsXeroCSV(string OutputCSV, bool DoOverwrite = false)
        {
            var result = false;
            var rows = new string[0];
            if (OutputCSV is null)
            {
                OutputCSV = "";
            }
            try
            {
                // A null path was already turned into "", so EndsWith cannot throw here; an empty
                // path fails both checks and the method returns false.
                if (OutputCSV.EndsWith(".csv") | OutputCSV.EndsWith(".txt"))
                {
                    GetMonetarySummation(iXML.SummationType.DuePayableAmount);
                    // LongLength throws if TradeItems is null, and the outer catch then makes the
                    // method return false. The row count is fixed here, and every later AddToArray
                    // call appends one field to each of these rows.
                    long itemCount = ZUGFeRDData.TradeItems.LongLength;
                    if (itemCount > 0L)
                    {
                        // Resizing gives itemCount null rows, which AddToArray treats as empty.
                        Array.Resize(ref rows, (int)itemCount);
                        // The buyer name falls back from Name to TradingBusinessName to
                        // PersonName; each fallback is tried only when the previous value is null
                        // or whitespace.
                        string contactName = ZUGFeRDData.Buyer.Name;
                        if (contactName is null)
                        {
                            contactName = "";
                        }
                        if (Operators.CompareString(contactName.Trim(), "", false) == 0)
                        {
                            contactName = ZUGFeRDData.Buyer.TradingBusinessName;
                        }
                        if (contactName is null)
                        {
                            contactName = "";
                        }
                        if (Operators.CompareString(contactName.Trim(), "", false) == 0)
                        {
                            contactName = ZUGFeRDData.Buyer.PersonName;
                        }
                        if (contactName is null)
                        {
                            contactName = "";
                        }
                        // With no usable buyer name nothing is written and result stays false,
                        // because the name fills the required first column.
                        if (Operators.CompareString(contactName.Trim(), "", false) != 0)
                        {
                            // The rows are still blank here, so AddToArray writes this first field
                            // with no leading separator, and every row starts with the contact
                            // name.
                            AddToArray(ref rows, contactName);
                            // The email comes from Buyer.email only if it contains '@'. Otherwise
                            // the URIID of the buyer's universal communication is tried under the
                            // same '@' test, and if neither passes the field is left empty.
                            string email = ZUGFeRDData.Buyer.email;
                            if (email is null)
                            {
                                email = "";
                            }
                            if (!email.Contains("@"))
                            {
                                email = "";
                            }
                            if (Operators.CompareString(email.Trim(), "", false) == 0)
                            {
                                email = ZUGFeRDData.Buyer.URIUniversalCommunication.URIID;
                            }
                            if (email is null)
                            {
                                email = "";
                            }
                            if (!email.Contains("@"))
                            {
                                email = "";
                            }
                            AddToArray(ref rows, email);
                            // Address lines, city, region, postal code and country are written as
                            // stored, with null mapped to empty. A value containing a comma is
                            // quoted by AddToArray.
                            string addressLine1 = ZUGFeRDData.Buyer.AddressLine1;
                            if (addressLine1 is null)
                            {
                                addressLine1 = "";
                            }
                            AddToArray(ref rows, addressLine1);
                            string addressLine2 = ZUGFeRDData.Buyer.AddressLine2;
                            if (addressLine2 is null)
                            {
                                addressLine2 = "";
                            }
                            AddToArray(ref rows, addressLine2);
                            string addressLine3 = ZUGFeRDData.Buyer.AddressLine3;
                            if (addressLine3 is null)
                            {
                                addressLine3 = "";
                            }
                            AddToArray(ref rows, addressLine3);
                            // Empty placeholder for the POAddressLine4 column. AddToArray turns it
                            // into a single separator, so the columns after it stay in place.
                            AddToArray(ref rows, "");
                            string city = ZUGFeRDData.Buyer.City;
                            if (city is null)
                            {
                                city = "";
                            }
                            AddToArray(ref rows, city);
                            string region = ZUGFeRDData.Buyer.CountrySubDivisionName;
                            if (region is null)
                            {
                                region = "";
                            }
                            AddToArray(ref rows, region);
                            string postalCode = ZUGFeRDData.Buyer.PostCode;
                            if (postalCode is null)
                            {
                                postalCode = "";
                            }
                            AddToArray(ref rows, postalCode);
                            string country = ZUGFeRDData.Buyer.Country;
                            if (country is null)
                            {
                                country = "";
                            }
                            AddToArray(ref rows, country);
                            string invoiceNumber = ZUGFeRDData.HeaderExchangedDocument.Document_ID;
                            if (invoiceNumber is null)
                            {
                                invoiceNumber = "";
                            }
                            AddToArray(ref rows, invoiceNumber);
                            // Reference prefers the buyer order's IssuerAssignedID and falls back
                            // to BuyerReference only when that ID is exactly "". A whitespace-only
                            // ID is kept, and AddToArray later writes it as an empty field.
                            string reference = ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID;
                            if (reference is null)
                            {
                                reference = "";
                            }
                            if (Operators.CompareString(reference, "", false) == 0)
                            {
                                reference = BuyerReference;
                            }
                            if (reference is null)
                            {
                                reference = "";
                            }
                            AddToArray(ref rows, reference);
                            string invoiceDate = ZUGFeRDData.HeaderExchangedDocument.Document_Date;
                            if (invoiceDate is null)
                            {
                                invoiceDate = "";
                            }
                            // ZUGFeRDData2XeroDate yields "" for a date it cannot convert, which
                            // AddToArray writes as an empty column.
                            AddToArray(ref rows, ZUGFeRDData2XeroDate(invoiceDate));
                            try
                            {
                                // Only the first payment term's due date is used. Indexing [0]
                                // throws when TradePaymentTerms is null or empty. The catch then
                                // passes a lone ",", which AddToArray appends as one empty field,
                                // the same result as an empty date.
                                string dueDate = ZUGFeRDData.TradeSettlement.TradePaymentTerms[0].DueDate.Document_Date;
                                if (dueDate is null)
                                {
                                    dueDate = "";
                                }
                                AddToArray(ref rows, ZUGFeRDData2XeroDate(dueDate));
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                AddToArray(ref rows, ",");
                                ProjectData.ClearProjectError();
                            }

                            // The grand total from GetMonetarySummation goes unchanged into the
                            // Total column; a value with a comma is quoted by AddToArray.
                            string total = GetMonetarySummation(iXML.SummationType.GrandTotalAmount);
                            if (total is null)
                            {
                                total = "";
                            }
                            AddToArray(ref rows, total);
                            // Per-item columns are appended directly to rows[itemIndex] rather
                            // than through AddToArray, so each row gets only its own item's
                            // values, each prefixed with ','.
                            long lastItem = itemCount - 1L;
                            long itemIndex = 0L;
                            while (itemIndex <= lastItem)
                            {
                                // Item code fallback order is SellerAssignedID, GlobalID.GlobalID,
                                // Name.Value, then BuyerAssignedID; the first non-blank value
                                // wins. A value with a comma is wrapped in double quotes so it
                                // stays one CSV field.
                                string itemCode = ZUGFeRDData.TradeItems[(int)itemIndex].TradeProduct.SellerAssignedID;
                                if (itemCode is null)
                                {
                                    itemCode = "";
                                }
                                if (Operators.CompareString(itemCode.Trim(), "", false) == 0)
                                {
                                    itemCode = ZUGFeRDData.TradeItems[(int)itemIndex].TradeProduct.GlobalID.GlobalID;
                                }
                                if (itemCode is null)
                                {
                                    itemCode = "";
                                }
                                if (Operators.CompareString(itemCode.Trim(), "", false) == 0)
                                {
                                    itemCode = ZUGFeRDData.TradeItems[(int)itemIndex].TradeProduct.Name.Value;
                                }
                                if (itemCode is null)
                                {
                                    itemCode = "";
                                }
                                if (Operators.CompareString(itemCode.Trim(), "", false) == 0)
                                {
                                    itemCode = ZUGFeRDData.TradeItems[(int)itemIndex].TradeProduct.BuyerAssignedID;
                                }
                                if (itemCode is null)
                                {
                                    itemCode = "";
                                }
                                if (itemCode.Contains(","))
                                {
                                    itemCode = "\"" + itemCode + "\"";
                                }
                                // Inside checked, the (int)itemIndex casts and any integer
                                // arithmetic throw OverflowException instead of wrapping, and the
                                // outer catch then ends the whole export with false.
                                checked
                                {
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + itemCode;
                                    // A description containing a comma is quoted the same way as
                                    // the item code.
                                    string description = ZUGFeRDData.TradeItems[(int)itemIndex].TradeProduct.Description.Value;
                                    if (description is null)
                                    {
                                        description = "";
                                    }
                                    if (description.Contains(","))
                                    {
                                        description = "\"" + description + "\"";
                                    }
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + description;
                                    string quantity = ZUGFeRDData.TradeItems[(int)itemIndex].TradeDelivery.BilledQuantity.BasisQuantity;
                                    bool ok = false;
                                    // quantityValue is used only for the derived tax amount below. The
                                    // Quantity column gets the raw text.
                                    double quantityValue = PlainHelper.Str2Double(quantity, ref ok);
                                    if (quantity is null)
                                    {
                                        quantity = "";
                                    }
                                    // Unlike the unit amount, the quantity keeps any decimal comma
                                    // and is not quoted.
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + quantity;
                                    // The unit amount starts as the text of the net price's
                                    // ChargeAmount.wx; blank text leaves unitAmountValue at 0.
                                    string unitAmount = ZUGFeRDData.TradeItems[(int)itemIndex].TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx;
                                    double unitAmountValue = 0.0;
                                    if (unitAmount is null)
                                    {
                                        unitAmount = "";
                                    }
                                    if (Operators.CompareString(unitAmount.Trim(), "", false) != 0)
                                    {
                                        ok = false;
                                        unitAmountValue = PlainHelper.Str2Double(unitAmount, ref ok);
                                    }
                                    // The net price may apply to a basis quantity other than one,
                                    // so that quantity is parsed here to bring the price down to a
                                    // single unit.
                                    string basisQuantity = ZUGFeRDData.TradeItems[(int)itemIndex].TradeAgreement.NetPriceProductTradePrice.BasisQuantity.BasisQuantity;
                                    double basisQuantityValue = 0.0;
                                    if (basisQuantity is null)
                                    {
                                        basisQuantity = "";
                                    }
                                    if (Operators.CompareString(basisQuantity.Trim(), "", false) != 0)
                                    {
                                        ok = false;
                                        basisQuantityValue = PlainHelper.Str2Double(basisQuantity, ref ok);
                                    }
                                    // Division happens only when both values are non-zero, which
                                    // also rules out dividing by zero. For example, ChargeAmount
                                    // 10 for BasisQuantity 5 gives 2, re-formatted by Double2Str
                                    // with 4. When either value is zero, the original text is
                                    // kept.
                                    if (!(unitAmountValue == 0.0) & !(basisQuantityValue == 0.0))
                                    {
                                        unitAmountValue /= basisQuantityValue;
                                        unitAmount = PlainHelper.Double2Str(unitAmountValue, 4);
                                    }
                                    // Commas become dots, so a decimal comma as in "12,50" is
                                    // written as "12.50" and does not split the column.
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + unitAmount.Replace(",", ".");
                                    // Discount and AccountCode are fixed values written to every
                                    // row.
                                    string discount = "0";
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + discount.Replace(",", ".");
                                    string accountCode = "200";
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + accountCode.Replace(",", ".");
                                    // Tax rate and amount come from the item's TradeTax. Null,
                                    // blank or unreadable values become "0", so the checks below
                                    // always receive text.
                                    string taxRate = "";
                                    string taxAmount = "";
                                    string categoryCode = "";
                                    try
                                    {
                                        taxRate = ZUGFeRDData.TradeItems[(int)itemIndex].TradeSettlement.TradeTax.RateApplicablePercent;
                                        if (taxRate is null)
                                        {
                                            taxRate = "0";
                                        }
                                        if (Operators.CompareString(taxRate.Trim(), "", false) == 0)
                                        {
                                            taxRate = "0";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        taxRate = "0";
                                        ProjectData.ClearProjectError();
                                    }

                                    try
                                    {
                                        taxAmount = ZUGFeRDData.TradeItems[(int)itemIndex].TradeSettlement.TradeTax.CalculatedAmount;
                                        if (taxAmount is null)
                                        {
                                            taxAmount = "0";
                                        }
                                        if (Operators.CompareString(taxAmount.Trim(), "", false) == 0)
                                        {
                                            taxAmount = "0";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        taxAmount = "0";
                                        ProjectData.ClearProjectError();
                                    }

                                    try
                                    {
                                        if (Conversions.ToDouble(taxAmount) == 0.0)
                                        {
                                            ok = false;
                                            double taxRateValue = PlainHelper.Str2Double(taxRate, ref ok);
                                            if (taxRateValue != 0.0)
                                            {
                                                taxAmount = PlainHelper.Double2Str(quantityValue * unitAmountValue / 100.0 * taxRateValue, 4);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                    }

                                    // OUTPUT is the default tax type and is kept for any category
                                    // code not listed below, including an empty one.
                                    string taxType = "OUTPUT";
                                    try
                                    {
                                        // The category lookup has its own try, so a missing tax
                                        // block yields an empty code and thus the default type.
                                        categoryCode = ZUGFeRDData.TradeItems[(int)itemIndex].TradeSettlement.TradeTax.CategoryCode;
                                        if (categoryCode is null)
                                        {
                                            categoryCode = "";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        categoryCode = "";
                                        ProjectData.ClearProjectError();
                                    }

                                    // Category codes are compared in lower case, so "S" and "s"
                                    // map alike; E, O and K share one tax type.
                                    switch (categoryCode.ToLower())
                                    {
                                        case "s":
                                            taxType = "OUTPUT";
                                            break;
                                        case "e":
                                        case "o":
                                        case "k":
                                            taxType = "EXEMPTEXPENSES";
                                            break;
                                        case "z":
                                            taxType = "ZERORATED";
                                            break;
                                        case "ae":
                                            taxType = "EC-SERVICES";
                                            break;
                                    }

                                    if (taxRate != null && !string.Equals(taxRate.Trim(), "", StringComparison.OrdinalIgnoreCase))
                                    {
                                        try
                                        {
                                            if (Conversions.ToDouble(taxRate) != 0.0)
                                            {
                                                taxType = "VAT" + taxRate.Trim();
                                                if (taxType.Contains("."))
                                                {
                                                    taxType = taxType.Split(new char[]
                                                    {
                                                        '.'
                                                    })[0];
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            ProjectData.ClearProjectError();
                                        }
                                    }

                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + taxType;
                                    rows[(int)itemIndex] = rows[(int)itemIndex] + "," + taxAmount;
                                }

                                itemIndex += 1L;
                            }

                            // With DoOverwrite, an existing file is deleted first. A failed delete
                            // is ignored and writing is still attempted.
                            if (DoOverwrite & File.Exists(OutputCSV))
                            {
                                try
                                {
                                    File.Delete(OutputCSV);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                            }

                            // Four empty fields fill the TrackingName1, TrackingOption1,
                            // TrackingName2 and TrackingOption2 columns, followed by the currency,
                            // each appended to every row through AddToArray.
                            AddToArray(ref rows, "");
                            AddToArray(ref rows, "");
                            AddToArray(ref rows, "");
                            AddToArray(ref rows, "");
                            AddToArray(ref rows, InvoiceCurrencyCode);
                            // The header has 28 columns: 15 invoice-level, 8 per-item, 4 tracking
                            // and Currency. The appends above must keep exactly this order and
                            // count.
                            string header = "*ContactName,EmailAddress,POAddressLine1,POAddressLine2,POAddressLine3,POAddressLine4,POCity,PORegion,POPostalCode,POCountry,*InvoiceNumber,Reference,*InvoiceDate,*DueDate,Total,InventoryItemCode,*Description,*Quantity,*UnitAmount,Discount,*AccountCode,*TaxType,TaxAmount,TrackingName1,TrackingOption1,TrackingName2,TrackingOption2,Currency";
                            // Rows are separated by CRLF, and no line break follows the last row.
                            string body = Strings.Join(rows, "\r\n");
                            // Passing append false makes the writer start the file from empty.
                            // Encoding.UTF8 makes the StreamWriter write a byte order mark first.
                            var streamWriter = new StreamWriter(OutputCSV, false, Encoding.UTF8);
                            try
                            {
                                streamWriter.Write(header + "\r\n" + body);
                                streamWriter.Flush();
                            }
                            finally
                            {
                                if (streamWriter != null)
                                {
                                    ((IDisposable)streamWriter).Dispose();
                                }
                            }

                            // Success is judged only by whether the file exists after the write.
                            result = File.Exists(OutputCSV);
                        }
                    }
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
        /// Converts an invoice date string to dd/MM/yyyy. The input is trimmed and passed through
        /// NormalizeDate102, whose change flag is not used afterwards. Only an eight-character
        /// result is parsed, as yyyyMMdd with the invariant culture. Any other length, or a digit
        /// string that is not a real calendar day, yields "".
        /// </summary>
        private string ZUGFeRDData2XeroDate(string zugferdDate)
        {
            if (zugferdDate is null)
            {
                zugferdDate = "";
            }
            zugferdDate = zugferdDate.Trim();
            bool changed = false;
            zugferdDate = NormalizeDate102(zugferdDate, ref changed);
            string xeroDate;
            if (zugferdDate.Length == 8)
            {
                try
                {
                    DateTime dateTime = DateTime.ParseExact(zugferdDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                    // InvariantCulture keeps '/' as the separator; under a current culture the "/"
                    // in the format would be replaced by that culture's date separator.
                    xeroDate = dateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    xeroDate = "";
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                xeroDate = "";
            }
            return xeroDate;
        }

        bool iXML.SaveAsXeroCSV(string OutputCSV, bool DoOverwrite)
        {
            return SaveAsXeroCSV(OutputCSV, DoOverwrite);
        }

        bool _XML.SaveAsXeroCSV(string OutputCSV, bool DoOverwrite)
        {
            return SaveAsXeroCSV(OutputCSV, DoOverwrite);
        }

        /// <summary>
        /// Appends one CSV field to every element of datarr, so a value added here repeats on all
        /// rows. Null or whitespace data becomes ",", which stands for an empty field. Example with
        /// rows starting null: adding "Acme" gives "Acme", then "" gives "Acme,", then "a@b" gives
        /// "Acme,,a@b", which is three fields. A null or zero-length array is left untouched.
        /// </summary>
        private void AddToArray(ref string[] datarr, string data)
        {
            try
            {
                if (data is null)
                {
                    data = "";
                }
                if (Operators.CompareString(data.Trim(), "", false) == 0)
                {
                    data = ",";
                }
                if (datarr != null && data != null && datarr.Length > 0)
                {
                    // Values containing a comma are quoted, except the lone "," marker itself,
                    // whose trimmed length is 1.
                    if (data.Contains(",") && data.Trim().Length > 1)
                    {
                        data = "\"" + data + "\"";
                    }
                    int lastRow = checked(datarr.Length - 1);
                    int row = 0;
                    while (row <= lastRow)
                    {
                        // A blank row receives the value with no separator in front. A value that
                        // already starts with ',' is appended as is, because that comma is its
                        // separator.
                        if (datarr[row] is null)
                        {
                            datarr[row] = "";
                        }
                        if (Operators.CompareString(datarr[row].Trim(), "", false) == 0)
                        {
                            datarr[row] = datarr[row] + data;
                        }
                        else if (data.Trim().StartsWith(","))
                        {
                            datarr[row] = datarr[row] + data;
                        }
                        else
                        {
                            datarr[row] = datarr[row] + "," + data;
                        }
                        row++;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Stores the document-level actual delivery date and its format code (default "102")
        /// through the ActualDeliveryDate setter. Neither value is trimmed or validated, so a null
        /// or blank date is stored as given.
        /// </summary>
        public virtual void Set_Actual_DeliveryDate(string DeliveryDate, string DeliveryDateFormat = "102")
        {
            try
            {
                iXML.DocumentDate value;
                value = default;
                value.Document_Date = DeliveryDate;
                value.Document_DateFormat = DeliveryDateFormat;
                ActualDeliveryDate = value;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.Set_Actual_DeliveryDate(string DeliveryDate, string DeliveryDateFormat)
        {
            Set_Actual_DeliveryDate(DeliveryDate, DeliveryDateFormat);
        }

        void _XML.Set_Actual_DeliveryDate(string DeliveryDate, string DeliveryDateFormat)
        {
            Set_Actual_DeliveryDate(DeliveryDate, DeliveryDateFormat);
        }

        /// <summary>
        /// Reads and writes ZUGFeRDData.SupplyChain.ActualDeliveryDate; the setter first clears the
        /// VB Err object.
        /// </summary>
        public iXML.DocumentDate ActualDeliveryDate { get { return ZUGFeRDData.SupplyChain.ActualDeliveryDate; } set
        {
            Information.Err().Clear();
            ZUGFeRDData.SupplyChain.ActualDeliveryDate = value;
        } }

        /// <summary>
        /// Sets the actual delivery date of the item at Position through
        /// set_ActualDeliveryDateItem. A negative Position or a blank date makes it do nothing, and
        /// a null or blank format becomes "102". Unlike Set_Actual_DeliveryDate, both strings are
        /// trimmed before they are stored.
        /// </summary>
        public virtual void setActualDeliveryDateItem(int Position, string DeliveryDateTimeString, string DeliveryDateFormat = "102")
        {
            try
            {
                if (Position > -1)
                {
                    if (DeliveryDateTimeString is null)
                    {
                        DeliveryDateTimeString = "";
                    }
                    if (Operators.CompareString(DeliveryDateTimeString.Trim(), "", false) != 0)
                    {
                        if (DeliveryDateFormat is null)
                        {
                            DeliveryDateFormat = "";
                        }
                        if (Operators.CompareString(DeliveryDateFormat.Trim(), "", false) == 0)
                        {
                            DeliveryDateFormat = "102";
                        }
                        iXML.DocumentDate Value;
                        Value = default;
                        Value.Document_Date = DeliveryDateTimeString.Trim();
                        Value.Document_DateFormat = DeliveryDateFormat.Trim();
                        set_ActualDeliveryDateItem(Position, Value);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.setActualDeliveryDateItem(int Position, string DeliveryDateTimeString, string DeliveryDateFormat)
        {
            setActualDeliveryDateItem(Position, DeliveryDateTimeString, DeliveryDateFormat);
        }

        void _XML.setActualDeliveryDateItem(int Position, string DeliveryDateTimeString, string DeliveryDateFormat)
        {
            setActualDeliveryDateItem(Position, DeliveryDateTimeString, DeliveryDateFormat);
        }

        /// <summary>
        /// The seller address getters clear the VB Err object before reading; the setters write
        /// straight to ZUGFeRDData.Seller without doing so.
        /// </summary>
        public string SellerPostCode { get
        {
            Information.Err().Clear();
            return ZUGFeRDData.Seller.PostCode;
        } set { ZUGFeRDData.Seller.PostCode = value; } }

        public string SellerAddressLine2 { get
        {
            Information.Err().Clear();
            return ZUGFeRDData.Seller.AddressLine2;
        } set { ZUGFeRDData.Seller.AddressLine2 = value; } }

        public string SellerAddressLine3 { get
        {
            Information.Err().Clear();
            return ZUGFeRDData.Seller.AddressLine3;
        } set { ZUGFeRDData.Seller.AddressLine3 = value; } }

        public string SellerCity { get
        {
            Information.Err().Clear();
            return ZUGFeRDData.Seller.City;
        } set { ZUGFeRDData.Seller.City = value; } }

        /// <summary>
        /// Returns the contract reference's ID, date and date format through ref strings. All three
        /// are reset to "" first, so whatever the caller passed in is discarded. The Optional and
        /// DefaultParameterValue attributes let callers omit the two date arguments.
        /// </summary>
        public virtual void GetContractReferencedDocument(ref string IssuerAssignedID, [Optional] [DefaultParameterValue("")] ref string DocumentDate, [Optional] [DefaultParameterValue("")] ref string DocumentDateFormat)
        {
            IssuerAssignedID = "";
            DocumentDate = "";
            DocumentDateFormat = "";
            try
            {
                if (ZUGFeRDData.TradeSettlement.ContractReferencedDocument.IssuerAssignedID != null)
                {
                    IssuerAssignedID = ZUGFeRDData.TradeSettlement.ContractReferencedDocument.IssuerAssignedID;
                }

                if (ZUGFeRDData.TradeSettlement.ContractReferencedDocument.Document_Date != null)
                {
                    DocumentDate = ZUGFeRDData.TradeSettlement.ContractReferencedDocument.Document_Date;
                }

                // The format is copied only when a date is present; otherwise DocumentDateFormat
                // stays "".
                if (ZUGFeRDData.TradeSettlement.ContractReferencedDocument.Document_Date != null)
                {
                    DocumentDateFormat = ZUGFeRDData.TradeSettlement.ContractReferencedDocument.Document_DateFormat;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // These null checks guarantee non-null results, even when an exception interrupted the
            // copying or a copied format was null.
            if (IssuerAssignedID is null)
            {
                IssuerAssignedID = "";
            }
            if (DocumentDate is null)
            {
                DocumentDate = "";
            }
            if (DocumentDateFormat is null)
            {
                DocumentDateFormat = "";
            }
        }

        void iXML.GetContractReferencedDocument(ref string IssuerAssignedID, ref string DocumentDate, ref string DocumentDateFormat)
        {
            GetContractReferencedDocument(ref IssuerAssignedID, ref DocumentDate, ref DocumentDateFormat);
        }

        void _XML.GetContractReferencedDocument(ref string IssuerAssignedID, ref string DocumentDate, ref string DocumentDateFormat)
        {
            GetContractReferencedDocument(ref IssuerAssignedID, ref DocumentDate, ref DocumentDateFormat);
        }
    }
}
