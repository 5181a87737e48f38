using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

namespace AlviNia
{
    /// <summary>
    /// Writes the invoice as the CSV files ImportCSV reads back (csvimporter's layout: a header
    /// line of column names, then one data line, or one line per item / allowance).
    /// </summary>
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// A null value is written as an empty field. A field is quoted only when it contains the
        /// separator, a double quote, LF or CR, and inner quotes are doubled. For example, with ","
        /// the value a"b becomes "a""b".
        /// </summary>
        private static string CsvField(string v, string sep)
        {
            v = v ?? "";
            if (v.Contains(sep) || v.Contains("\"") || v.Contains("\n") || v.Contains("\r")) return "\"" + v.Replace("\"", "\"\"") + "\"";
            return v;
        }

        private static string CsvText(string[] header, List<string[]> rows, string sep)
        {
            // This has to happen before CsvField runs. string.Contains throws on a null separator,
            // and it returns true for an empty one, which would quote every field.
            if (string.IsNullOrEmpty(sep)) sep = ",";
            var sb = new StringBuilder();
            // Column names are joined as they are, without CsvField. Lines end with
            // Environment.NewLine, so the line break depends on the platform.
            sb.Append(string.Join(sep, header)).Append(Environment.NewLine);
            foreach (var r in rows)
            {
                var f = new string[r.Length];
                for (int i = 0; i < r.Length; i++) f[i] = CsvField(r[i], sep);
                sb.Append(string.Join(sep, f)).Append(Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The order must match the row array built in PartyCsv, one value per name. "state"
        /// carries CountrySubDivisionName.
        /// </summary>
        private static readonly string[] PartyColumns = { "id", "name", "personname", "department", "street1", "street2", "street3", "postcode", "city", "state", "country", "phone", "fax", "email", "vat", "tax", "globalid", "globalidscheme", "iban", "bic", "bankname", "accountname", "paymentmeans", "paymentdescription", "directdebitid", "directdebitagencyid" };

        /// <summary>
        /// Builds a header line and one data line for a party. The bank and payment columns come
        /// from the invoice's settlement payment means, not from the party. The buyer row takes the
        /// first direct-debit means with its debtor account, and the seller row takes the first
        /// non-direct-debit means with its creditor account. Without a match these columns stay
        /// empty.
        /// </summary>
        private string PartyCsv(iXML.TradeParty p, bool buyer, string sep)
        {
            string vat = "", tax = "";
            // A tax entry whose type is "FC" (any case) fills the tax column, and a later FC entry
            // overwrites an earlier one. Every other type, a null one included, fills the vat
            // column, but only the first of them is kept.
            if (p.TAX != null) foreach (var t in p.TAX) { if ((t.TAXType ?? "").ToUpper() == "FC") tax = t.TAXNumber; else if (vat == "") vat = t.TAXNumber; }
            string gid = "", gs = "";
            // Only the first global ID and its scheme are written.
            if (p.GlobalID != null && p.GlobalID.Length > 0) { gid = p.GlobalID[0].Value; gs = p.GlobalID[0].schemeID; }
            string iban = "", bic = "", bank = "", acc = "", means = "", desc = "", ddid = "", ddag = "";
            if (ZUGFeRDData.TradeSettlement.PaymentMeans != null)
                foreach (var pm in ZUGFeRDData.TradeSettlement.PaymentMeans)
                {
                    if (pm.isDirectDebit != buyer) continue;
                    var fa = buyer ? pm.DebtorFinancialAccount : pm.CreditorFinancialAccount;
                    iban = fa.IBANID; bic = fa.FinancialInstitution.BICID; bank = fa.FinancialInstitution.Name; acc = fa.AccountName;
                    // The payment means type is written as its integer value with invariant
                    // digits.
                    means = ((int)pm.TypeCode).ToString(CultureInfo.InvariantCulture); desc = pm.Information; ddid = pm.DirectDebitID; ddag = pm.DirectDebitAgencyID;
                    break;
                }
            var row = new[] { p.ID, p.Name, p.PersonName, p.Department, p.AddressLine1, p.AddressLine2, p.AddressLine3, p.PostCode, p.City, p.CountrySubDivisionName, p.Country, p.Telephone, p.FAX, p.email, vat, tax, gid, gs, iban, bic, bank, acc, means, desc, ddid, ddag };
            return CsvText(PartyColumns, new List<string[]> { row }, sep);
        }

        /// <summary>The line items as CSV text.</summary>
        public virtual string ReadTradeItemCSV(string Seperator_Char = ",")
        {
            // This order must match the row built below. The column names are the keys that
            // AddItems reads back, taxexcemptionreason included.
            var header = new[] { "assignedid", "buyerid", "productname", "description", "itemnote", "quantity", "unit", "grossprice", "basisquantity", "basisunit", "netprice", "netbasisquantity", "netbasisunit", "allowanceamount", "allowancereason", "taxtypecode", "taxcategorycode", "taxpercent", "taxexcemptionreason", "totalamount", "globalid", "globalidscheme" };
            var rows = new List<string[]>();
            if (ZUGFeRDData.TradeItems != null)
                foreach (var it in ZUGFeRDData.TradeItems)
                {
                    string note = "";
                    // Only the first item note is used, with its content parts joined by single
                    // spaces.
                    if (it.Note != null && it.Note.Length > 0 && it.Note[0].Content != null) note = string.Join(" ", it.Note[0].Content);
                    string allow = "", allowReason = "";
                    var g = it.TradeAgreement.GrossPriceProductTradePrice;
                    // Only the first allowance on the gross price is written.
                    if (g.AppliedTradeAllowanceCharge != null && g.AppliedTradeAllowanceCharge.Length > 0) { allow = g.AppliedTradeAllowanceCharge[0].ActualAmount.wx; allowReason = g.AppliedTradeAllowanceCharge[0].Reason; }
                    var t = it.TradeSettlement.TradeTax;
                    rows.Add(new[] { it.TradeProduct.SellerAssignedID, it.TradeProduct.BuyerAssignedID, it.TradeProduct.Name.Value, it.TradeProduct.Description.Value, note,
                        it.TradeDelivery.BilledQuantity.BasisQuantity, it.TradeDelivery.BilledQuantity.UnitCode, g.ChargeAmount.wx, g.BasisQuantity.BasisQuantity, g.BasisQuantity.UnitCode,
                        it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx, it.TradeAgreement.NetPriceProductTradePrice.BasisQuantity.BasisQuantity, it.TradeAgreement.NetPriceProductTradePrice.BasisQuantity.UnitCode,
                        allow, allowReason, t.TypeCode, t.CategoryCode, (t.RateApplicablePercent ?? "") != "" ? t.RateApplicablePercent : t.ApplicablePercent, t.Reason,
                        it.TradeSettlement.Monetary_Summation.LineTotalAmount.wx, it.TradeProduct.GlobalID.GlobalID, it.TradeProduct.GlobalID.GlobalID_schemeID });
                }
            return CsvText(header, rows, Seperator_Char);
        }

        /// <summary>The header data, taxes and totals as CSV text (one data line).</summary>
        public virtual string ReadTotalsCSV(string Seperator_Char = ",")
        {
            var h = ZUGFeRDData.HeaderExchangedDocument;
            var s = ZUGFeRDData.TradeSettlement;
            var m = s.MonetarySummation;
            var cols = new List<string>();
            var vals = new List<string>();
            // Each call adds a column name and its value together, so the header and the single
            // data line stay aligned. A null value becomes "".
            Action<string, string> put = (c, v) => { cols.Add(c); vals.Add(v ?? ""); };
            put("invoiceid", h.Document_ID);
            put("invoicedate", h.Document_Date);
            // A zero document type is written as Invoice.
            put("type", ((int)(h.Document_Type == 0 ? iXML.DocumentType.Invoice : h.Document_Type)).ToString(CultureInfo.InvariantCulture));
            put("currency", InvoiceCurrencyCode);
            put("languageid", h.Document_Language);
            // Notes go as InvoiceNote1.. with their subject codes, read back in that order.
            if (h.Document_Note != null)
                for (int i = 0; i < h.Document_Note.Length && i < 100; i++)
                {
                    // "\r\n" is replaced first so that a Windows line break becomes a single "\n"
                    // and not two. For example, "a\r\nb" is written as a\nb with a literal
                    // backslash. A lone "\r" is left in place.
                    put("invoicenote" + (i + 1).ToString(CultureInfo.InvariantCulture), (h.Document_Note[i].Content ?? "").Replace("\r\n", "\\n").Replace("\n", "\\n"));
                    put("invoicenotecode" + (i + 1).ToString(CultureInfo.InvariantCulture), h.Document_Note[i].SubjectCode);
                }
            put("buyerreference", ZUGFeRDData.Buyer.BuyerReference);
            put("buyerorderreferenceddocumentid", ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID);
            put("contractreferenceddocumentid", s.ContractReferencedDocument.IssuerAssignedID);
            put("paymentreference", s.PaymentReference);
            put("deliverydate", ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_Date);
            put("billingperiodstart", s.BillingSpecifiedPeriod.StartDateTime.Document_Date);
            put("billingperiodend", s.BillingSpecifiedPeriod.EndDateTime.Document_Date);
            // Only the first payment term is written. Without terms, neither column appears.
            if (s.TradePaymentTerms != null && s.TradePaymentTerms.Length > 0)
            {
                put("paymentterms", s.TradePaymentTerms[0].Description);
                put("duedate", s.TradePaymentTerms[0].DueDate.Document_Date);
            }
            if (s.TradeTAX != null)
                for (int i = 0; i < s.TradeTAX.Length; i++)
                {
                    // The first tax gets no suffix and later taxes get their index. For three
                    // taxes that gives taxbasisamount, taxbasisamount1 and taxbasisamount2.
                    string n = i == 0 ? "" : i.ToString(CultureInfo.InvariantCulture);
                    var t = s.TradeTAX[i];
                    put("taxcalculatedamount" + n, t.CalculatedAmount.wx);
                    put("taxbasisamount" + n, t.BasisAmount.wx);
                    put("taxtypecode" + n, t.TypeCode);
                    put("taxcategorycode" + n, t.CategoryCode);
                    put("taxrateapplicablepercent" + n, (t.RateApplicablePercent ?? "") != "" ? t.RateApplicablePercent : t.ApplicablePercent);
                    put("taxexemptionreason" + n, t.ExemptionReason);
                    put("taxexemptionreasoncode" + n, t.ExemptionReasonCode);
                }
            put("linetotalamount", m.LineTotalAmount.wx);
            put("chargetotalamount", m.ChargeTotalAmount.wx);
            put("allowancetotalamount", m.AllowanceTotalAmount.wx);
            put("taxbasistotalamount", m.TaxBasisTotalAmount.wx);
            put("taxtotalamount", m.TaxTotalAmount.wx);
            put("roundingamount", m.RoundingAmount.wx);
            put("grandtotalamount", m.GrandTotalAmount.wx);
            put("totalprepaidamount", m.TotalPrepaidAmount.wx);
            put("duepayableamount", m.DuePayableAmount.wx);
            return CsvText(cols.ToArray(), new List<string[]> { vals.ToArray() }, Seperator_Char);
        }

        /// <summary>The document level allowances and charges as CSV text.</summary>
        public virtual string ReadTradeAllowanceChargesCSV(string Seperator_Char = ",")
        {
            var header = new[] { "chargeindicator", "basisamount", "actualamount", "calculationpercent", "reason", "reasoncode", "taxtypecode", "taxcategorycode", "taxpercent" };
            var rows = new List<string[]>();
            if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge != null)
                foreach (var a in ZUGFeRDData.TradeSettlement.TradeAllowanceCharge)
                {
                    // Only the first category tax of an allowance or charge is written.
                    var t = a.CategoryTradeTax != null && a.CategoryTradeTax.Length > 0 ? a.CategoryTradeTax[0] : default(iXML.Trade_Tax);
                    // The indicator is written as lowercase "true" or "false".
                    rows.Add(new[] { a.ChargeIndicator ? "true" : "false", a.BasisAmount.wx, a.ActualAmount.wx, a.CalculationPercent, a.Reason, a.ReasonCode, t.TypeCode, t.CategoryCode, t.RateApplicablePercent });
                }
            return CsvText(header, rows, Seperator_Char);
        }

        /// <summary>
        /// Writes seller, buyer, items, totals and allowances CSV files. Blank paths get files in
        /// the temp folder named after the invoice, and the paths are handed back.
        /// </summary>
        public virtual bool CreateCSV([Optional, DefaultParameterValue("")] ref string SellerPath, [Optional, DefaultParameterValue("")] ref string BuyerPath, [Optional, DefaultParameterValue("")] ref string ItemsPath, [Optional, DefaultParameterValue("")] ref string TotalsPath, [Optional, DefaultParameterValue("")] ref string AllowancesPath, bool DoOverWriteFiles = false, string Seperator_Char = ",")
        {
            try
            {
                // Each invalid file-name character splits the ID, and the pieces are rejoined with
                // "_". For example, ID "A/17" gives "invoice_A_17" and a null ID gives "invoice_".
                string stem = Path.Combine(TempFolder, "invoice_" + string.Join("_", (ZUGFeRDData.HeaderExchangedDocument.Document_ID ?? "").Split(Path.GetInvalidFileNameChars())));
                // The generated paths go back to the caller even when the method then returns
                // false.
                if ((SellerPath ?? "").Trim() == "") SellerPath = stem + "_seller.csv";
                if ((BuyerPath ?? "").Trim() == "") BuyerPath = stem + "_buyer.csv";
                if ((ItemsPath ?? "").Trim() == "") ItemsPath = stem + "_items.csv";
                if ((TotalsPath ?? "").Trim() == "") TotalsPath = stem + "_totals.csv";
                if ((AllowancesPath ?? "").Trim() == "") AllowancesPath = stem + "_allowances.csv";
                var files = new[] { SellerPath, BuyerPath, ItemsPath, TotalsPath, AllowancesPath };
                // All five paths are checked before anything is written, so an existing file stops
                // the run with nothing written.
                foreach (var f in files)
                    if (File.Exists(f) && !DoOverWriteFiles) { Last_Error = "File exists: " + f; return false; }
                // All five texts are built before the first write, so an exception while building
                // them leaves no files behind. Seller data uses buyer = false and buyer data uses
                // buyer = true.
                var texts = new[] { PartyCsv(AsParty(ZUGFeRDData.Seller), false, Seperator_Char), PartyCsv(AsParty(ZUGFeRDData.Buyer), true, Seperator_Char), ReadTradeItemCSV(Seperator_Char), ReadTotalsCSV(Seperator_Char), ReadTradeAllowanceChargesCSV(Seperator_Char) };
                // The files are written without a BOM. A failure partway leaves the earlier files
                // on disk.
                for (int i = 0; i < files.Length; i++) File.WriteAllText(files[i], texts[i], new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                // Every exception ends up here as a message in Last_Error with a false result.
                Last_Error = "CreateCSV: " + ex.Message;
                return false;
            }
        }
    }
}
