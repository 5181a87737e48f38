using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;

namespace AlviNia
{
    /// <summary>
    /// The workers the public members hand on to: amount normalising, the licence check, adding a
    /// line item, and reading a CII or UBL invoice into the model.
    /// </summary>
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Normalises an amount in place: "1.234,567" or "1234.567" become the invariant form,
        /// rounded half away from zero to Decimals places (8 instead of 4 when
        /// EightAfterKommaDigitsfor4 is set). FixedDecimals writes exactly that many places;
        /// otherwise trailing zeros after the second place are dropped. Blank stays blank; text that
        /// is no number throws FormatException.
        /// </summary>
        public void NormalizeAmount(ref string Amount, int Decimals, bool FixedDecimals)
        {
            if (Amount == null) { Amount = ""; return; }
            // Spaces and apostrophes are taken as group separators and removed. "1'234.50" becomes
            // "1234.50".
            string s = Amount.Trim().Replace(" ", "").Replace("'", "");
            if (s == "") { Amount = ""; return; }
            int lastComma = s.LastIndexOf(',');
            int lastDot = s.LastIndexOf('.');
            if (lastComma > -1 && lastDot > -1)
            {
                // The later sign is the decimal one; the other groups thousands.
                s = lastComma > lastDot ? s.Replace(".", "").Replace(",", ".") : s.Replace(",", "");
            }
            else if (lastComma > -1)
            {
                // With commas only, every comma is taken as a decimal sign. "1,5" becomes "1.5",
                // but "1,234,567" becomes "1.234.567", which fails to parse. A single dot is
                // always a decimal sign, so "1.234" is 1.234, not 1234.
                s = s.Replace(",", ".");
            }
            // NumberStyles.Float also accepts a sign and an exponent, so "1e3" gives 1000. A value
            // outside the decimal range throws OverflowException, not FormatException.
            decimal d = decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            // Only exactly 4 is raised to 8. Other values are used as given.
            if (Decimals == 4 && EightAfterKommaDigitsfor4) Decimals = 8;
            if (Decimals < 0) Decimals = 0;
            // Math.Round accepts at most 28 places, so Decimals above 28 throws
            // ArgumentOutOfRangeException. Negative values were raised to 0 above.
            d = Math.Round(d, Decimals, MidpointRounding.AwayFromZero);
            string r = d.ToString("F" + Decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            // Example with 4 places: 1.5 gives "1.5000", trimmed to "1.5" and padded to "1.50".
            // 100 gives "100." after the trim and "100.00" after padding. The dot stops TrimEnd,
            // so zeros before the decimal point are never removed.
            if (!FixedDecimals && Decimals > 2)
            {
                r = r.TrimEnd('0');
                int p = r.IndexOf('.');
                while (r.Length - p - 1 < 2) r += "0";
            }
            Amount = r;
        }

        /// <summary>An amount for the model and the XML: up to four decimals, at least two; text that is no number is kept.</summary>
        private string AmountText(string Amount)
        {
            // Null, empty and blank input all give "".
            if (Amount == null || Amount.Trim() == "") return "";
            string s = Amount;
            // With EightAfterKommaDigitsfor4 set, NormalizeAmount raises the 4 to 8, so up to
            // eight decimals are kept then.
            try { NormalizeAmount(ref s, 4, false); }
            catch (Exception) { return Amount.Trim(); }
            return s;
        }

        /// <summary>Turns a number written with 18 or more digits (also in E notation) into its plain digits.</summary>
        private static class Number18Normalizer
        {
            public static string Normalize18DigitNumberOrThrow(string input)
            {
                string s = (input ?? "").Trim().Replace(" ", "");
                // A string of digits only is returned as it is, leading zeros included: "000123"
                // stays "000123".
                if (s.Length > 0 && s.IndexOfAny(new[] { 'e', 'E' }) < 0 && System.Text.RegularExpressions.Regex.IsMatch(s, "^[0-9]+$")) return s;
                // Everything else is parsed: "1.5E+18" gives "1500000000000000000" and "1,5E18"
                // gives the same. Blank input throws FormatException, and values beyond the
                // decimal range throw OverflowException.
                decimal d = decimal.Parse(s.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture);
                // "1.5" is rejected. "12.0" passes and comes back as "12".
                if (d != Math.Truncate(d)) throw new FormatException("not a whole number: " + input);
                return d.ToString("F0", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The key kept for later licence checks.</summary>
        private string Licensekey_old
        {
            get { return LicenseString; }
            // Null is stored as "", and every value is stored trimmed.
            set { LicenseString = (value ?? "").Trim(); }
        }

        /// <summary>
        /// True when the object is licensed already, a licence was found earlier in this process
        /// (ZUGFeRDCache, as PDF and PDFForms read it), or LicKey accepts the key for an invoice
        /// product (ZUGFeRD, the SDK or the viewer); an accepted key is cached for the process.
        /// </summary>
        private bool get_Licensed_old(string LicenseKey)
        {
            // Either cached state answers true without looking at LicenseKey at all.
            if (_licensed || ZUGFeRDCache.SomethingIsLicensed) return true;
            if (LicenseKey == null || LicenseKey.Trim() == "") return false;
            // LK is created on first use and then reused.
            if (LK == null) LK = new LicKey("");
            var p = LK.get_LicenseProduct(LicenseKey.Trim(), false);
            _licensed = p == LicKey.Products.ZUGFeRD || p == LicKey.Products.ZUGFeRDsdk || p == LicKey.Products.PDFViewer;
            if (_licensed)
            {
                // Only an accepted key is stored, so a failing call leaves LicenseString as it
                // was.
                LicenseString = LicenseKey.Trim();
                ZUGFeRDCache.SomethingIsLicensed = true;
            }
            return _licensed;
        }

        // ------------------------------------------------------------------ line items

        private int AddProduct_Comfort_old1(int PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID, string GlobalIDScheme)
        {
            // A negative PositionID becomes blank, so the item takes the next position number.
            return AddProduct_Comfort_old(PositionID < 0 ? "" : PositionID.ToString(CultureInfo.InvariantCulture), Note, SellerAssignedID, BilledQuantity, QuantityUnit, ProductName, ProductDescription, GrossPrice, GrossPriceCurrency, BasisQuantity, BasisQuantityUnitCode, AllowanceChargeIndicator, AllowanceAmount, AllowanceAmountCurrencyID, AllowanceReason, NetPrice, NetPriceCurrencyID, NetPriceBasisQuantity, NetPriceBasisQauntityUnit, TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, TotalAmountCurrencyID, GlobalID, GlobalIDScheme);
        }

        /// <summary>
        /// Appends a line item and returns its index. A blank position takes the next number; the
        /// net price defaults to the gross price less the allowance; a blank total is quantity
        /// times net price per basis quantity.
        /// </summary>
        private int AddProduct_Comfort_old(string PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID, string GlobalIDScheme)
        {
            // One of name, seller ID or global ID is enough, even though the message speaks only
            // of the name. Nothing is added and -1 is returned.
            if (NZ(ProductName).Trim() == "" && NZ(SellerAssignedID).Trim() == "" && NZ(GlobalID).Trim() == "")
            {
                Last_Error = "AddProduct_Comfort: product name missing";
                return -1;
            }
            var it = new iXML.TradeItem();
            int count = TradeItemsCount;
            // A blank position becomes the count before adding plus one, so after three items it
            // is "4". Duplicates with numbers the caller gave explicitly are not checked.
            it.PositionNumber_LineID = NZ(PositionID).Trim() == "" ? (count + 1).ToString(CultureInfo.InvariantCulture) : PositionID.Trim();
            if (NZ(Note).Trim() != "") it.Note = new[] { new iXML.TradeItemNote { Content = new[] { Note.Trim() } } };
            it.TradeProduct.SellerAssignedID = NZ(SellerAssignedID).Trim();
            it.TradeProduct.Name.Value = NZ(ProductName).Trim();
            it.TradeProduct.Description.Value = NZ(ProductDescription).Trim();
            if (NZ(GlobalID).Trim() != "")
            {
                it.TradeProduct.GlobalID.GlobalID = GlobalID.Trim();
                // The scheme is written only when a GlobalID is given. A blank scheme then
                // defaults to "0160".
                it.TradeProduct.GlobalID.GlobalID_schemeID = NZ(GlobalIDScheme).Trim() == "" ? "0160" : GlobalIDScheme.Trim();
            }
            // This currency is used only for the line total. The gross, allowance and net price
            // currencies are stored as given and may stay blank.
            string cur = NZ(TotalAmountCurrencyID).Trim() == "" ? InvoiceCurrencyCode : TotalAmountCurrencyID.Trim();
            // A blank quantity becomes "1" and a blank unit becomes "H87".
            it.TradeDelivery.BilledQuantity.BasisQuantity = NZ(BilledQuantity).Trim() == "" ? "1" : NormalizeQuantity(BilledQuantity);
            it.TradeDelivery.BilledQuantity.UnitCode = NZ(QuantityUnit).Trim() == "" ? "H87" : QuantityUnit.Trim();

            var g = it.TradeAgreement.GrossPriceProductTradePrice;
            g.ChargeAmount.wx = AmountText(GrossPrice); g.ChargeAmount.CurrencyID = NZ(GrossPriceCurrency).Trim();
            g.BasisQuantity.BasisQuantity = NormalizeQuantity(BasisQuantity); g.BasisQuantity.UnitCode = NZ(BasisQuantityUnitCode).Trim();
            if (NZ(AllowanceAmount).Trim() != "" && Str2Dbl(AllowanceAmount) != 0)
            {
                var a = new iXML.AppliedTradeAllowanceCharge { ChargeIndicator = AllowanceChargeIndicator, Reason = NZ(AllowanceReason).Trim() };
                a.ActualAmount.wx = AmountText(AllowanceAmount); a.ActualAmount.CurrencyID = NZ(AllowanceAmountCurrencyID).Trim();
                g.AppliedTradeAllowanceCharge = new[] { a };
            }
            // The price is edited through g and assigned back here. Keep this assignment so the
            // edits take effect also when the price is a value type.
            it.TradeAgreement.GrossPriceProductTradePrice = g;

            if (NZ(NetPrice).Trim() == "")
            {
                // A charge adds to the gross price and an allowance subtracts. Example: gross 10
                // with allowance 1.5 gives "8.5000", which AmountText stores as "8.50".
                double net = Str2Dbl(GrossPrice) + (AllowanceChargeIndicator ? 1 : -1) * Str2Dbl(AllowanceAmount);
                NetPrice = net.ToString("0.0000", CultureInfo.InvariantCulture);
            }
            it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx = AmountText(NetPrice);
            it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.CurrencyID = NZ(NetPriceCurrencyID).Trim();
            it.TradeAgreement.NetPriceProductTradePrice.BasisQuantity.BasisQuantity = NormalizeQuantity(NetPriceBasisQuantity);
            it.TradeAgreement.NetPriceProductTradePrice.BasisQuantity.UnitCode = NZ(NetPriceBasisQauntityUnit).Trim();

            string cat = NZ(TAXCategoryCode).Trim().ToUpper();
            // "E" is picked only for a zero rate with a reason. A zero rate without a reason still
            // gives "S".
            if (cat == "") cat = Str2Dbl(TAXPercent) == 0 && NZ(TaxExemptionReason).Trim() != "" ? "E" : "S";
            it.TradeSettlement.TradeTax = new iXML.Trade_Tax
            {
                TypeCode = NZ(TaxTypeCode).Trim() == "" ? "VAT" : TaxTypeCode.Trim().ToUpper(), CategoryCode = cat,
                RateApplicablePercent = AmountText(NZ(TAXPercent).Trim() == "" ? "0" : TAXPercent), Reason = NZ(TaxExemptionReason).Trim(),
            };
            it.TradeSettlement.TradeTax.ApplicablePercent = it.TradeSettlement.TradeTax.RateApplicablePercent;
            if (NZ(TotalAmount).Trim() == "")
            {
                // A zero or blank basis counts as 1. Example: quantity 3 at net 8.50 per 1 gives
                // 25.50. Quantity 2.5 at 0.333 gives 0.8325, which is stored as 0.83.
                double basis = Str2Dbl(NetPriceBasisQuantity) == 0 ? 1 : Str2Dbl(NetPriceBasisQuantity);
                double total = Str2Dbl(it.TradeDelivery.BilledQuantity.BasisQuantity) * Str2Dbl(NetPrice) / basis;
                TotalAmount = Math.Round(total, 2, MidpointRounding.AwayFromZero).ToString("0.00", CultureInfo.InvariantCulture);
            }
            string lt = TotalAmount;
            // The line total is always written with exactly two places. Text that is no number is
            // kept trimmed.
            try { NormalizeAmount(ref lt, 2, true); } catch (Exception) { lt = TotalAmount.Trim(); }
            it.TradeSettlement.Monetary_Summation.LineTotalAmount.wx = lt;
            it.TradeSettlement.Monetary_Summation.LineTotalAmount.CurrencyID = cur;

            ZUGFeRDData.TradeItems = AppendItem(ZUGFeRDData.TradeItems, it);
            LastAddedTradeItem = it;
            LastAddedTradeItemID = ZUGFeRDData.TradeItems.Length - 1;
            // The return value is the 0-based array index of the new item, not its position
            // number.
            return LastAddedTradeItemID;
        }

        private int AddProduct_Comfort_Quick_old1(string PositionID, string ProductName, string ProductDescription, string ProductCode, string ProductNote, double BilledQuantity, string QuantityUnit, double GrossPrice_Per_Unit, string CurrencyID, double Discount_per_Unit, string DiscountText, string TAXPercent, string TaxTypeCode, string TaxExemptionReason, string TAXCategoryCode, string TotalAmount)
        {
            // At most four decimals, with trailing zeros dropped. 2.5 gives "2.5" and 1.23456
            // gives "1.2346".
            Func<double, string> f = d => d.ToString("0.####", CultureInfo.InvariantCulture);
            double net = GrossPrice_Per_Unit - Discount_per_Unit;
            // The total uses the unrounded net price, while the net price is passed with at most
            // four places. Net 0.33333 times 3 gives a total of 1.00 next to a net price of
            // "0.3333".
            if (NZ(TotalAmount).Trim() == "") TotalAmount = Math.Round(net * BilledQuantity, 2, MidpointRounding.AwayFromZero).ToString("0.00", CultureInfo.InvariantCulture);
            if (NZ(CurrencyID).Trim() == "") CurrencyID = InvoiceCurrencyCode;
            // The net price is always passed, so the gross-minus-allowance default in
            // AddProduct_Comfort_old does not apply. A zero discount is passed as a blank
            // allowance, so no allowance entry is created.
            return AddProduct_Comfort_old(PositionID, ProductNote, ProductCode, f(BilledQuantity), QuantityUnit, ProductName, ProductDescription, f(GrossPrice_Per_Unit), CurrencyID, "", "",
                                          false, Discount_per_Unit == 0 ? "" : f(Discount_per_Unit), CurrencyID, DiscountText, f(net), CurrencyID, "", "",
                                          TaxTypeCode, TAXCategoryCode, TAXPercent, TaxExemptionReason, TotalAmount, CurrencyID, "", "");
        }

        private int AddProduct_Comfort_Quick_old(string ProductName, string ProductDescription, string ProductCode, string ProductNote, double BilledQuantity, string QuantityUnit, double GrossPrice_Per_Unit, string CurrencyID, double Discount_per_Unit, string DiscountText, string TAXPercent, string TaxTypeCode, string TaxExemptionReason, string TAXCategoryCode, string TotalAmount)
        {
            return AddProduct_Comfort_Quick_old1("", ProductName, ProductDescription, ProductCode, ProductNote, BilledQuantity, QuantityUnit, GrossPrice_Per_Unit, CurrencyID, Discount_per_Unit, DiscountText, TAXPercent, TaxTypeCode, TaxExemptionReason, TAXCategoryCode, TotalAmount);
        }

        // ------------------------------------------------------------------ reading

        private static XmlElement El(XmlNode n, params string[] path)
        {
            // The walk follows direct children only, takes the first match by local name and
            // ignores namespaces. A missing step gives null, and an empty path returns n itself if
            // it is an element.
            XmlNode cur = n;
            foreach (string p in path)
            {
                if (cur == null) return null;
                XmlNode next = null;
                foreach (XmlNode c in cur.ChildNodes)
                    if (c.NodeType == XmlNodeType.Element && c.LocalName == p) { next = c; break; }
                // A ZUGFeRD 1.0 document names some parts differently.
                string v1;
                // The ZUGFeRD 1.0 name is tried only when the current name has no match at this
                // level.
                if (next == null && ZUGFeRD1Names.TryGetValue(p, out v1))
                    foreach (XmlNode c in cur.ChildNodes)
                        if (c.NodeType == XmlNodeType.Element && c.LocalName == v1) { next = c; break; }
                cur = next;
            }
            return cur as XmlElement;
        }

        private static List<XmlElement> Els(XmlNode n, string name)
        {
            var r = new List<XmlElement>();
            if (n == null) return r;
            foreach (XmlNode c in n.ChildNodes)
                if (c.NodeType == XmlNodeType.Element && c.LocalName == name) r.Add((XmlElement)c);
            string v1;
            // The old name is used only when the current name matched nothing, so the two
            // spellings are never combined in one result.
            if (r.Count == 0 && ZUGFeRD1Names.TryGetValue(name, out v1))
                foreach (XmlNode c in n.ChildNodes)
                    if (c.NodeType == XmlNodeType.Element && c.LocalName == v1) r.Add((XmlElement)c);
            return r;
        }

        private static string Tx(XmlNode n, params string[] path)
        {
            var e = El(n, path);
            // InnerText joins all descendant text. A missing element and an empty one both give
            // "".
            return e == null ? "" : e.InnerText.Trim();
        }

        private static string At(XmlNode n, string attr, params string[] path)
        {
            var e = El(n, path);
            return e == null ? "" : e.GetAttribute(attr).Trim();
        }

        private static iXML.ZUGFeRDProfile ProfileOf(string urn)
        {
            string u = (urn ?? "").ToLowerInvariant();
            // The order of the tests matters. The XRechnung and extended URNs also contain
            // "en16931", and "basicwl" contains "basic". The XRechnung URN written by
            // ForceEN16931Guideline therefore gives xrechnung. Matching ignores case.
            if (u == "") return iXML.ZUGFeRDProfile.not_assigned;
            if (u.Contains("xrechnung")) return iXML.ZUGFeRDProfile.xrechnung;
            if (u.Contains("extended")) return iXML.ZUGFeRDProfile.extended;
            if (u.Contains("minimum")) return iXML.ZUGFeRDProfile.minimum;
            if (u.Contains("basicwl") || u.Contains("basic-wl")) return iXML.ZUGFeRDProfile.basicwl;
            if (u.Contains("basic")) return iXML.ZUGFeRDProfile.basic;
            if (u.Contains("en16931") || u.Contains("comfort")) return iXML.ZUGFeRDProfile.comfort;
            return iXML.ZUGFeRDProfile.unknow;
        }

        /// <summary>
        /// Reads a CII (ZUGFeRD 2 / Factur-X / XRechnung, also ZUGFeRD 1.0) or UBL (Invoice, CreditNote) file into
        /// the model. False when the file can't be read, is not licensed or is no invoice.
        /// </summary>
        private bool FillZUGFeRD_Structure_old(string XMLPath, string Licensekey)
        {
            Last_Error = "";
            XmlDocument doc = LoadXML(XMLPath, Licensekey);
            if (doc == null || doc.DocumentElement == null)
            {
                // A message left by LoadXML is kept. The generic text is used only when it left
                // none.
                if ((Last_Error ?? "").Trim() == "") Last_Error = "XML could not be read: " + XMLPath;
                return false;
            }
            return FillFromDocument(doc);
        }

        private bool FillFromDocument(XmlDocument doc)
        {
            var root = doc.DocumentElement;
            // The model is cleared before reading. After an unknown root or an exception, it stays
            // empty or partly filled rather than keeping the earlier invoice.
            ZUGFeRDData = default(iXML.ZUGFeRD);
            isUBL = false; isUBLCreditNote = false;
            try
            {
                switch (root.LocalName)
                {
                    case "CrossIndustryInvoice":
                        ZUGFeRD_Version = iXML.ZUGFeRDVersion.xInvoice;
                        ReadCII(root);
                        break;
                    case "CrossIndustryDocument":
                        ZUGFeRD_Version = iXML.ZUGFeRDVersion.ZUGFeRD1;
                        ReadCII(root);
                        break;
                    case "Invoice":
                    case "CreditNote":
                        isUBL = true;
                        isUBLCreditNote = root.LocalName == "CreditNote";
                        ZUGFeRD_Version = iXML.ZUGFeRDVersion.xInvoice;
                        ReadUBL(root);
                        break;
                    default:
                        // DocType and the XML attribute values are set only on success.
                        Last_Error = "Not an invoice XML (root " + root.LocalName + ")";
                        return false;
                }
                DocType = root.LocalName;
                SetXMLAttributeValues(ZUGFeRD_Version);
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "FillZUGFeRD_Structure: " + ex.Message;
                return false;
            }
        }

        private static iXML.DocumentType TypeOf(string code)
        {
            int c;
            // Blank, non-numeric, zero or negative codes give Invoice. Any positive number is cast
            // even if the enum has no member for it.
            return int.TryParse(code, out c) && c > 0 ? (iXML.DocumentType)c : iXML.DocumentType.Invoice;
        }

        private static iXML.DocumentDate CiiDate(XmlNode n, params string[] path)
        {
            var e = El(n, path);
            var d = new iXML.DocumentDate();
            if (e == null) return d;
            // The date text is read from DateTimeString when present, otherwise from the element
            // itself. A missing format attribute gives "".
            var s = El(e, "DateTimeString") ?? e;
            d.Document_Date = s.InnerText.Trim();
            d.Document_DateFormat = s.GetAttribute("format").Trim();
            return d;
        }

        private static iXML.ReferencedDocument CiiRef(XmlNode n, string name)
        {
            var e = El(n, name);
            var r = new iXML.ReferencedDocument();
            if (e == null) return r;
            r.IssuerAssignedID = Tx(e, "IssuerAssignedID"); r.LineID = Tx(e, "LineID"); r.TypeCode = Tx(e, "TypeCode");
            var d = CiiDate(e, "FormattedIssueDateTime");
            r.Document_Date = d.Document_Date; r.Document_DateFormat = d.Document_DateFormat;
            return r;
        }

        private static iXML.TradeParty CiiParty(XmlNode e)
        {
            var p = new iXML.TradeParty();
            if (e == null) return p;
            p.ID = Tx(e, "ID");
            foreach (var g in Els(e, "GlobalID")) p.GlobalID = AppendItem(p.GlobalID, new iXML.GlobalID { Value = g.InnerText.Trim(), schemeID = g.GetAttribute("schemeID") });
            p.Name = Tx(e, "Name");
            p.LegalID = Tx(e, "SpecifiedLegalOrganization", "ID"); p.LegalIDSchemeID = At(e, "schemeID", "SpecifiedLegalOrganization", "ID");
            p.TradingBusinessName = Tx(e, "SpecifiedLegalOrganization", "TradingBusinessName");
            // c and a may be null here. Tx and At then give "" for every field.
            var c = El(e, "DefinedTradeContact");
            p.PersonName = Tx(c, "PersonName"); p.Department = Tx(c, "DepartmentName");
            p.Telephone = Tx(c, "TelephoneUniversalCommunication", "CompleteNumber"); p.FAX = Tx(c, "FaxUniversalCommunication", "CompleteNumber");
            p.email = Tx(c, "EmailURIUniversalCommunication", "URIID");
            var a = El(e, "PostalTradeAddress");
            p.PostCode = Tx(a, "PostcodeCode"); p.AddressLine1 = Tx(a, "LineOne"); p.AddressLine2 = Tx(a, "LineTwo"); p.AddressLine3 = Tx(a, "LineThree");
            p.City = Tx(a, "CityName"); p.Country = Tx(a, "CountryID"); p.CountrySubDivisionName = Tx(a, "CountrySubDivisionName");
            p.URIUniversalCommunication.URIID = Tx(e, "URIUniversalCommunication", "URIID");
            p.URIUniversalCommunication.schemeID = At(e, "schemeID", "URIUniversalCommunication", "URIID");
            foreach (var t in Els(e, "SpecifiedTaxRegistration"))
                p.TAX = AppendItem(p.TAX, new iXML.TAX { TAXNumber = Tx(t, "ID"), TAXType = At(t, "schemeID", "ID") });
            return p;
        }

        private static void CopyParty(iXML.TradeParty p, ref iXML.Seller s)
        {
            s.ID = p.ID; s.GlobalID = p.GlobalID; s.Name = p.Name; s.TradingBusinessName = p.TradingBusinessName; s.LegalID = p.LegalID; s.LegalIDSchemeID = p.LegalIDSchemeID;
            s.PersonName = p.PersonName; s.Department = p.Department; s.Telephone = p.Telephone; s.FAX = p.FAX; s.email = p.email; s.PostCode = p.PostCode;
            s.AddressLine1 = p.AddressLine1; s.AddressLine2 = p.AddressLine2; s.AddressLine3 = p.AddressLine3; s.City = p.City; s.Country = p.Country; s.CountrySubDivisionName = p.CountrySubDivisionName;
            s.TAX = p.TAX; s.URIUniversalCommunication = p.URIUniversalCommunication;
        }

        private static void CopyParty(iXML.TradeParty p, ref iXML.Buyer s)
        {
            s.ID = p.ID; s.GlobalID = p.GlobalID; s.Name = p.Name; s.TradingBusinessName = p.TradingBusinessName; s.LegalID = p.LegalID; s.LegalIDSchemeID = p.LegalIDSchemeID;
            s.PersonName = p.PersonName; s.Department = p.Department; s.Telephone = p.Telephone; s.FAX = p.FAX; s.email = p.email; s.PostCode = p.PostCode;
            s.AddressLine1 = p.AddressLine1; s.AddressLine2 = p.AddressLine2; s.AddressLine3 = p.AddressLine3; s.City = p.City; s.Country = p.Country; s.CountrySubDivisionName = p.CountrySubDivisionName;
            s.TAX = p.TAX; s.URIUniversalCommunication = p.URIUniversalCommunication;
        }

        private static iXML.Amount Amt(XmlNode n, params string[] path)
        {
            var e = El(n, path);
            return e == null ? new iXML.Amount() : new iXML.Amount { wx = e.InnerText.Trim(), CurrencyID = e.GetAttribute("currencyID").Trim() };
        }

        private static iXML.Trade_Tax CiiCategoryTax(XmlNode t)
        {
            return new iXML.Trade_Tax { TypeCode = Tx(t, "TypeCode"), CategoryCode = Tx(t, "CategoryCode"), RateApplicablePercent = Tx(t, "RateApplicablePercent"), ApplicablePercent = Tx(t, "RateApplicablePercent"), Reason = Tx(t, "ExemptionReason"), ExemptionReasonCode = Tx(t, "ExemptionReasonCode"), CalculatedAmount = Tx(t, "CalculatedAmount") };
        }

        private void ReadCII(XmlElement root)
        {
            var ctx = El(root, "ExchangedDocumentContext");
            // Only "true", in any case, sets the indicator. "1" counts as false.
            ZUGFeRDData.SpecifiedExchangedDocumentContext.TestIndicator = Tx(ctx, "TestIndicator", "Indicator").ToLower() == "true";
            ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter = Tx(ctx, "BusinessProcessSpecifiedDocumentContextParameter", "ID");
            string guideline = Tx(ctx, "GuidelineSpecifiedDocumentContextParameter", "ID");
            // A ZUGFeRD 1.0 guideline is not kept as text: saved again as D16B, the profile names it.
            if (root.LocalName == "CrossIndustryInvoice") ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR = guideline;
            ZUGFeRD_Profile = ProfileOf(guideline);

            var d = El(root, "ExchangedDocument");
            ZUGFeRDData.HeaderExchangedDocument.Document_ID = Tx(d, "ID");
            ZUGFeRDData.HeaderExchangedDocument.Document_Name = Tx(d, "Name");
            ZUGFeRDData.HeaderExchangedDocument.Document_Type = TypeOf(Tx(d, "TypeCode"));
            var idt = CiiDate(d, "IssueDateTime");
            ZUGFeRDData.HeaderExchangedDocument.Document_Date = idt.Document_Date;
            ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat = idt.Document_DateFormat;
            ZUGFeRDData.HeaderExchangedDocument.Document_IsCopy = Tx(d, "CopyIndicator", "Indicator").ToLower() == "true";
            ZUGFeRDData.HeaderExchangedDocument.Document_Language = Tx(d, "LanguageID");
            foreach (var n in Els(d, "IncludedNote"))
                AddDocumentNote(Tx(n, "Content"), Tx(n, "SubjectCode"), Tx(n, "ContentCode"));

            var tx = El(root, "SupplyChainTradeTransaction");
            var ag = El(tx, "ApplicableHeaderTradeAgreement");
            // BuyerReference is set before the buyer party is copied. CopyParty does not touch it,
            // so it survives.
            ZUGFeRDData.Buyer.BuyerReference = Tx(ag, "BuyerReference");
            CopyParty(CiiParty(El(ag, "SellerTradeParty")), ref ZUGFeRDData.Seller);
            ZUGFeRDData.Seller.Description = Tx(ag, "SellerTradeParty", "Description");
            CopyParty(CiiParty(El(ag, "BuyerTradeParty")), ref ZUGFeRDData.Buyer);
            ZUGFeRDData.Seller.OrderReferencedDocument = CiiRef(ag, "SellerOrderReferencedDocument");
            ZUGFeRDData.Buyer.OrderReferencedDocument = CiiRef(ag, "BuyerOrderReferencedDocument");
            ZUGFeRDData.TradeSettlement.QuotationReferencedDocument = CiiRef(ag, "QuotationReferencedDocument");
            ZUGFeRDData.TradeSettlement.ContractReferencedDocument = CiiRef(ag, "ContractReferencedDocument");
            foreach (var a in Els(ag, "AdditionalReferencedDocument"))
            {
                var r = new iXML.AdditionalReferencedDocument { IssuerAssignedID = Tx(a, "IssuerAssignedID"), URIID = Tx(a, "URIID"), TypeCode = Tx(a, "TypeCode"), Name = Tx(a, "Name"), ReferenceTypeCode = Tx(a, "ReferenceTypeCode"), LineID = Tx(a, "LineID") };
                var b = El(a, "AttachmentBinaryObject");
                if (b != null) { r.AttachmentBinaryObject.mimeCode = b.InnerText.Trim(); r.AttachmentBinaryObject.MimeType = b.GetAttribute("mimeCode"); r.AttachmentBinaryObject.FileName = b.GetAttribute("filename"); }
                var fd = CiiDate(a, "FormattedIssueDateTime");
                r.Document_Date = fd.Document_Date; r.Document_DateFormat = fd.Document_DateFormat;
                ZUGFeRDData.Buyer.AdditionalReferencedDocument = AppendItem(ZUGFeRDData.Buyer.AdditionalReferencedDocument, r);
            }
            ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID = Tx(ag, "SpecifiedProcuringProject", "ID");
            ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name = Tx(ag, "SpecifiedProcuringProject", "Name");

            var dl = El(tx, "ApplicableHeaderTradeDelivery");
            ZUGFeRDData.SupplyChain.ShipToTradeParty = CiiParty(El(dl, "ShipToTradeParty"));
            ZUGFeRDData.SupplyChain.ShipFromTradeParty = CiiParty(El(dl, "ShipFromTradeParty"));
            ZUGFeRDData.SupplyChain.ActualDeliveryDate = CiiDate(dl, "ActualDeliverySupplyChainEvent", "OccurrenceDateTime");
            ZUGFeRDData.SupplyChain.DespatchAdviceReferencedDocument = CiiRef(dl, "DespatchAdviceReferencedDocument");
            ZUGFeRDData.SupplyChain.ReceivingAdviceReferencedDocument = CiiRef(dl, "ReceivingAdviceReferencedDocument");
            ZUGFeRDData.SupplyChain.DeliveryNoteReferencedDocument = CiiRef(dl, "DeliveryNoteReferencedDocument");

            var st = El(tx, "ApplicableHeaderTradeSettlement");
            // s is taken after the quotation and contract references were written, so assigning it
            // back below keeps them.
            var s = ZUGFeRDData.TradeSettlement;
            s.CreditorReferenceID = Tx(st, "CreditorReferenceID");
            s.PaymentReference = Tx(st, "PaymentReference");
            s.TaxCurrencyCode = Tx(st, "TaxCurrencyCode");
            s.InvoiceCurrencyCode = Tx(st, "InvoiceCurrencyCode");
            s.InvoiceeTradeParty = CiiParty(El(st, "InvoiceeTradeParty"));
            s.PayeeTradeParty = CiiParty(El(st, "PayeeTradeParty"));
            foreach (var pe in Els(st, "SpecifiedTradeSettlementPaymentMeans"))
            {
                var pm = new iXML.PaymentMeans { Information = Tx(pe, "Information") };
                int code;
                // A code that does not parse gives NotDefined. Any number is cast, even one
                // without an enum member.
                pm.TypeCode = int.TryParse(Tx(pe, "TypeCode"), out code) ? (iXML.Payment_Means)code : iXML.Payment_Means.NotDefined;
                pm.CardID = Tx(pe, "ApplicableTradeSettlementFinancialCard", "ID"); pm.CardholderName = Tx(pe, "ApplicableTradeSettlementFinancialCard", "CardholderName");
                pm.DebtorFinancialAccount.IBANID = Tx(pe, "PayerPartyDebtorFinancialAccount", "IBANID");
                // Direct debit is inferred only from a non-empty debtor IBAN.
                pm.isDirectDebit = pm.DebtorFinancialAccount.IBANID != "";
                pm.CreditorFinancialAccount.IBANID = Tx(pe, "PayeePartyCreditorFinancialAccount", "IBANID");
                pm.CreditorFinancialAccount.AccountName = Tx(pe, "PayeePartyCreditorFinancialAccount", "AccountName");
                pm.CreditorFinancialAccount.ProprietaryID = Tx(pe, "PayeePartyCreditorFinancialAccount", "ProprietaryID");
                pm.CreditorFinancialAccount.FinancialInstitution.BICID = Tx(pe, "PayeeSpecifiedCreditorFinancialInstitution", "BICID");
                s.PaymentMeans = AppendItem(s.PaymentMeans, pm);
            }
            foreach (var t in Els(st, "ApplicableTradeTax"))
            {
                var tt = new iXML.TradeTax
                {
                    CalculatedAmount = Amt(t, "CalculatedAmount"), TypeCode = Tx(t, "TypeCode"), ExemptionReason = Tx(t, "ExemptionReason"), BasisAmount = Amt(t, "BasisAmount"),
                    LineTotalBasisAmount = Amt(t, "LineTotalBasisAmount"), AllowanceChargeBasisAmount = Amt(t, "AllowanceChargeBasisAmount"), CategoryCode = Tx(t, "CategoryCode"),
                    ExemptionReasonCode = Tx(t, "ExemptionReasonCode"), DueDateTypeCode = Tx(t, "DueDateTypeCode"), RateApplicablePercent = Tx(t, "RateApplicablePercent"), ApplicablePercent = Tx(t, "RateApplicablePercent"),
                };
                var tp = CiiDate(t, "TaxPointDate");
                tt.TaxPointDate = tp.Document_Date; tt.TaxPointDateFormat = tp.Document_DateFormat;
                s.TradeTAX = AppendItem(s.TradeTAX, tt);
            }
            s.BillingSpecifiedPeriod.StartDateTime = CiiDate(st, "BillingSpecifiedPeriod", "StartDateTime");
            s.BillingSpecifiedPeriod.EndDateTime = CiiDate(st, "BillingSpecifiedPeriod", "EndDateTime");
            foreach (var a in Els(st, "SpecifiedTradeAllowanceCharge"))
            {
                var ac = new iXML.TradeAllowanceCharge
                {
                    ChargeIndicator = Tx(a, "ChargeIndicator", "Indicator").ToLower() == "true", SequenceNumeric = Tx(a, "SequenceNumeric"), CalculationPercent = Tx(a, "CalculationPercent"),
                    BasisAmount = Amt(a, "BasisAmount"), ActualAmount = Amt(a, "ActualAmount"), ReasonCode = Tx(a, "ReasonCode"), Reason = Tx(a, "Reason"),
                };
                foreach (var t in Els(a, "CategoryTradeTax")) ac.CategoryTradeTax = AppendItem(ac.CategoryTradeTax, CiiCategoryTax(t));
                s.TradeAllowanceCharge = AppendItem(s.TradeAllowanceCharge, ac);
            }
            foreach (var l in Els(st, "SpecifiedLogisticsServiceCharge"))
            {
                var lc = new iXML.LogisticsServiceCharge { Description = Tx(l, "Description"), AppliedAmount = Amt(l, "AppliedAmount") };
                foreach (var t in Els(l, "AppliedTradeTax")) lc.AppliedTradeTax = AppendItem(lc.AppliedTradeTax, CiiCategoryTax(t));
                s.LogisticsServiceCharge = AppendItem(s.LogisticsServiceCharge, lc);
            }
            foreach (var p in Els(st, "SpecifiedTradePaymentTerms"))
            {
                var pt = new iXML.TradePaymentTerms { Description = Tx(p, "Description"), DueDate = CiiDate(p, "DueDateDateTime"), DirectDebitMandateID = Tx(p, "DirectDebitMandateID") };
                var dt = El(p, "ApplicableTradePaymentDiscountTerms");
                if (dt != null)
                {
                    pt.ApplicableTradePaymentDiscountTerms.BasisDateTime = CiiDate(dt, "BasisDateTime");
                    pt.ApplicableTradePaymentDiscountTerms.BasisPeriod = Tx(dt, "BasisPeriodMeasure");
                    pt.ApplicableTradePaymentDiscountTerms.UnitCode = At(dt, "unitCode", "BasisPeriodMeasure");
                    pt.ApplicableTradePaymentDiscountTerms.BasisAmount = Tx(dt, "BasisAmount");
                    pt.ApplicableTradePaymentDiscountTerms.CalculationPercent = Tx(dt, "CalculationPercent");
                    pt.ApplicableTradePaymentDiscountTerms.ActualDiscountAmount = Tx(dt, "ActualDiscountAmount");
                }
                s.TradePaymentTerms = AppendItem(s.TradePaymentTerms, pt);
            }
            var m = El(st, "SpecifiedTradeSettlementHeaderMonetarySummation");
            s.MonetarySummation.LineTotalAmount = Amt(m, "LineTotalAmount");
            s.MonetarySummation.ChargeTotalAmount = Amt(m, "ChargeTotalAmount");
            s.MonetarySummation.AllowanceTotalAmount = Amt(m, "AllowanceTotalAmount");
            s.MonetarySummation.TaxBasisTotalAmount = Amt(m, "TaxBasisTotalAmount");
            s.MonetarySummation.TaxTotalAmount = Amt(m, "TaxTotalAmount");
            s.MonetarySummation.RoundingAmount = Amt(m, "RoundingAmount");
            s.MonetarySummation.GrandTotalAmount = Amt(m, "GrandTotalAmount");
            s.MonetarySummation.TotalPrepaidAmount = Amt(m, "TotalPrepaidAmount");
            s.MonetarySummation.DuePayableAmount = Amt(m, "DuePayableAmount");
            foreach (var r in Els(st, "InvoiceReferencedDocument"))
            {
                var fd = CiiDate(r, "FormattedIssueDateTime");
                s.InvoiceReferencedDocument = AppendItem(s.InvoiceReferencedDocument, new iXML.InvoiceReferencedDocument { ID = Tx(r, "IssuerAssignedID"), TypeCode = Tx(r, "TypeCode"), IssueDateTime = fd.Document_Date, IssueDateTimeFormat = fd.Document_DateFormat });
            }
            s.ReceivableSpecifiedTradeAccountingAccount = Tx(st, "ReceivableSpecifiedTradeAccountingAccount", "ID");
            foreach (var a in Els(st, "SpecifiedAdvancePayment"))
            {
                var ap = new iXML.SpecifiedAdvancePayment { PaidAmount = Amt(a, "PaidAmount") };
                var rd = CiiDate(a, "FormattedReceivedDateTime");
                ap.ReceivedDateTime = rd.Document_Date; ap.ReceivedDateTimeFormat = rd.Document_DateFormat;
                foreach (var t in Els(a, "IncludedTradeTax"))
                    ap.IncludedTradeTax = AppendItem(ap.IncludedTradeTax, new iXML.TradeTax { CalculatedAmount = Amt(t, "CalculatedAmount"), TypeCode = Tx(t, "TypeCode"), ExemptionReason = Tx(t, "ExemptionReason"), CategoryCode = Tx(t, "CategoryCode"), ExemptionReasonCode = Tx(t, "ExemptionReasonCode"), RateApplicablePercent = Tx(t, "RateApplicablePercent"), ApplicablePercent = Tx(t, "RateApplicablePercent") });
                ap.InvoiceSpecifiedReferencedDocument = CiiRef(a, "InvoiceSpecifiedReferencedDocument");
                s.SpecifiedAdvancePayment = AppendItem(s.SpecifiedAdvancePayment, ap);
            }
            ZUGFeRDData.TradeSettlement = s;

            foreach (var li in Els(tx, "IncludedSupplyChainTradeLineItem"))
            {
                var it = new iXML.TradeItem();
                var ad = El(li, "AssociatedDocumentLineDocument");
                it.PositionNumber_LineID = Tx(ad, "LineID");
                foreach (var n in Els(ad, "IncludedNote"))
                    it.Note = AppendItem(it.Note, new iXML.TradeItemNote { Content = new[] { Tx(n, "Content") }, ContentCode = Tx(n, "ContentCode"), SubjectCode = Tx(n, "SubjectCode") });
                var pr = El(li, "SpecifiedTradeProduct");
                it.TradeProduct.GlobalID.GlobalID = Tx(pr, "GlobalID"); it.TradeProduct.GlobalID.GlobalID_schemeID = At(pr, "schemeID", "GlobalID");
                it.TradeProduct.SellerAssignedID = Tx(pr, "SellerAssignedID"); it.TradeProduct.BuyerAssignedID = Tx(pr, "BuyerAssignedID");
                it.TradeProduct.Name.Value = Tx(pr, "Name"); it.TradeProduct.Description.Value = Tx(pr, "Description");
                foreach (var c in Els(pr, "ApplicableProductCharacteristic"))
                    it.TradeProduct.ApplicableProductCharacteristics = AppendItem(it.TradeProduct.ApplicableProductCharacteristics, new iXML.TradeProductCharacteristic { TypeCode = Tx(c, "TypeCode"), Description = Tx(c, "Description"), ValueMeasure = Tx(c, "ValueMeasure"), ValueMeasureUnitCode = At(c, "unitCode", "ValueMeasure"), CharacteristicsValue = Tx(c, "Value") });
                foreach (var c in Els(pr, "DesignatedProductClassification"))
                    it.TradeProduct.DesignatedProductClassification = AppendItem(it.TradeProduct.DesignatedProductClassification, new iXML.ProductClassification { ClassCode = Tx(c, "ClassCode"), listID = At(c, "listID", "ClassCode"), listVersionID = At(c, "listVersionID", "ClassCode"), ClassName = Tx(c, "ClassName") });
                it.TradeProduct.OriginTradeCountry = Tx(pr, "OriginTradeCountry", "ID");
                var la = El(li, "SpecifiedLineTradeAgreement");
                it.TradeAgreement.BuyerOrderReferencedDocument = CiiRef(la, "BuyerOrderReferencedDocument");
                it.TradeAgreement.ContractReferencedDocument = CiiRef(la, "ContractReferencedDocument");
                var gp = El(la, "GrossPriceProductTradePrice");
                it.TradeAgreement.GrossPriceProductTradePrice.ChargeAmount = Amt(gp, "ChargeAmount");
                it.TradeAgreement.GrossPriceProductTradePrice.BasisQuantity = new iXML.Quantity { BasisQuantity = Tx(gp, "BasisQuantity"), UnitCode = At(gp, "unitCode", "BasisQuantity") };
                foreach (var a in Els(gp, "AppliedTradeAllowanceCharge"))
                    it.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge = AppendItem(it.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge, new iXML.AppliedTradeAllowanceCharge { ChargeIndicator = Tx(a, "ChargeIndicator", "Indicator").ToLower() == "true", CalculationPercent = Tx(a, "CalculationPercent"), BasisAmount = Amt(a, "BasisAmount"), ActualAmount = Amt(a, "ActualAmount"), ReasonCode = Tx(a, "ReasonCode"), Reason = Tx(a, "Reason") });
                var np = El(la, "NetPriceProductTradePrice");
                it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount = Amt(np, "ChargeAmount");
                it.TradeAgreement.NetPriceProductTradePrice.BasisQuantity = new iXML.Quantity { BasisQuantity = Tx(np, "BasisQuantity"), UnitCode = At(np, "unitCode", "BasisQuantity") };
                var ld = El(li, "SpecifiedLineTradeDelivery");
                it.TradeDelivery.BilledQuantity = new iXML.Quantity { BasisQuantity = Tx(ld, "BilledQuantity"), UnitCode = At(ld, "unitCode", "BilledQuantity") };
                it.TradeDelivery.ActualDeliveryDate = CiiDate(ld, "ActualDeliverySupplyChainEvent", "OccurrenceDateTime");
                var dn = CiiRef(ld, "DeliveryNoteReferencedDocument");
                it.DeliveryDocument = new iXML.DeliveryNoteReferencedDocument { IssuerAssignedID = dn.IssuerAssignedID, LineID = dn.LineID, Document_Date = dn.Document_Date, Document_DateFormat = dn.Document_DateFormat };
                var ls = El(li, "SpecifiedLineTradeSettlement");
                // Only the first ApplicableTradeTax of a line is read.
                it.TradeSettlement.TradeTax = CiiCategoryTax(El(ls, "ApplicableTradeTax"));
                it.TradeSettlement.BillingSpecifiedPeriod.StartDateTime = CiiDate(ls, "BillingSpecifiedPeriod", "StartDateTime");
                it.TradeSettlement.BillingSpecifiedPeriod.EndDateTime = CiiDate(ls, "BillingSpecifiedPeriod", "EndDateTime");
                // The period is stored both on the item and on its settlement.
                it.BillingSpecifiedPeriod = it.TradeSettlement.BillingSpecifiedPeriod;
                foreach (var a in Els(ls, "SpecifiedTradeAllowanceCharge"))
                    it.TradeSettlement.AppliedTradeAllowanceCharge = AppendItem(it.TradeSettlement.AppliedTradeAllowanceCharge, new iXML.AppliedTradeAllowanceCharge { ChargeIndicator = Tx(a, "ChargeIndicator", "Indicator").ToLower() == "true", CalculationPercent = Tx(a, "CalculationPercent"), BasisAmount = Amt(a, "BasisAmount"), ActualAmount = Amt(a, "ActualAmount"), ReasonCode = Tx(a, "ReasonCode"), Reason = Tx(a, "Reason") });
                it.TradeSettlement.Monetary_Summation.LineTotalAmount = Amt(ls, "SpecifiedTradeSettlementLineMonetarySummation", "LineTotalAmount");
                it.TradeSettlement.InvoiceReferencedDocument = CiiRef(ls, "InvoiceReferencedDocument");
                // Only the first AdditionalReferencedDocument of a line is read.
                var ar = El(ls, "AdditionalReferencedDocument");
                if (ar != null)
                {
                    it.ReferencedDocument = new iXML.Attachment { IssuerAssignedID = Tx(ar, "IssuerAssignedID"), URIID = Tx(ar, "URIID"), LineID = Tx(ar, "LineID"), TypeCode = Tx(ar, "TypeCode"), Name = Tx(ar, "Name"), ReferenceTypeCode = Tx(ar, "ReferenceTypeCode"), FormattedIssueDateTime = CiiDate(ar, "FormattedIssueDateTime") };
                    var b = El(ar, "AttachmentBinaryObject");
                    if (b != null) { it.ReferencedDocument.AttachmentBinaryObject.mimeCode = b.InnerText.Trim(); it.ReferencedDocument.AttachmentBinaryObject.MimeType = b.GetAttribute("mimeCode"); it.ReferencedDocument.AttachmentBinaryObject.FileName = b.GetAttribute("filename"); }
                }
                it.TradeSettlement.ReceivableSpecifiedTradeAccountingAccount = Tx(ls, "ReceivableSpecifiedTradeAccountingAccount", "ID");
                ZUGFeRDData.TradeItems = AppendItem(ZUGFeRDData.TradeItems, it);
            }
        }

        // ------------------------------------------------------------------ UBL

        private iXML.TradeParty UblParty(XmlNode party)
        {
            var p = new iXML.TradeParty();
            if (party == null) return p;
            var ep = El(party, "EndpointID");
            if (ep != null) { p.URIUniversalCommunication.URIID = ep.InnerText.Trim(); p.URIUniversalCommunication.schemeID = ep.GetAttribute("schemeID"); }
            foreach (var pi in Els(party, "PartyIdentification"))
            {
                var id = El(pi, "ID");
                if (id == null) continue;
                // An ID with a schemeID becomes a GlobalID. Only the first ID without a scheme
                // becomes ID, and later ones without a scheme are dropped.
                if (id.GetAttribute("schemeID").Trim() != "") p.GlobalID = AppendItem(p.GlobalID, new iXML.GlobalID { Value = id.InnerText.Trim(), schemeID = id.GetAttribute("schemeID").Trim() });
                else if ((p.ID ?? "") == "") p.ID = id.InnerText.Trim();
            }
            string partyName = Tx(party, "PartyName", "Name");
            var a = El(party, "PostalAddress");
            p.AddressLine1 = Tx(a, "StreetName"); p.AddressLine2 = Tx(a, "AdditionalStreetName"); p.AddressLine3 = Tx(a, "AddressLine", "Line");
            p.City = Tx(a, "CityName"); p.PostCode = Tx(a, "PostalZone"); p.CountrySubDivisionName = Tx(a, "CountrySubentity"); p.Country = Tx(a, "Country", "IdentificationCode");
            foreach (var ts in Els(party, "PartyTaxScheme"))
                p.TAX = AppendItem(p.TAX, new iXML.TAX { TAXNumber = Tx(ts, "CompanyID"), TAXType = Tx(ts, "TaxScheme", "ID").ToUpper() == "VAT" ? "VA" : "FC" });
            var le = El(party, "PartyLegalEntity");
            string legalName = Tx(le, "RegistrationName");
            p.LegalID = Tx(le, "CompanyID"); p.LegalIDSchemeID = At(le, "schemeID", "CompanyID");
            // The registration name wins. A different party name is kept as trading name:
            // RegistrationName "X Holding" with PartyName "X" gives Name "X Holding" and
            // TradingBusinessName "X".
            p.Name = legalName != "" ? legalName : partyName;
            if (legalName != "" && partyName != "" && partyName != legalName) p.TradingBusinessName = partyName;
            var c = El(party, "Contact");
            p.PersonName = Tx(c, "Name"); p.Telephone = Tx(c, "Telephone"); p.email = Tx(c, "ElectronicMail");
            return p;
        }

        private static iXML.Amount UAmt(XmlNode n, params string[] path) { return Amt(n, path); }

        private void ReadUBL(XmlElement root)
        {
            string guideline = Tx(root, "CustomizationID");
            ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR = guideline;
            ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter = Tx(root, "ProfileID");
            ZUGFeRD_Profile = ProfileOf(guideline);
            var h = ZUGFeRDData.HeaderExchangedDocument;
            h.Document_ID = Tx(root, "ID");
            h.Document_Date = convertUBLdateToCII(Tx(root, "IssueDate"));
            // The format is set to 102 even when IssueDate is missing.
            h.Document_DateFormat = "102";
            string type = isUBLCreditNote ? Tx(root, "CreditNoteTypeCode") : Tx(root, "InvoiceTypeCode");
            // A credit note without a type code becomes CreditNote. An invoice without one becomes
            // Invoice through TypeOf.
            h.Document_Type = type == "" && isUBLCreditNote ? iXML.DocumentType.CreditNote : TypeOf(type);
            ZUGFeRDData.HeaderExchangedDocument = h;
            foreach (var n in Els(root, "Note"))
            {
                string t = n.InnerText.Trim();
                string subject = "";
                // A leading #CODE# marks the note's subject (EN 16931 UBL binding).
                if (t.StartsWith("#") && t.IndexOf('#', 1) > 1) { subject = t.Substring(1, t.IndexOf('#', 1) - 1); t = t.Substring(t.IndexOf('#', 1) + 1); }
                // "#ABC#Hello" gives subject "ABC" and text "Hello". "##Hello" is not split,
                // because the second # must come after at least one character.
                AddDocumentNote(t, subject, "");
            }
            var s = ZUGFeRDData.TradeSettlement;
            s.InvoiceCurrencyCode = Tx(root, "DocumentCurrencyCode");
            s.TaxCurrencyCode = Tx(root, "TaxCurrencyCode");
            ZUGFeRDData.TradeSettlement = s;
            ZUGFeRDData.Buyer.BuyerReference = Tx(root, "BuyerReference");
            ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID = Tx(root, "OrderReference", "ID");
            ZUGFeRDData.Seller.OrderReferencedDocument.IssuerAssignedID = Tx(root, "OrderReference", "SalesOrderID");
            ZUGFeRDData.TradeSettlement.ContractReferencedDocument.IssuerAssignedID = Tx(root, "ContractDocumentReference", "ID");
            ZUGFeRDData.SupplyChain.DespatchAdviceReferencedDocument.IssuerAssignedID = Tx(root, "DespatchDocumentReference", "ID");
            ZUGFeRDData.SupplyChain.ReceivingAdviceReferencedDocument.IssuerAssignedID = Tx(root, "ReceiptDocumentReference", "ID");
            ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID = Tx(root, "ProjectReference", "ID");
            ZUGFeRDData.TradeSettlement.ReceivableSpecifiedTradeAccountingAccount = Tx(root, "AccountingCost");
            var ip = El(root, "InvoicePeriod");
            // Unlike the issue date, a missing period date leaves the format blank.
            ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.StartDateTime = new iXML.DocumentDate { Document_Date = convertUBLdateToCII(Tx(ip, "StartDate")), Document_DateFormat = Tx(ip, "StartDate") == "" ? "" : "102" };
            ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.EndDateTime = new iXML.DocumentDate { Document_Date = convertUBLdateToCII(Tx(ip, "EndDate")), Document_DateFormat = Tx(ip, "EndDate") == "" ? "" : "102" };
            foreach (var br in Els(root, "BillingReference"))
                ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument = AppendItem(ZUGFeRDData.TradeSettlement.InvoiceReferencedDocument, new iXML.InvoiceReferencedDocument { ID = Tx(br, "InvoiceDocumentReference", "ID"), IssueDateTime = convertUBLdateToCII(Tx(br, "InvoiceDocumentReference", "IssueDate")), IssueDateTimeFormat = "102" });
            foreach (var a in Els(root, "AdditionalDocumentReference"))
            {
                // A blank DocumentTypeCode defaults to "916".
                var r = new iXML.AdditionalReferencedDocument { IssuerAssignedID = Tx(a, "ID"), TypeCode = Tx(a, "DocumentTypeCode") == "" ? "916" : Tx(a, "DocumentTypeCode"), Name = Tx(a, "DocumentDescription"), URIID = Tx(a, "Attachment", "ExternalReference", "URI") };
                var b = El(a, "Attachment", "EmbeddedDocumentBinaryObject");
                if (b != null) { r.AttachmentBinaryObject.mimeCode = b.InnerText.Trim(); r.AttachmentBinaryObject.MimeType = b.GetAttribute("mimeCode"); r.AttachmentBinaryObject.FileName = b.GetAttribute("filename"); }
                ZUGFeRDData.Buyer.AdditionalReferencedDocument = AppendItem(ZUGFeRDData.Buyer.AdditionalReferencedDocument, r);
            }
            var sellerRef = ZUGFeRDData.Seller.OrderReferencedDocument;
            CopyParty(UblParty(El(root, "AccountingSupplierParty", "Party")), ref ZUGFeRDData.Seller);
            ZUGFeRDData.Seller.Description = Tx(root, "AccountingSupplierParty", "Party", "PartyLegalEntity", "CompanyLegalForm");
            // The order reference, additional documents and buyer reference read above are put
            // back after each party copy, so the party data cannot replace them.
            ZUGFeRDData.Seller.OrderReferencedDocument = sellerRef;
            var buyerRef = ZUGFeRDData.Buyer.OrderReferencedDocument;
            var buyerDocs = ZUGFeRDData.Buyer.AdditionalReferencedDocument;
            string buyerReference = ZUGFeRDData.Buyer.BuyerReference;
            CopyParty(UblParty(El(root, "AccountingCustomerParty", "Party")), ref ZUGFeRDData.Buyer);
            ZUGFeRDData.Buyer.OrderReferencedDocument = buyerRef; ZUGFeRDData.Buyer.AdditionalReferencedDocument = buyerDocs; ZUGFeRDData.Buyer.BuyerReference = buyerReference;
            var payee = El(root, "PayeeParty");
            if (payee != null) ZUGFeRDData.TradeSettlement.PayeeTradeParty = UblParty(payee);
            var dlv = El(root, "Delivery");
            if (dlv != null)
            {
                string dd = Tx(dlv, "ActualDeliveryDate");
                if (dd != "") ZUGFeRDData.SupplyChain.ActualDeliveryDate = new iXML.DocumentDate { Document_Date = convertUBLdateToCII(dd), Document_DateFormat = "102" };
                // The ship-to party is built only from Delivery. Without that element,
                // ShipToTradeParty and the delivery date keep their defaults.
                var st = new iXML.TradeParty { Name = Tx(dlv, "DeliveryParty", "PartyName", "Name") };
                var la = El(dlv, "DeliveryLocation", "Address");
                st.ID = Tx(dlv, "DeliveryLocation", "ID");
                st.AddressLine1 = Tx(la, "StreetName"); st.AddressLine2 = Tx(la, "AdditionalStreetName"); st.City = Tx(la, "CityName"); st.PostCode = Tx(la, "PostalZone"); st.Country = Tx(la, "Country", "IdentificationCode");
                ZUGFeRDData.SupplyChain.ShipToTradeParty = st;
            }
            foreach (var pe in Els(root, "PaymentMeans"))
            {
                var pm = new iXML.PaymentMeans { Information = At(pe, "name", "PaymentMeansCode") };
                int code;
                pm.TypeCode = int.TryParse(Tx(pe, "PaymentMeansCode"), out code) ? (iXML.Payment_Means)code : iXML.Payment_Means.NotDefined;
                // With several PaymentMeans, the last non-empty PaymentID wins.
                if (Tx(pe, "PaymentID") != "") ZUGFeRDData.TradeSettlement.PaymentReference = Tx(pe, "PaymentID");
                var fa = El(pe, "PayeeFinancialAccount");
                pm.CreditorFinancialAccount.IBANID = Tx(fa, "ID"); pm.CreditorFinancialAccount.AccountName = Tx(fa, "Name");
                pm.CreditorFinancialAccount.FinancialInstitution.BICID = Tx(fa, "FinancialInstitutionBranch", "ID");
                pm.CardID = Tx(pe, "CardAccount", "PrimaryAccountNumberID"); pm.CardholderName = Tx(pe, "CardAccount", "HolderName");
                var mandate = El(pe, "PaymentMandate");
                if (mandate != null)
                {
                    pm.isDirectDebit = true;
                    pm.DebtorFinancialAccount.IBANID = Tx(mandate, "PayerFinancialAccount", "ID");
                    pm.DirectDebitID = Tx(mandate, "ID");
                }
                ZUGFeRDData.TradeSettlement.PaymentMeans = AppendItem(ZUGFeRDData.TradeSettlement.PaymentMeans, pm);
            }
            string due = Tx(root, "DueDate");
            string mandateId = "";
            // The last non-empty mandate ID wins.
            if (ZUGFeRDData.TradeSettlement.PaymentMeans != null) foreach (var pm in ZUGFeRDData.TradeSettlement.PaymentMeans) if ((pm.DirectDebitID ?? "") != "") mandateId = pm.DirectDebitID;
            var terms = Els(root, "PaymentTerms");
            if (terms.Count > 0 || due != "" || mandateId != "")
            {
                // At most one payment terms entry is created, and only the note of the first
                // PaymentTerms element is read.
                var pt = new iXML.TradePaymentTerms { Description = terms.Count > 0 ? Tx(terms[0], "Note") : "", DirectDebitMandateID = mandateId };
                if (due != "") pt.DueDate = new iXML.DocumentDate { Document_Date = convertUBLdateToCII(due), Document_DateFormat = "102" };
                ZUGFeRDData.TradeSettlement.TradePaymentTerms = AppendItem(ZUGFeRDData.TradeSettlement.TradePaymentTerms, pt);
            }
            foreach (var a in Els(root, "AllowanceCharge"))
            {
                var ac = new iXML.TradeAllowanceCharge { ChargeIndicator = Tx(a, "ChargeIndicator").ToLower() == "true", ReasonCode = Tx(a, "AllowanceChargeReasonCode"), Reason = Tx(a, "AllowanceChargeReason"), CalculationPercent = Tx(a, "MultiplierFactorNumeric"), ActualAmount = UAmt(a, "Amount"), BasisAmount = UAmt(a, "BaseAmount") };
                var tc = El(a, "TaxCategory");
                // Only scheme, category and rate are read. Exemption reason and code of the tax
                // category are not.
                if (tc != null) ac.CategoryTradeTax = new[] { new iXML.Trade_Tax { TypeCode = Tx(tc, "TaxScheme", "ID"), CategoryCode = Tx(tc, "ID"), RateApplicablePercent = Tx(tc, "Percent"), ApplicablePercent = Tx(tc, "Percent") } };
                ZUGFeRDData.TradeSettlement.TradeAllowanceCharge = AppendItem(ZUGFeRDData.TradeSettlement.TradeAllowanceCharge, ac);
            }
            foreach (var tt in Els(root, "TaxTotal"))
            {
                var taxAmount = UAmt(tt, "TaxAmount");
                // Only a TaxTotal without a currency or in the invoice currency sets the tax
                // total, and the last such one wins. Subtotals are collected from every TaxTotal.
                if ((taxAmount.CurrencyID ?? "") == "" || taxAmount.CurrencyID == ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode) ZUGFeRDData.TradeSettlement.MonetarySummation.TaxTotalAmount = taxAmount;
                foreach (var sub in Els(tt, "TaxSubtotal"))
                {
                    var tc = El(sub, "TaxCategory");
                    ZUGFeRDData.TradeSettlement.TradeTAX = AppendItem(ZUGFeRDData.TradeSettlement.TradeTAX, new iXML.TradeTax
                    {
                        BasisAmount = UAmt(sub, "TaxableAmount"), CalculatedAmount = UAmt(sub, "TaxAmount"), CategoryCode = Tx(tc, "ID"), RateApplicablePercent = Tx(tc, "Percent"), ApplicablePercent = Tx(tc, "Percent"),
                        ExemptionReasonCode = Tx(tc, "TaxExemptionReasonCode"), ExemptionReason = Tx(tc, "TaxExemptionReason"), TypeCode = Tx(tc, "TaxScheme", "ID"),
                    });
                }
            }
            var lm = El(root, "LegalMonetaryTotal");
            var m = ZUGFeRDData.TradeSettlement.MonetarySummation;
            m.LineTotalAmount = UAmt(lm, "LineExtensionAmount");
            m.TaxBasisTotalAmount = UAmt(lm, "TaxExclusiveAmount");
            // TaxExclusiveAmount maps to the tax basis total and TaxInclusiveAmount to the grand
            // total.
            m.GrandTotalAmount = UAmt(lm, "TaxInclusiveAmount");
            m.AllowanceTotalAmount = UAmt(lm, "AllowanceTotalAmount");
            m.ChargeTotalAmount = UAmt(lm, "ChargeTotalAmount");
            m.TotalPrepaidAmount = UAmt(lm, "PrepaidAmount");
            m.RoundingAmount = UAmt(lm, "PayableRoundingAmount");
            m.DuePayableAmount = UAmt(lm, "PayableAmount");
            ZUGFeRDData.TradeSettlement.MonetarySummation = m;

            foreach (var line in Els(root, isUBLCreditNote ? "CreditNoteLine" : "InvoiceLine"))
            {
                var it = new iXML.TradeItem { PositionNumber_LineID = Tx(line, "ID") };
                foreach (var n in Els(line, "Note")) it.Note = AppendItem(it.Note, new iXML.TradeItemNote { Content = new[] { n.InnerText.Trim() } });
                var q = El(line, isUBLCreditNote ? "CreditedQuantity" : "InvoicedQuantity");
                if (q != null) it.TradeDelivery.BilledQuantity = new iXML.Quantity { BasisQuantity = q.InnerText.Trim(), UnitCode = q.GetAttribute("unitCode") };
                it.TradeSettlement.Monetary_Summation.LineTotalAmount = UAmt(line, "LineExtensionAmount");
                it.TradeAgreement.BuyerOrderReferencedDocument.LineID = Tx(line, "OrderLineReference", "LineID");
                it.TradeSettlement.ReceivableSpecifiedTradeAccountingAccount = Tx(line, "AccountingCost");
                var lp = El(line, "InvoicePeriod");
                if (lp != null)
                {
                    // Unlike the header period, the format 102 is set even when a date is blank.
                    it.BillingSpecifiedPeriod.StartDateTime = new iXML.DocumentDate { Document_Date = convertUBLdateToCII(Tx(lp, "StartDate")), Document_DateFormat = "102" };
                    it.BillingSpecifiedPeriod.EndDateTime = new iXML.DocumentDate { Document_Date = convertUBLdateToCII(Tx(lp, "EndDate")), Document_DateFormat = "102" };
                    it.TradeSettlement.BillingSpecifiedPeriod = it.BillingSpecifiedPeriod;
                }
                foreach (var a in Els(line, "AllowanceCharge"))
                    it.TradeSettlement.AppliedTradeAllowanceCharge = AppendItem(it.TradeSettlement.AppliedTradeAllowanceCharge, new iXML.AppliedTradeAllowanceCharge { ChargeIndicator = Tx(a, "ChargeIndicator").ToLower() == "true", ReasonCode = Tx(a, "AllowanceChargeReasonCode"), Reason = Tx(a, "AllowanceChargeReason"), CalculationPercent = Tx(a, "MultiplierFactorNumeric"), ActualAmount = UAmt(a, "Amount"), BasisAmount = UAmt(a, "BaseAmount") });
                var item = El(line, "Item");
                it.TradeProduct.Description.Value = Tx(item, "Description");
                it.TradeProduct.Name.Value = Tx(item, "Name");
                it.TradeProduct.BuyerAssignedID = Tx(item, "BuyersItemIdentification", "ID");
                it.TradeProduct.SellerAssignedID = Tx(item, "SellersItemIdentification", "ID");
                it.TradeProduct.GlobalID.GlobalID = Tx(item, "StandardItemIdentification", "ID");
                it.TradeProduct.GlobalID.GlobalID_schemeID = At(item, "schemeID", "StandardItemIdentification", "ID");
                it.TradeProduct.OriginTradeCountry = Tx(item, "OriginCountry", "IdentificationCode");
                foreach (var c in Els(item, "CommodityClassification"))
                    it.TradeProduct.DesignatedProductClassification = AppendItem(it.TradeProduct.DesignatedProductClassification, new iXML.ProductClassification { ClassCode = Tx(c, "ItemClassificationCode"), listID = At(c, "listID", "ItemClassificationCode"), listVersionID = At(c, "listVersionID", "ItemClassificationCode") });
                foreach (var c in Els(item, "AdditionalItemProperty"))
                    it.TradeProduct.ApplicableProductCharacteristics = AppendItem(it.TradeProduct.ApplicableProductCharacteristics, new iXML.TradeProductCharacteristic { Description = Tx(c, "Name"), CharacteristicsValue = Tx(c, "Value") });
                var tc = El(item, "ClassifiedTaxCategory");
                it.TradeSettlement.TradeTax = new iXML.Trade_Tax { CategoryCode = Tx(tc, "ID"), RateApplicablePercent = Tx(tc, "Percent"), ApplicablePercent = Tx(tc, "Percent"), TypeCode = Tx(tc, "TaxScheme", "ID") };
                var price = El(line, "Price");
                // PriceAmount is taken as the net price. A price AllowanceCharge supplies the
                // gross price from BaseAmount and is always stored as an allowance.
                it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount = UAmt(price, "PriceAmount");
                var bq = El(price, "BaseQuantity");
                if (bq != null) it.TradeAgreement.NetPriceProductTradePrice.BasisQuantity = new iXML.Quantity { BasisQuantity = bq.InnerText.Trim(), UnitCode = bq.GetAttribute("unitCode") };
                var pa = El(price, "AllowanceCharge");
                if (pa != null)
                {
                    it.TradeAgreement.GrossPriceProductTradePrice.ChargeAmount = UAmt(pa, "BaseAmount");
                    it.TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge = new[] { new iXML.AppliedTradeAllowanceCharge { ChargeIndicator = false, ActualAmount = UAmt(pa, "Amount") } };
                }
                ZUGFeRDData.TradeItems = AppendItem(ZUGFeRDData.TradeItems, it);
            }
        }
    }
}
