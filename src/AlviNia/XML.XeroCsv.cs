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
        /// Copies the item's tax fields into the ref arguments. ApplicablePercent falls back to
        /// RateApplicablePercent when blank. If ApplicablePercent is null and RateApplicablePercent
        /// is blank, nothing is copied and the arguments keep the caller's values. In every case a
        /// null output ends as "".
        /// </summary>
        public virtual void TradeItemTaxValues(int ItemNo, ref string ApplicablePercent, ref string CalculatedAmount, ref string TypeCode, ref string CategoryCode, ref string Reason)
        {
            try
            {
                iXML.Trade_Tax tradeItemTax = get_TradeItemTax(ItemNo);
                if (tradeItemTax.ApplicablePercent != null || (tradeItemTax.RateApplicablePercent != null && Operators.CompareString(tradeItemTax.RateApplicablePercent.Trim(), "", false) != 0))
                {
                    ApplicablePercent = tradeItemTax.ApplicablePercent;
                    if (ApplicablePercent == null || Operators.CompareString(ApplicablePercent.Trim(), "", false) == 0)
                    {
                        if (tradeItemTax.RateApplicablePercent != null && Operators.CompareString(tradeItemTax.RateApplicablePercent.Trim(), "", false) != 0)
                        {
                            ApplicablePercent = tradeItemTax.RateApplicablePercent;
                        }
                    }
                    CalculatedAmount = tradeItemTax.CalculatedAmount;
                    CategoryCode = tradeItemTax.CategoryCode;
                    Reason = tradeItemTax.Reason;
                    TypeCode = tradeItemTax.TypeCode;
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed. The VB Err state is set and cleared, and any outputs
                // already assigned stand.
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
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
        /// Both interface paths forward to the public virtual method, so an override applies to
        /// callers using either interface.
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
        /// Returns the default value when the item list is missing or ItemNo is past its end. A
        /// negative ItemNo throws on indexing and is caught, giving the default too.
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
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            return empty;
        }

        public iXML.TradeTax get_TradeTaxItem(int Item)
        {
            iXML.TradeTax empty;
            empty = default;
            try
            {
                // A negative or out-of-range Item gives the default value instead of an exception.
                if (Item > -1 && ZUGFeRDData.TradeSettlement.TradeTAX != null && ZUGFeRDData.TradeSettlement.TradeTAX.Length > 0 && ZUGFeRDData.TradeSettlement.TradeTAX.Length > Item)
                {
                    empty = ZUGFeRDData.TradeSettlement.TradeTAX[Item];
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            return empty;
        }

        /// <summary>
        /// Writes only into an existing slot and never grows the list. An out-of-range index is
        /// ignored without notice.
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
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
        }

        public virtual void AddPaymentMeans(iXML.Payment_Means Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName = "", string FinancialAccount_ProprietaryID = "", string BICID = "", string GermanBankleitzahlID = "", string BankName = "", bool isDirectDebit = false, string DirectDebitID = "", string DirectDebitAgencyID = "")
        {
            try
            {
                // The enum travels as its numeric code in string form to the string-typed
                // overload.
                AddPaymentMeans(Conversions.ToString((int)Payment_Type), Comment, FinancialAccount_IBANID, AccountName, FinancialAccount_ProprietaryID, BICID, GermanBankleitzahlID, BankName, isDirectDebit, DirectDebitID, DirectDebitAgencyID);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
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
        /// Writes the invoice as CSV with one row per trade item, repeating the invoice-level
        /// fields on each row. Every failure is caught and reported as false instead of an
        /// exception.
        /// </summary>
        public virtual bool SaveAsXeroCSV(string OutputCSV, bool DoOverwrite = false)
        {
            var result = false;
            var array = new string[0];
            if (OutputCSV is null)
            {
                OutputCSV = "";
            }
            try
            {
                // The extension check is case-sensitive. Only names ending in lowercase ".csv" or
                // ".txt" are written; anything else returns false.
                if (OutputCSV.EndsWith(".csv") | OutputCSV.EndsWith(".txt"))
                {
                    GetMonetarySummation(iXML.SummationType.DuePayableAmount);
                    long num = ZUGFeRDData.TradeItems.LongLength;
                    // A missing or empty item list writes no file and returns false.
                    if (num > 0L)
                    {
                        // Resizing gives num null rows, which AddToArray treats as empty.
                        Array.Resize(ref array, (int)num);
                        // The contact name falls back from Name to TradingBusinessName to
                        // PersonName, each tried only when the previous one is blank.
                        string text = ZUGFeRDData.Buyer.Name;
                        if (text is null)
                        {
                            text = "";
                        }
                        if (Operators.CompareString(text.Trim(), "", false) == 0)
                        {
                            text = ZUGFeRDData.Buyer.TradingBusinessName;
                        }
                        if (text is null)
                        {
                            text = "";
                        }
                        if (Operators.CompareString(text.Trim(), "", false) == 0)
                        {
                            text = ZUGFeRDData.Buyer.PersonName;
                        }
                        if (text is null)
                        {
                            text = "";
                        }
                        // The contact name is required. Without one nothing is written and the
                        // method returns false.
                        if (Operators.CompareString(text.Trim(), "", false) != 0)
                        {
                            AddToArray(ref array, text);
                            // An email address must contain "@". Otherwise the buyer URI ID is
                            // tried under the same rule, and if both fail the column is left
                            // empty.
                            string text2 = ZUGFeRDData.Buyer.email;
                            if (text2 is null)
                            {
                                text2 = "";
                            }
                            if (!text2.Contains("@"))
                            {
                                text2 = "";
                            }
                            if (Operators.CompareString(text2.Trim(), "", false) == 0)
                            {
                                text2 = ZUGFeRDData.Buyer.URIUniversalCommunication.URIID;
                            }
                            if (text2 is null)
                            {
                                text2 = "";
                            }
                            if (!text2.Contains("@"))
                            {
                                text2 = "";
                            }
                            AddToArray(ref array, text2);
                            string text3 = ZUGFeRDData.Buyer.AddressLine1;
                            if (text3 is null)
                            {
                                text3 = "";
                            }
                            AddToArray(ref array, text3);
                            string text4 = ZUGFeRDData.Buyer.AddressLine2;
                            if (text4 is null)
                            {
                                text4 = "";
                            }
                            AddToArray(ref array, text4);
                            string text5 = ZUGFeRDData.Buyer.AddressLine3;
                            if (text5 is null)
                            {
                                text5 = "";
                            }
                            AddToArray(ref array, text5);
                            // POAddressLine4 is always empty.
                            string text6 = "";
                            if (text6 is null)
                            {
                                text6 = "";
                            }
                            AddToArray(ref array, text6);
                            string text7 = ZUGFeRDData.Buyer.City;
                            if (text7 is null)
                            {
                                text7 = "";
                            }
                            AddToArray(ref array, text7);
                            string text8 = ZUGFeRDData.Buyer.CountrySubDivisionName;
                            if (text8 is null)
                            {
                                text8 = "";
                            }
                            AddToArray(ref array, text8);
                            string text9 = ZUGFeRDData.Buyer.PostCode;
                            if (text9 is null)
                            {
                                text9 = "";
                            }
                            AddToArray(ref array, text9);
                            string text10 = ZUGFeRDData.Buyer.Country;
                            if (text10 is null)
                            {
                                text10 = "";
                            }
                            AddToArray(ref array, text10);
                            string text11 = ZUGFeRDData.HeaderExchangedDocument.Document_ID;
                            if (text11 is null)
                            {
                                text11 = "";
                            }
                            AddToArray(ref array, text11);
                            string text12 = ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID;
                            if (text12 is null)
                            {
                                text12 = "";
                            }
                            // Falls back to BuyerReference only for an exactly empty ID. A
                            // whitespace-only ID is kept.
                            if (Operators.CompareString(text12, "", false) == 0)
                            {
                                text12 = BuyerReference;
                            }
                            if (text12 is null)
                            {
                                text12 = "";
                            }
                            AddToArray(ref array, text12);
                            string text13 = ZUGFeRDData.HeaderExchangedDocument.Document_Date;
                            if (text13 is null)
                            {
                                text13 = "";
                            }
                            AddToArray(ref array, ZUGFeRDData2XeroDate(text13));
                            try
                            {
                                string text14 = ZUGFeRDData.TradeSettlement.TradePaymentTerms[0].DueDate.Document_Date;
                                if (text14 is null)
                                {
                                    text14 = "";
                                }
                                AddToArray(ref array, ZUGFeRDData2XeroDate(text14));
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Exception ex2 = ex;
                                // Indexing TradePaymentTerms throws when there is no first entry.
                                // Appending "," keeps the DueDate column empty so the later
                                // columns stay aligned.
                                AddToArray(ref array, ",");
                                ProjectData.ClearProjectError();
                            }

                            string text15 = GetMonetarySummation(iXML.SummationType.GrandTotalAmount);
                            if (text15 is null)
                            {
                                text15 = "";
                            }
                            AddToArray(ref array, text15);
                            long num2 = num - 1L;
                            long num3 = 0L;
                            while (num3 <= num2)
                            {
                                // The item code is the first non-blank of SellerAssignedID,
                                // GlobalID, product name and BuyerAssignedID.
                                string text16 = ZUGFeRDData.TradeItems[(int)num3].TradeProduct.SellerAssignedID;
                                if (text16 is null)
                                {
                                    text16 = "";
                                }
                                if (Operators.CompareString(text16.Trim(), "", false) == 0)
                                {
                                    text16 = ZUGFeRDData.TradeItems[(int)num3].TradeProduct.GlobalID.GlobalID;
                                }
                                if (text16 is null)
                                {
                                    text16 = "";
                                }
                                if (Operators.CompareString(text16.Trim(), "", false) == 0)
                                {
                                    text16 = ZUGFeRDData.TradeItems[(int)num3].TradeProduct.Name.Value;
                                }
                                if (text16 is null)
                                {
                                    text16 = "";
                                }
                                if (Operators.CompareString(text16.Trim(), "", false) == 0)
                                {
                                    text16 = ZUGFeRDData.TradeItems[(int)num3].TradeProduct.BuyerAssignedID;
                                }
                                if (text16 is null)
                                {
                                    text16 = "";
                                }
                                // Per-line fields are appended directly rather than through
                                // AddToArray, because each row gets its own value. A value
                                // containing a comma is quoted here by hand.
                                if (text16.Contains(","))
                                {
                                    text16 = "\"" + text16 + "\"";
                                }
                                // Overflow in the int casts and arithmetic throws here, and the
                                // outer catch turns it into false.
                                checked
                                {
                                    array[(int)num3] = array[(int)num3] + "," + text16;
                                    string text17 = ZUGFeRDData.TradeItems[(int)num3].TradeProduct.Description.Value;
                                    if (text17 is null)
                                    {
                                        text17 = "";
                                    }
                                    if (text17.Contains(","))
                                    {
                                        text17 = "\"" + text17 + "\"";
                                    }
                                    array[(int)num3] = array[(int)num3] + "," + text17;
                                    string text18 = ZUGFeRDData.TradeItems[(int)num3].TradeDelivery.BilledQuantity.BasisQuantity;
                                    string text19 = text18;
                                    bool flag = false;
                                    // num4 is used only for the derived tax amount below. The
                                    // Quantity column gets the raw text.
                                    double num4 = PlainHelper.Str2Double(text19, ref flag);
                                    if (text18 is null)
                                    {
                                        text18 = "";
                                    }
                                    array[(int)num3] = array[(int)num3] + "," + text18;
                                    string text20 = ZUGFeRDData.TradeItems[(int)num3].TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx;
                                    double num5 = 0.0;
                                    if (text20 is null)
                                    {
                                        text20 = "";
                                    }
                                    if (Operators.CompareString(text20.Trim(), "", false) != 0)
                                    {
                                        string strString = text20;
                                        flag = false;
                                        num5 = PlainHelper.Str2Double(strString, ref flag);
                                    }
                                    string text21 = ZUGFeRDData.TradeItems[(int)num3].TradeAgreement.NetPriceProductTradePrice.BasisQuantity.BasisQuantity;
                                    double num6 = 0.0;
                                    if (text21 is null)
                                    {
                                        text21 = "";
                                    }
                                    if (Operators.CompareString(text21.Trim(), "", false) != 0)
                                    {
                                        string strString2 = text21;
                                        flag = false;
                                        num6 = PlainHelper.Str2Double(strString2, ref flag);
                                    }
                                    // Both values must be nonzero. The charge divided by its basis
                                    // quantity gives the price of a single unit, e.g. 12 for a
                                    // basis of 3 gives 4. Otherwise the stored charge text goes
                                    // out unchanged.
                                    if (!(num5 == 0.0) & !(num6 == 0.0))
                                    {
                                        num5 /= num6;
                                        text20 = PlainHelper.Double2Str(num5, 4);
                                    }
                                    // A decimal comma is turned into a point so the amount does
                                    // not split into two columns.
                                    array[(int)num3] = array[(int)num3] + "," + text20.Replace(",", ".");
                                    // Discount is always 0 and AccountCode always 200, on every
                                    // line.
                                    string text22 = "0";
                                    array[(int)num3] = array[(int)num3] + "," + text22.Replace(",", ".");
                                    string text23 = "200";
                                    array[(int)num3] = array[(int)num3] + "," + text23.Replace(",", ".");
                                    string text24 = "";
                                    string text25 = "";
                                    string text26 = "";
                                    try
                                    {
                                        // A blank rate, or any failure reading it, yields "0".
                                        // That keeps the category-based TaxType and allows no
                                        // derived tax amount.
                                        text24 = ZUGFeRDData.TradeItems[(int)num3].TradeSettlement.TradeTax.RateApplicablePercent;
                                        if (text24 is null)
                                        {
                                            text24 = "0";
                                        }
                                        if (Operators.CompareString(text24.Trim(), "", false) == 0)
                                        {
                                            text24 = "0";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        Exception ex3 = ex;
                                        text24 = "0";
                                        ProjectData.ClearProjectError();
                                    }

                                    try
                                    {
                                        text25 = ZUGFeRDData.TradeItems[(int)num3].TradeSettlement.TradeTax.CalculatedAmount;
                                        if (text25 is null)
                                        {
                                            text25 = "0";
                                        }
                                        if (Operators.CompareString(text25.Trim(), "", false) == 0)
                                        {
                                            text25 = "0";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        Exception ex4 = ex;
                                        text25 = "0";
                                        ProjectData.ClearProjectError();
                                    }

                                    try
                                    {
                                        if (Conversions.ToDouble(text25) == 0.0)
                                        {
                                            string strString3 = text24;
                                            flag = false;
                                            double num7 = PlainHelper.Str2Double(strString3, ref flag);
                                            if (num7 != 0.0)
                                            {
                                                text25 = PlainHelper.Double2Str(num4 * num5 / 100.0 * num7, 4);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        Exception ex5 = ex;
                                        ProjectData.ClearProjectError();
                                    }

                                    string text27 = "OUTPUT";
                                    try
                                    {
                                        text26 = ZUGFeRDData.TradeItems[(int)num3].TradeSettlement.TradeTax.CategoryCode;
                                        if (text26 is null)
                                        {
                                            text26 = "";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        Exception ex6 = ex;
                                        text26 = "";
                                        ProjectData.ClearProjectError();
                                    }

                                    // Category codes are matched case-insensitively. Any code not
                                    // listed, including a blank one, keeps the OUTPUT default.
                                    string text28 = text26.ToLower();
                                    switch (text28)
                                    {
                                        case "s":
                                            text27 = "OUTPUT";
                                            break;
                                        case "e":
                                        case "o":
                                        case "k":
                                            text27 = "EXEMPTEXPENSES";
                                            break;
                                        case "z":
                                            text27 = "ZERORATED";
                                            break;
                                        case "ae":
                                            text27 = "EC-SERVICES";
                                            break;
                                    }

                                    // A nonzero rate overrides the category mapping with "VAT"
                                    // plus the whole-number part of the rate, e.g. "19.00" becomes
                                    // "VAT19" and "7.5" becomes "VAT7". The category-based type
                                    // only survives when the rate is zero or cannot be converted.
                                    if (text24 != null && !string.Equals(text24.Trim(), "", StringComparison.OrdinalIgnoreCase))
                                    {
                                        try
                                        {
                                            if (Conversions.ToDouble(text24) != 0.0)
                                            {
                                                text27 = "VAT" + text24.Trim();
                                                if (text27.Contains("."))
                                                {
                                                    text27 = text27.Split(new char[]
                                                    {
                                                        '.'
                                                    })[0];
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ProjectData.SetProjectError(ex);
                                            Exception ex7 = ex;
                                            ProjectData.ClearProjectError();
                                        }
                                    }

                                    array[(int)num3] = array[(int)num3] + "," + text27;
                                    array[(int)num3] = array[(int)num3] + "," + text25;
                                }

                                num3 += 1L;
                            }

                            // Failures while deleting are ignored.
                            if (DoOverwrite & File.Exists(OutputCSV))
                            {
                                try
                                {
                                    File.Delete(OutputCSV);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    Exception ex8 = ex;
                                    ProjectData.ClearProjectError();
                                }
                            }

                            // These four empty fields fill TrackingName1 through TrackingOption2,
                            // so Currency lands in the last column.
                            string r = "";
                            string text29 = "";
                            string text30 = "";
                            AddToArray(ref array, r);
                            AddToArray(ref array, r);
                            AddToArray(ref array, text29);
                            AddToArray(ref array, text30);
                            AddToArray(ref array, InvoiceCurrencyCode);
                            // The header must match the append order exactly. That order is ten
                            // contact and address fields, invoice number, reference, two dates and
                            // total, then eight per-line fields, four tracking columns and
                            // currency, 28 columns in all.
                            string text31 = "*ContactName,EmailAddress,POAddressLine1,POAddressLine2,POAddressLine3,POAddressLine4,POCity,PORegion,POPostalCode,POCountry,*InvoiceNumber,Reference,*InvoiceDate,*DueDate,Total,InventoryItemCode,*Description,*Quantity,*UnitAmount,Discount,*AccountCode,*TaxType,TaxAmount,TrackingName1,TrackingOption1,TrackingName2,TrackingOption2,Currency";
                            // Rows follow the header joined with CRLF, with no line break after
                            // the last row.
                            string text32 = Strings.Join(array, "\r\n");
                            // With Encoding.UTF8, StreamWriter writes a byte-order mark at the
                            // start of the file.
                            var encoding = Encoding.UTF8;
                            var streamWriter = new StreamWriter(OutputCSV, false, encoding);
                            try
                            {
                                streamWriter.Write(text31 + "\r\n" + text32);
                                streamWriter.Flush();
                            }
                            finally
                            {
                                if (streamWriter != null)
                                {
                                    ((IDisposable)streamWriter).Dispose();
                                }
                            }

                            // Returns true only when the file exists after writing.
                            result = File.Exists(OutputCSV);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex9 = ex;
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// NormalizeDate102 must yield exactly 8 characters, which are parsed as yyyyMMdd and
        /// rewritten as dd/MM/yyyy. Any other length, or a value that fails to parse, gives "".
        /// </summary>
        private string ZUGFeRDData2XeroDate(string zugferdDate)
        {
            if (zugferdDate is null)
            {
                zugferdDate = "";
            }
            zugferdDate = zugferdDate.Trim();
            bool flag = false;
            zugferdDate = NormalizeDate102(zugferdDate, ref flag);
            string text;
            if (zugferdDate.Length == 8)
            {
                try
                {
                    DateTime dateTime = DateTime.ParseExact(zugferdDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                    text = dateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    text = "";
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                text = "";
            }
            return text;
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
        /// Appends one field to every row at once, so invoice-level values repeat on each line-item
        /// row. A blank value becomes "," and is appended with no extra separator, so it yields one
        /// empty column. A row that is still empty takes the value with no leading comma.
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
                    // Only values longer than one character are quoted. The bare "," that stands
                    // for an empty field therefore stays unquoted and is still caught by the
                    // StartsWith check below.
                    if (data.Contains(",") && data.Trim().Length > 1)
                    {
                        data = "\"" + data + "\"";
                    }
                    int num = checked(datarr.Length - 1);
                    int num2 = 0;
                    while (num2 <= num)
                    {
                        if (datarr[num2] is null)
                        {
                            datarr[num2] = "";
                        }
                        if (Operators.CompareString(datarr[num2].Trim(), "", false) == 0)
                        {
                            datarr[num2] = datarr[num2] + data;
                        }
                        else if (data.Trim().StartsWith(","))
                        {
                            datarr[num2] = datarr[num2] + data;
                        }
                        else
                        {
                            datarr[num2] = datarr[num2] + "," + data;
                        }
                        num2++;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Stores the date as given, without trimming or replacing a blank format, unlike
        /// setActualDeliveryDateItem.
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
                Exception ex2 = ex;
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
        /// Unlike most members here, this has no catch, so exceptions reach the caller.
        /// </summary>
        public iXML.DocumentDate ActualDeliveryDate { get { return ZUGFeRDData.SupplyChain.ActualDeliveryDate; } set
        {
            Information.Err().Clear();
            ZUGFeRDData.SupplyChain.ActualDeliveryDate = value;
        } }

        /// <summary>
        /// A negative Position or a blank date is ignored, and a blank format becomes "102". Date
        /// and format are trimmed before storing.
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
                Exception ex2 = ex;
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
        /// The seller getters return the stored value with no null-to-empty mapping.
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
        /// All three outputs are reset to "" first, so the caller's prior values never survive,
        /// unlike in TradeItemTaxValues.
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

                // The format is copied only when a date is present. A format stored without a date
                // comes back as "".
                if (ZUGFeRDData.TradeSettlement.ContractReferencedDocument.Document_Date != null)
                {
                    DocumentDateFormat = ZUGFeRDData.TradeSettlement.ContractReferencedDocument.Document_DateFormat;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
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
