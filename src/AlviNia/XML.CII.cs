using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;

namespace AlviNia
{
    /// <summary>
    /// The node builders SaveXML calls: they turn the in-memory invoice into the three parts of a
    /// Cross Industry Invoice (D16B, the syntax of ZUGFeRD 2 / Factur-X / XRechnung) in the order
    /// the schema asks for, or with ZUGFeRD 1.0's names and order. MINIMUM and BASIC WL carry no
    /// line items; MINIMUM keeps only the header fields its profile has.
    /// </summary>
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>The guideline URN written as BT-24.</summary>
        private string GuidelineID()
        {
            // The guideline comes from three sources in falling priority: the data's own context
            // parameter, then the forced field, then the profile. Whitespace-only values count as
            // absent, and the chosen value is trimmed.
            string forced = ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR;
            if (forced != null && forced.Trim() != "") return forced.Trim();
            if (forecedGuidelineSpecifiedDocumentContextParameter != null && forecedGuidelineSpecifiedDocumentContextParameter.Trim() != "") return forecedGuidelineSpecifiedDocumentContextParameter.Trim();
            if (IsZUGFeRD1)
                return "urn:ferd:CrossIndustryDocument:invoice:1p0:" + (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.extended ? "extended" : ZUGFeRD_Profile == iXML.ZUGFeRDProfile.basic || ZUGFeRD_Profile == iXML.ZUGFeRDProfile.minimum || ZUGFeRD_Profile == iXML.ZUGFeRDProfile.basicwl ? "basic" : "comfort");
            switch (ZUGFeRD_Profile)
            {
                case iXML.ZUGFeRDProfile.minimum: return "urn:factur-x.eu:1p0:minimum";
                case iXML.ZUGFeRDProfile.basicwl: return "urn:factur-x.eu:1p0:basicwl";
                case iXML.ZUGFeRDProfile.basic: return "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic";
                case iXML.ZUGFeRDProfile.extended: return "urn:cen.eu:en16931:2017#conformant#urn:factur-x.eu:1p0:extended";
                case iXML.ZUGFeRDProfile.xrechnung: return "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
                default:
                    // KoSIT's rules mean XRechnung (SaveXML also sets IsXRechnung for EXTENDED, so that flag alone does not).
                    if (isKOSIT) return "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
                    return "urn:cen.eu:en16931:2017";
            }
        }

        private bool IsMinimum { get { return ZUGFeRD_Profile == iXML.ZUGFeRDProfile.minimum; } }
        /// <summary>
        /// MINIMUM and BASIC WL carry no line items.
        /// </summary>
        private bool HasNoLines { get { return ZUGFeRD_Profile == iXML.ZUGFeRDProfile.minimum || ZUGFeRD_Profile == iXML.ZUGFeRDProfile.basicwl; } }
        /// <summary>
        /// BASIC WL and BASIC share the smaller set of settlement and tax fields.
        /// </summary>
        private bool IsBasicOrBasicWL { get { return ZUGFeRD_Profile == iXML.ZUGFeRDProfile.basicwl || ZUGFeRD_Profile == iXML.ZUGFeRDProfile.basic; } }
        /// <summary>EN 16931, EXTENDED and XRechnung: the profiles above MINIMUM, BASIC WL and BASIC.</summary>
        private bool IsEN16931OrAbove { get { return !IsMinimum && !IsBasicOrBasicWL; } }
        private bool IsExtended { get { return ZUGFeRD_Profile == iXML.ZUGFeRDProfile.extended; } }

        /// <summary>
        /// ZUGFeRD 1.0 (CrossIndustryDocument) names the same parts differently; the builders
        /// use the D16B names and this gives the 1.0 name where it differs.
        /// </summary>
        internal static readonly System.Collections.Generic.Dictionary<string, string> ZUGFeRD1Names = new System.Collections.Generic.Dictionary<string, string>
        {
            { "ExchangedDocumentContext", "SpecifiedExchangedDocumentContext" },
            { "ExchangedDocument", "HeaderExchangedDocument" },
            { "SupplyChainTradeTransaction", "SpecifiedSupplyChainTradeTransaction" },
            { "ApplicableHeaderTradeAgreement", "ApplicableSupplyChainTradeAgreement" },
            { "ApplicableHeaderTradeDelivery", "ApplicableSupplyChainTradeDelivery" },
            { "ApplicableHeaderTradeSettlement", "ApplicableSupplyChainTradeSettlement" },
            { "SpecifiedLineTradeAgreement", "SpecifiedSupplyChainTradeAgreement" },
            { "SpecifiedLineTradeDelivery", "SpecifiedSupplyChainTradeDelivery" },
            { "SpecifiedLineTradeSettlement", "SpecifiedSupplyChainTradeSettlement" },
            { "SpecifiedTradeSettlementHeaderMonetarySummation", "SpecifiedTradeSettlementMonetarySummation" },
            { "SpecifiedTradeSettlementLineMonetarySummation", "SpecifiedTradeSettlementMonetarySummation" },
            { "RateApplicablePercent", "ApplicablePercent" },
            { "IssuerAssignedID", "ID" },
        };

        private bool IsZUGFeRD1 { get { return ZUGFeRD_Version == iXML.ZUGFeRDVersion.ZUGFeRD1; } }

        private string Named(string name)
        {
            string v1;
            // Names are swapped only for ZUGFeRD 1.0, and names not in the table pass through.
            // Both monetary summations map to one 1.0 name.
            return IsZUGFeRD1 && ZUGFeRD1Names.TryGetValue(name, out v1) ? v1 : name;
        }

        /// <summary>
        /// Ram makes elements in PrefixRAM's namespace. Rsm is for the three top-level parts under
        /// Prefix.
        /// </summary>
        private XmlElement Ram(XmlDocument d, string name) { return d.CreateElement(PrefixRAM, Named(name), PrefixRAMURI); }
        private XmlElement Rsm(XmlDocument d, string name) { return d.CreateElement(Prefix, Named(name), PrefixURI); }

        /// <summary>Appends ram:name with the text when the text is not blank; returns the element or null.</summary>
        private XmlElement Add(XmlElement parent, string name, string text, string attr = null, string attrValue = null)
        {
            // Blank or whitespace text adds nothing and returns null. The text is trimmed, and the
            // attribute is set only when both its name and a non-blank value are given.
            if (text == null || text.Trim() == "") return null;
            var e = Ram(parent.OwnerDocument, name);
            e.InnerText = text.Trim();
            if (attr != null && attrValue != null && attrValue.Trim() != "") e.SetAttribute(attr, attrValue.Trim());
            parent.AppendChild(e);
            return e;
        }

        private XmlElement AddAmount(XmlElement parent, string name, string amount, string currency = null)
        {
            // currencyID is set only when a currency is passed in. The amount text goes through
            // AmountText first.
            return Add(parent, name, AmountText(amount), currency == null ? null : "currencyID", currency);
        }

        private XmlElement Node(XmlElement parent, string name)
        {
            var e = Ram(parent.OwnerDocument, name);
            parent.AppendChild(e);
            return e;
        }

        /// <summary>ram:name/udt:DateTimeString (or udt:DateString) format="102"; nothing for a blank date.</summary>
        private void AddDate(XmlElement parent, string name, string date, string format, string type = "DateTimeString")
        {
            if (date == null || date.Trim() == "") return;
            var e = Node(parent, name);
            var s = parent.OwnerDocument.CreateElement(PrefixUDT, type, PrefixUDTURI);
            // A blank format means "102". The same trimmed format is used for the attribute and
            // for formatting the date text.
            if (format == null || format.Trim() == "") format = "102";
            s.SetAttribute("format", format.Trim());
            s.InnerText = get_DateFormat(date, format.Trim());
            e.AppendChild(s);
        }

        private void AddIndicator(XmlElement parent, string name, bool value)
        {
            var e = Node(parent, name);
            var s = parent.OwnerDocument.CreateElement(PrefixUDT, "Indicator", PrefixUDTURI);
            s.InnerText = value ? "true" : "false";
            e.AppendChild(s);
        }

        private void AddReferenced(XmlElement parent, string name, iXML.ReferencedDocument d, bool withDate = true)
        {
            // A reference is written only when it has an issuer ID or a line ID. LineID is added
            // only for EN 16931 and above.
            if ((d.IssuerAssignedID ?? "").Trim() == "" && (d.LineID ?? "").Trim() == "") return;
            var e = Node(parent, name);
            Add(e, "IssuerAssignedID", d.IssuerAssignedID);
            if (IsEN16931OrAbove) Add(e, "LineID", d.LineID);
            if (withDate) FormattedDate(e, d.Document_Date, d.Document_DateFormat);
        }

        private void FormattedDate(XmlElement e, string date, string format)
        {
            if (date == null || date.Trim() == "") return;
            var f = Node(e, "FormattedIssueDateTime");
            // Formatted dates use the qdt namespace, unlike AddDate, which uses udt.
            var s = e.OwnerDocument.CreateElement("qdt", "DateTimeString", PrefixQDTURI2);
            s.SetAttribute("format", (format ?? "").Trim() == "" ? "102" : format.Trim());
            s.InnerText = get_DateFormat(date, (format ?? "").Trim() == "" ? "102" : format.Trim());
            f.AppendChild(s);
        }

        /// <summary>A trade party in the order the schema lists its fields.</summary>
        private XmlElement PartyNode(XmlDocument d, string name, iXML.TradeParty p, bool isSeller)
        {
            var e = Ram(d, name);
            if (!IsMinimum) Add(e, "ID", p.ID);
            if (p.GlobalID != null && !IsMinimum)
                foreach (var g in p.GlobalID) Add(e, "GlobalID", g.Value, "schemeID", g.schemeID);
            Add(e, "Name", p.Name);
            // EN 16931, EXTENDED and XRechnung carry the contact (BG-6) and the seller's additional legal information (BT-33)
            bool contact = IsEN16931OrAbove;
            // BT-33 is read from ZUGFeRDData.Seller, because AsParty does not copy Description.
            // ZUGFeRD 1.0 never gets it.
            if (isSeller && contact && !IsZUGFeRD1) Add(e, "Description", ZUGFeRDData.Seller.Description);
            // A legal organisation is written for a legal ID in any profile. A trading name alone
            // creates it in all profiles except MINIMUM.
            if ((p.LegalID ?? "").Trim() != "" || ((p.TradingBusinessName ?? "").Trim() != "" && !IsMinimum))
            {
                var lo = Node(e, "SpecifiedLegalOrganization");
                Add(lo, "ID", p.LegalID, "schemeID", p.LegalIDSchemeID);
                if (!IsMinimum) Add(lo, "TradingBusinessName", p.TradingBusinessName);
            }
            // The contact is written for EN 16931 and above when any of name, department, phone,
            // fax or email has text. Fax is written only in EXTENDED.
            if (contact && ((p.PersonName ?? "") + (p.Department ?? "") + (p.Telephone ?? "") + (p.FAX ?? "") + (p.email ?? "")).Trim() != "")
            {
                var c = Node(e, "DefinedTradeContact");
                // BT-41 is one element: the person's name, else the department (CII-SR-465).
                if ((p.PersonName ?? "").Trim() != "") Add(c, "PersonName", p.PersonName);
                else Add(c, "DepartmentName", p.Department);
                if ((p.Telephone ?? "").Trim() != "") Add(Node(c, "TelephoneUniversalCommunication"), "CompleteNumber", p.Telephone);
                if ((p.FAX ?? "").Trim() != "" && IsExtended) Add(Node(c, "FaxUniversalCommunication"), "CompleteNumber", p.FAX);
                if ((p.email ?? "").Trim() != "") Add(Node(c, "EmailURIUniversalCommunication"), "URIID", p.email);
            }
            // In MINIMUM only the seller keeps an address, and of it only CountryID. The buyer's
            // address and tax registrations are dropped.
            if (isSeller || !IsMinimum)
            {
                // The address is written only when postcode, line one, city or country has text.
                // Lines two and three alone do not create it.
                if (((p.PostCode ?? "") + (p.AddressLine1 ?? "") + (p.City ?? "") + (p.Country ?? "")).Trim() != "")
                {
                    var a = Node(e, "PostalTradeAddress");
                    if (!IsMinimum)
                    {
                        Add(a, "PostcodeCode", p.PostCode);
                        Add(a, "LineOne", p.AddressLine1);
                        Add(a, "LineTwo", p.AddressLine2);
                        Add(a, "LineThree", p.AddressLine3);
                        Add(a, "CityName", p.City);
                    }
                    Add(a, "CountryID", p.Country);
                    if (!IsMinimum) Add(a, "CountrySubDivisionName", p.CountrySubDivisionName);
                }
            }
            if (!IsMinimum && (p.URIUniversalCommunication.URIID ?? "").Trim() != "")
                Add(Node(e, "URIUniversalCommunication"), "URIID", p.URIUniversalCommunication.URIID, "schemeID", (p.URIUniversalCommunication.schemeID ?? "").Trim() == "" ? "EM" : p.URIUniversalCommunication.schemeID);
            // The seller's tax registrations go out in every profile, other parties' in all but
            // MINIMUM. Each entry gives one SpecifiedTaxRegistration with TAXType as schemeID.
            if (p.TAX != null && (isSeller || !IsMinimum))
                foreach (var t in p.TAX)
                    Add(Node(e, "SpecifiedTaxRegistration"), "ID", t.TAXNumber, "schemeID", t.TAXType);
            return e;
        }

        /// <summary>
        /// Copies the seller's fields into a TradeParty so that PartyNode serves every party.
        /// Fields not copied, such as Description, BuyerReference and the order references, are
        /// read from ZUGFeRDData directly.
        /// </summary>
        private static iXML.TradeParty AsParty(iXML.Seller s)
        {
            return new iXML.TradeParty { ID = s.ID, GlobalID = s.GlobalID, Name = s.Name, TradingBusinessName = s.TradingBusinessName, LegalID = s.LegalID, LegalIDSchemeID = s.LegalIDSchemeID, PersonName = s.PersonName, Department = s.Department, Telephone = s.Telephone, FAX = s.FAX, email = s.email, PostCode = s.PostCode, AddressLine1 = s.AddressLine1, AddressLine2 = s.AddressLine2, AddressLine3 = s.AddressLine3, City = s.City, Country = s.Country, CountrySubDivisionName = s.CountrySubDivisionName, TAX = s.TAX, URIUniversalCommunication = s.URIUniversalCommunication };
        }

        private static iXML.TradeParty AsParty(iXML.Buyer s)
        {
            return new iXML.TradeParty { ID = s.ID, GlobalID = s.GlobalID, Name = s.Name, TradingBusinessName = s.TradingBusinessName, LegalID = s.LegalID, LegalIDSchemeID = s.LegalIDSchemeID, PersonName = s.PersonName, Department = s.Department, Telephone = s.Telephone, FAX = s.FAX, email = s.email, PostCode = s.PostCode, AddressLine1 = s.AddressLine1, AddressLine2 = s.AddressLine2, AddressLine3 = s.AddressLine3, City = s.City, Country = s.Country, CountrySubDivisionName = s.CountrySubDivisionName, TAX = s.TAX, URIUniversalCommunication = s.URIUniversalCommunication };
        }

        /// <summary>
        /// A party counts as empty when name, ID and city are all blank and it has no global ID. A
        /// party with only an address line or a tax number is therefore left out.
        /// </summary>
        private static bool PartyEmpty(iXML.TradeParty p) { return ((p.Name ?? "") + (p.ID ?? "") + (p.City ?? "")).Trim() == "" && (p.GlobalID == null || p.GlobalID.Length == 0); }

        // ------------------------------------------------------------------ header

        private XmlElement get_SpecifiedExchangedDocumentContext(XmlDocument xmlDoc)
        {
            var e = Rsm(xmlDoc, "ExchangedDocumentContext");
            // TestIndicator is written only when true, and only for ZUGFeRD 1.0 or EN 16931 and
            // above. In MINIMUM, BASIC WL and BASIC it is dropped even if set.
            if (ZUGFeRDData.SpecifiedExchangedDocumentContext.TestIndicator && (IsZUGFeRD1 || IsEN16931OrAbove)) AddIndicator(e, "TestIndicator", true);
            string bp = ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter;
            // A blank business process (BT-23) gets the Peppol billing process ID when the profile
            // is XRechnung or the guideline URN contains "xrechnung". This also fires for a forced
            // guideline. Contains is case-sensitive, so only the lower-case spelling matches.
            if ((bp ?? "").Trim() == "" && (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.xrechnung || GuidelineID().Contains("xrechnung"))) bp = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0";
            if ((bp ?? "").Trim() != "") Add(Node(e, "BusinessProcessSpecifiedDocumentContextParameter"), "ID", bp);
            Add(Node(e, "GuidelineSpecifiedDocumentContextParameter"), "ID", GuidelineID());
            return e;
        }

        private XmlElement get_HeaderExchangedDocument(XmlDocument xmlDoc)
        {
            var h = ZUGFeRDData.HeaderExchangedDocument;
            var e = Rsm(xmlDoc, "ExchangedDocument");
            Add(e, "ID", h.Document_ID);
            if (IsExtended) Add(e, "Name", h.Document_Name);
            // An unset document type (0) is written as Invoice. The enum's integer value is the
            // code that goes out.
            Add(e, "TypeCode", ((int)(h.Document_Type == 0 ? iXML.DocumentType.Invoice : h.Document_Type)).ToString(CultureInfo.InvariantCulture));
            AddDate(e, "IssueDateTime", h.Document_Date, h.Document_DateFormat);
            if (IsExtended && h.Document_IsCopy) AddIndicator(e, "CopyIndicator", true);
            if (IsExtended) Add(e, "LanguageID", h.Document_Language);
            if (h.Document_Note != null && !IsMinimum)
                foreach (var n in h.Document_Note)
                {
                    if ((n.Content ?? "").Trim() == "") continue;
                    var ne = Node(e, "IncludedNote");
                    if (IsExtended) Add(ne, "ContentCode", n.ContentCode);
                    Add(ne, "Content", n.Content);
                    Add(ne, "SubjectCode", n.SubjectCode);
                }
            return e;
        }

        private XmlElement get_SpecifiedSupplyChainTradeTransaction(XmlDocument xmlDoc)
        {
            var e = Rsm(xmlDoc, "SupplyChainTradeTransaction");
            // ZUGFeRD 1.0 puts the header parts before the line items, D16B after them.
            if (IsZUGFeRD1)
            {
                e.AppendChild(HeaderTradeAgreement(xmlDoc));
                e.AppendChild(HeaderTradeDelivery(xmlDoc));
                e.AppendChild(HeaderTradeSettlement(xmlDoc));
            }
            // MINIMUM and BASIC WL write no line items even when TradeItems has entries. A null
            // array also writes none.
            if (!HasNoLines && ZUGFeRDData.TradeItems != null)
            {
                for (int i = 0; i < ZUGFeRDData.TradeItems.Length; i++)
                {
                    var item = ZUGFeRDData.TradeItems[i];
                    // A blank line ID becomes the 1-based position, e.g. the item at index 2 gets
                    // "3". The builders below read item after this assignment, so no line goes out
                    // without a LineID.
                    if ((item.PositionNumber_LineID ?? "").Trim() == "") item.PositionNumber_LineID = (i + 1).ToString(CultureInfo.InvariantCulture);
                    var li = Ram(xmlDoc, "IncludedSupplyChainTradeLineItem");
                    // The five children are appended in this order, and the output keeps it.
                    li.AppendChild(get_AssociatedDocumentLineDocument(xmlDoc, item));
                    li.AppendChild(get_SpecifiedTradeProduct(xmlDoc, item));
                    li.AppendChild(get_SpecifiedSupplyChainTradeAgreement(xmlDoc, item, i));
                    li.AppendChild(get_SpecifiedSupplyChainTradeDelivery(xmlDoc, item, i));
                    li.AppendChild(get_SpecifiedSupplyChainTradeSettlement(xmlDoc, item));
                    e.AppendChild(li);
                }
            }
            if (!IsZUGFeRD1)
            {
                e.AppendChild(HeaderTradeAgreement(xmlDoc));
                e.AppendChild(HeaderTradeDelivery(xmlDoc));
                e.AppendChild(HeaderTradeSettlement(xmlDoc));
            }
            return e;
        }

        private XmlElement HeaderTradeAgreement(XmlDocument d)
        {
            var e = Ram(d, "ApplicableHeaderTradeAgreement");
            Add(e, "BuyerReference", ZUGFeRDData.Buyer.BuyerReference);
            e.AppendChild(PartyNode(d, "SellerTradeParty", AsParty(ZUGFeRDData.Seller), true));
            e.AppendChild(PartyNode(d, "BuyerTradeParty", AsParty(ZUGFeRDData.Buyer), false));
            // Seller order references need EN 16931 and above, quotations need EXTENDED, and
            // contracts are written in all but MINIMUM. The document date is written only in
            // EXTENDED.
            if (IsEN16931OrAbove) AddReferenced(e, "SellerOrderReferencedDocument", ZUGFeRDData.Seller.OrderReferencedDocument, IsExtended);
            AddReferenced(e, "BuyerOrderReferencedDocument", ZUGFeRDData.Buyer.OrderReferencedDocument, IsExtended);
            if (IsExtended) AddReferenced(e, "QuotationReferencedDocument", ZUGFeRDData.TradeSettlement.QuotationReferencedDocument);
            if (!IsMinimum) AddReferenced(e, "ContractReferencedDocument", ZUGFeRDData.TradeSettlement.ContractReferencedDocument, IsExtended);
            if (IsEN16931OrAbove && ZUGFeRDData.Buyer.AdditionalReferencedDocument != null)
                foreach (var a in ZUGFeRDData.Buyer.AdditionalReferencedDocument)
                {
                    var ae = Node(e, "AdditionalReferencedDocument");
                    Add(ae, "IssuerAssignedID", a.IssuerAssignedID);
                    Add(ae, "URIID", a.URIID);
                    // A blank type code defaults to "916".
                    Add(ae, "TypeCode", (a.TypeCode ?? "").Trim() == "" ? "916" : a.TypeCode);
                    Add(ae, "Name", a.Name);
                    // The element's text comes from the mimeCode member, and its mimeCode
                    // attribute comes from MimeType. A blank MimeType defaults to
                    // application/octet-stream.
                    if ((a.AttachmentBinaryObject.mimeCode ?? "").Trim().Length > 0)
                    {
                        var b = Add(ae, "AttachmentBinaryObject", a.AttachmentBinaryObject.mimeCode);
                        b.SetAttribute("mimeCode", (a.AttachmentBinaryObject.MimeType ?? "").Trim() == "" ? "application/octet-stream" : a.AttachmentBinaryObject.MimeType);
                        b.SetAttribute("filename", a.AttachmentBinaryObject.FileName ?? "");
                    }
                    Add(ae, "ReferenceTypeCode", a.ReferenceTypeCode);
                    FormattedDate(ae, a.Document_Date, a.Document_DateFormat);
                }
            if (IsEN16931OrAbove && (ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID ?? "").Trim() != "")
            {
                var pe = Node(e, "SpecifiedProcuringProject");
                Add(pe, "ID", ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID);
                // The project is written only when it has an ID, and then always with a name;
                // "Project" stands in for a blank one.
                Add(pe, "Name", (ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name ?? "").Trim() == "" ? "Project" : ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name);
            }
            return e;
        }

        private XmlElement HeaderTradeDelivery(XmlDocument d)
        {
            var e = Ram(d, "ApplicableHeaderTradeDelivery");
            // MINIMUM keeps the delivery element but leaves it empty, so the transaction still has
            // all three header parts.
            if (IsMinimum) return e;
            var sc = ZUGFeRDData.SupplyChain;
            // Ship-to goes out in every profile but MINIMUM, ship-from only in EXTENDED, and only
            // when PartyEmpty is false.
            if (!PartyEmpty(sc.ShipToTradeParty)) e.AppendChild(PartyNode(d, "ShipToTradeParty", sc.ShipToTradeParty, false));
            if (IsExtended && !PartyEmpty(sc.ShipFromTradeParty)) e.AppendChild(PartyNode(d, "ShipFromTradeParty", sc.ShipFromTradeParty, false));
            if ((sc.ActualDeliveryDate.Document_Date ?? "").Trim() != "")
                AddDate(Node(e, "ActualDeliverySupplyChainEvent"), "OccurrenceDateTime", sc.ActualDeliveryDate.Document_Date, sc.ActualDeliveryDate.Document_DateFormat);
            AddReferenced(e, "DespatchAdviceReferencedDocument", sc.DespatchAdviceReferencedDocument, IsExtended);
            if (IsExtended) AddReferenced(e, "ReceivingAdviceReferencedDocument", sc.ReceivingAdviceReferencedDocument);
            if (IsExtended) AddReferenced(e, "DeliveryNoteReferencedDocument", sc.DeliveryNoteReferencedDocument);
            return e;
        }

        private void TaxNode(XmlElement parent, iXML.TradeTax t, string currency)
        {
            var e = Node(parent, "ApplicableTradeTax");
            AddAmount(e, "CalculatedAmount", t.CalculatedAmount.wx);
            Add(e, "TypeCode", (t.TypeCode ?? "").Trim() == "" ? "VAT" : t.TypeCode);
            Add(e, "ExemptionReason", t.ExemptionReason);
            AddAmount(e, "BasisAmount", t.BasisAmount.wx);
            if (IsExtended) AddAmount(e, "LineTotalBasisAmount", t.LineTotalBasisAmount.wx);
            if (IsExtended) AddAmount(e, "AllowanceChargeBasisAmount", t.AllowanceChargeBasisAmount.wx);
            Add(e, "CategoryCode", t.CategoryCode);
            Add(e, "ExemptionReasonCode", t.ExemptionReasonCode);
            // The tax point date is not written for BASIC or BASIC WL.
            if ((t.TaxPointDate ?? "").Trim() != "" && !IsBasicOrBasicWL) AddDate(e, "TaxPointDate", t.TaxPointDate, t.TaxPointDateFormat, "DateString");
            Add(e, "DueDateTypeCode", t.DueDateTypeCode);
            // RateApplicablePercent is preferred and ApplicablePercent is the fallback. The same
            // rule holds wherever a rate is written.
            string rate = (t.RateApplicablePercent ?? "").Trim() != "" ? t.RateApplicablePercent : t.ApplicablePercent;
            AddAmount(e, "RateApplicablePercent", rate);
        }

        private void CategoryTax(XmlElement parent, string name, iXML.Trade_Tax[] taxes)
        {
            if (taxes == null) return;
            foreach (var t in taxes)
            {
                var e = Node(parent, name);
                Add(e, "TypeCode", (t.TypeCode ?? "").Trim() == "" ? "VAT" : t.TypeCode);
                if (IsExtended) Add(e, "ExemptionReason", t.Reason);
                Add(e, "CategoryCode", t.CategoryCode);
                if (IsExtended) Add(e, "ExemptionReasonCode", t.ExemptionReasonCode);
                AddAmount(e, "RateApplicablePercent", (t.RateApplicablePercent ?? "").Trim() != "" ? t.RateApplicablePercent : t.ApplicablePercent);
            }
        }

        private XmlElement HeaderTradeSettlement(XmlDocument d)
        {
            var s = ZUGFeRDData.TradeSettlement;
            var e = Ram(d, "ApplicableHeaderTradeSettlement");
            string cur = InvoiceCurrencyCode;
            if (!IsMinimum)
            {
                Add(e, "CreditorReferenceID", s.CreditorReferenceID);
                Add(e, "PaymentReference", s.PaymentReference);
                Add(e, "TaxCurrencyCode", s.TaxCurrencyCode);
            }
            Add(e, "InvoiceCurrencyCode", cur);
            // MINIMUM ends here with the currency and four totals. There are no parties, payment
            // means, tax breakdown or terms.
            if (IsMinimum)
            {
                var mm = Node(e, "SpecifiedTradeSettlementHeaderMonetarySummation");
                AddAmount(mm, "TaxBasisTotalAmount", s.MonetarySummation.TaxBasisTotalAmount.wx);
                // Of the totals, only TaxTotalAmount carries a currencyID.
                AddAmount(mm, "TaxTotalAmount", s.MonetarySummation.TaxTotalAmount.wx, cur);
                AddAmount(mm, "GrandTotalAmount", s.MonetarySummation.GrandTotalAmount.wx);
                AddAmount(mm, "DuePayableAmount", s.MonetarySummation.DuePayableAmount.wx);
                return e;
            }
            if (IsExtended && !PartyEmpty(s.InvoiceeTradeParty)) e.AppendChild(PartyNode(d, "InvoiceeTradeParty", s.InvoiceeTradeParty, false));
            if (!PartyEmpty(s.PayeeTradeParty)) e.AppendChild(PartyNode(d, "PayeeTradeParty", s.PayeeTradeParty, false));
            if (s.PaymentMeans != null)
                foreach (var pm in s.PaymentMeans)
                {
                    var pe = Node(e, "SpecifiedTradeSettlementPaymentMeans");
                    // An unset payment means type (0) becomes NotDefined. The enum's integer value
                    // is the code written.
                    Add(pe, "TypeCode", ((int)(pm.TypeCode == 0 ? iXML.Payment_Means.NotDefined : pm.TypeCode)).ToString(CultureInfo.InvariantCulture));
                    if (!IsBasicOrBasicWL) Add(pe, "Information", pm.Information);
                    if ((pm.CardID ?? "").Trim() != "" && !IsBasicOrBasicWL)
                    {
                        var ce = Node(pe, "ApplicableTradeSettlementFinancialCard");
                        Add(ce, "ID", pm.CardID);
                        Add(ce, "CardholderName", pm.CardholderName);
                    }
                    if ((pm.DebtorFinancialAccount.IBANID ?? "").Trim() != "") Add(Node(pe, "PayerPartyDebtorFinancialAccount"), "IBANID", pm.DebtorFinancialAccount.IBANID);
                    var ca = pm.CreditorFinancialAccount;
                    if (((ca.IBANID ?? "") + (ca.ProprietaryID ?? "")).Trim() != "")
                    {
                        var ae = Node(pe, "PayeePartyCreditorFinancialAccount");
                        Add(ae, "IBANID", ca.IBANID);
                        if (!IsBasicOrBasicWL) Add(ae, "AccountName", ca.AccountName);
                        Add(ae, "ProprietaryID", ca.ProprietaryID);
                    }
                    if ((ca.FinancialInstitution.BICID ?? "").Trim() != "" && !IsBasicOrBasicWL) Add(Node(pe, "PayeeSpecifiedCreditorFinancialInstitution"), "BICID", ca.FinancialInstitution.BICID);
                }
            if (s.TradeTAX != null)
                foreach (var t in s.TradeTAX) TaxNode(e, t, cur);
            // The period is written when either date is set. A blank date is skipped by AddDate,
            // so only the set date appears.
            if ((s.BillingSpecifiedPeriod.StartDateTime.Document_Date ?? "").Trim() != "" || (s.BillingSpecifiedPeriod.EndDateTime.Document_Date ?? "").Trim() != "")
            {
                var be = Node(e, "BillingSpecifiedPeriod");
                AddDate(be, "StartDateTime", s.BillingSpecifiedPeriod.StartDateTime.Document_Date, s.BillingSpecifiedPeriod.StartDateTime.Document_DateFormat);
                AddDate(be, "EndDateTime", s.BillingSpecifiedPeriod.EndDateTime.Document_Date, s.BillingSpecifiedPeriod.EndDateTime.Document_DateFormat);
            }
            if (s.TradeAllowanceCharge != null)
                foreach (var a in s.TradeAllowanceCharge)
                {
                    var ae = Node(e, "SpecifiedTradeAllowanceCharge");
                    AddIndicator(ae, "ChargeIndicator", a.ChargeIndicator);
                    if (IsExtended) Add(ae, "SequenceNumeric", a.SequenceNumeric);
                    AddAmount(ae, "CalculationPercent", a.CalculationPercent);
                    AddAmount(ae, "BasisAmount", a.BasisAmount.wx);
                    AddAmount(ae, "ActualAmount", a.ActualAmount.wx);
                    Add(ae, "ReasonCode", a.ReasonCode);
                    Add(ae, "Reason", a.Reason);
                    CategoryTax(ae, "CategoryTradeTax", a.CategoryTradeTax);
                }
            if (IsExtended && s.LogisticsServiceCharge != null)
                foreach (var l in s.LogisticsServiceCharge)
                {
                    var le = Node(e, "SpecifiedLogisticsServiceCharge");
                    Add(le, "Description", l.Description);
                    AddAmount(le, "AppliedAmount", l.AppliedAmount.wx);
                    CategoryTax(le, "AppliedTradeTax", l.AppliedTradeTax);
                }
            // A direct debit's mandate (BT-89) belongs to the payment terms; without terms it gets one of its own.
            string mandate = "";
            // Only the first payment means that is a direct debit with a non-blank ID supplies the
            // mandate. Later direct debits are not looked at.
            if (s.PaymentMeans != null)
                foreach (var pm in s.PaymentMeans)
                    if (pm.isDirectDebit && (pm.DirectDebitID ?? "").Trim() != "") { mandate = pm.DirectDebitID; break; }
            var terms = s.TradePaymentTerms;
            // A synthesized term has only blank fields, so it carries nothing but the mandate.
            if ((terms == null || terms.Length == 0) && mandate != "") terms = new[] { new iXML.TradePaymentTerms() };
            if (terms != null)
                foreach (var pt in terms)
                {
                    var te = Node(e, "SpecifiedTradePaymentTerms");
                    Add(te, "Description", pt.Description);
                    AddDate(te, "DueDateDateTime", pt.DueDate.Document_Date, pt.DueDate.Document_DateFormat);
                    // A term's own mandate wins. Every term without one gets the shared mandate,
                    // so several terms can carry the same ID.
                    Add(te, "DirectDebitMandateID", (pt.DirectDebitMandateID ?? "").Trim() != "" ? pt.DirectDebitMandateID : mandate);
                    var dt = pt.ApplicableTradePaymentDiscountTerms;
                    // Discount terms go out only in EXTENDED, and only when a percent or an amount
                    // is given.
                    if (IsExtended && ((dt.CalculationPercent ?? "") + (dt.ActualDiscountAmount ?? "")).Trim() != "")
                    {
                        var de = Node(te, "ApplicableTradePaymentDiscountTerms");
                        AddDate(de, "BasisDateTime", dt.BasisDateTime.Document_Date, dt.BasisDateTime.Document_DateFormat);
                        // A blank unit for the basis period defaults to "DAY".
                        Add(de, "BasisPeriodMeasure", dt.BasisPeriod, "unitCode", (dt.UnitCode ?? "").Trim() == "" ? "DAY" : dt.UnitCode);
                        AddAmount(de, "BasisAmount", dt.BasisAmount);
                        AddAmount(de, "CalculationPercent", dt.CalculationPercent);
                        AddAmount(de, "ActualDiscountAmount", dt.ActualDiscountAmount);
                    }
                }
            var m = s.MonetarySummation;
            var me = Node(e, "SpecifiedTradeSettlementHeaderMonetarySummation");
            AddAmount(me, "LineTotalAmount", m.LineTotalAmount.wx);
            AddAmount(me, "ChargeTotalAmount", m.ChargeTotalAmount.wx);
            AddAmount(me, "AllowanceTotalAmount", m.AllowanceTotalAmount.wx);
            AddAmount(me, "TaxBasisTotalAmount", m.TaxBasisTotalAmount.wx);
            AddAmount(me, "TaxTotalAmount", m.TaxTotalAmount.wx, cur);
            if (!IsBasicOrBasicWL) AddAmount(me, "RoundingAmount", m.RoundingAmount.wx);
            AddAmount(me, "GrandTotalAmount", m.GrandTotalAmount.wx);
            AddAmount(me, "TotalPrepaidAmount", m.TotalPrepaidAmount.wx);
            AddAmount(me, "DuePayableAmount", m.DuePayableAmount.wx);
            if (s.InvoiceReferencedDocument != null)
                foreach (var r in s.InvoiceReferencedDocument)
                {
                    var re = Node(e, "InvoiceReferencedDocument");
                    Add(re, "IssuerAssignedID", r.ID);
                    if (IsExtended) Add(re, "TypeCode", r.TypeCode);
                    FormattedDate(re, r.IssueDateTime, r.IssueDateTimeFormat);
                }
            if ((s.ReceivableSpecifiedTradeAccountingAccount ?? "").Trim() != "") Add(Node(e, "ReceivableSpecifiedTradeAccountingAccount"), "ID", s.ReceivableSpecifiedTradeAccountingAccount);
            if (IsExtended && s.SpecifiedAdvancePayment != null)
                foreach (var ap in s.SpecifiedAdvancePayment)
                {
                    var ae = Node(e, "SpecifiedAdvancePayment");
                    AddAmount(ae, "PaidAmount", ap.PaidAmount.wx);
                    if ((ap.ReceivedDateTime ?? "").Trim() != "")
                    {
                        var r = Node(ae, "FormattedReceivedDateTime");
                        var q = d.CreateElement("qdt", "DateTimeString", PrefixQDTURI2);
                        q.SetAttribute("format", (ap.ReceivedDateTimeFormat ?? "").Trim() == "" ? "102" : ap.ReceivedDateTimeFormat);
                        q.InnerText = get_DateFormat(ap.ReceivedDateTime);
                        r.AppendChild(q);
                    }
                    if (ap.IncludedTradeTax != null)
                        foreach (var t in ap.IncludedTradeTax)
                        {
                            var ie = Node(ae, "IncludedTradeTax");
                            AddAmount(ie, "CalculatedAmount", t.CalculatedAmount.wx);
                            Add(ie, "TypeCode", (t.TypeCode ?? "").Trim() == "" ? "VAT" : t.TypeCode);
                            Add(ie, "ExemptionReason", t.ExemptionReason);
                            Add(ie, "CategoryCode", t.CategoryCode);
                            Add(ie, "ExemptionReasonCode", t.ExemptionReasonCode);
                            AddAmount(ie, "RateApplicablePercent", (t.RateApplicablePercent ?? "").Trim() != "" ? t.RateApplicablePercent : t.ApplicablePercent);
                        }
                    var ir = ap.InvoiceSpecifiedReferencedDocument;
                    if ((ir.IssuerAssignedID ?? "").Trim() != "")
                    {
                        var re = Node(ae, "InvoiceSpecifiedReferencedDocument");
                        Add(re, "IssuerAssignedID", ir.IssuerAssignedID);
                        Add(re, "TypeCode", ir.TypeCode);
                        FormattedDate(re, ir.Document_Date, ir.Document_DateFormat);
                    }
                }
            return e;
        }

        // ------------------------------------------------------------------ line items

        public XmlElement get_AssociatedDocumentLineDocument(XmlDocument xmlDoc, iXML.TradeItem TradeItem)
        {
            var e = Ram(xmlDoc, "AssociatedDocumentLineDocument");
            Add(e, "LineID", TradeItem.PositionNumber_LineID);
            if (TradeItem.Note != null)
                foreach (var n in TradeItem.Note)
                {
                    if (n.Content == null) continue;
                    // The content pieces are joined with newlines, and a note that is null or
                    // blank after joining is skipped.
                    string text = string.Join("\n", n.Content).Trim();
                    if (text == "") continue;
                    var ne = Node(e, "IncludedNote");
                    if (IsExtended) Add(ne, "ContentCode", n.ContentCode);
                    Add(ne, "Content", text);
                    if (IsExtended) Add(ne, "SubjectCode", n.SubjectCode);
                    // Skipped blank notes do not use up BASIC's single note.
                    if (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.basic) break; // BASIC carries one line note
                }
            return e;
        }

        public XmlElement get_SpecifiedTradeProduct(XmlDocument xmlDoc, iXML.TradeItem TradeItem)
        {
            var p = TradeItem.TradeProduct;
            var e = Ram(xmlDoc, "SpecifiedTradeProduct");
            Add(e, "GlobalID", p.GlobalID.GlobalID, "schemeID", p.GlobalID.GlobalID_schemeID);
            // In BASIC the product carries only GlobalID and Name.
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic) Add(e, "SellerAssignedID", p.SellerAssignedID);
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic) Add(e, "BuyerAssignedID", p.BuyerAssignedID);
            Add(e, "Name", p.Name.Value);
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic) Add(e, "Description", p.Description.Value);
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic)
            {
                if (p.ApplicableProductCharacteristics != null)
                    foreach (var c in p.ApplicableProductCharacteristics)
                    {
                        var ce = Node(e, "ApplicableProductCharacteristic");
                        if (IsExtended) Add(ce, "TypeCode", c.TypeCode);
                        Add(ce, "Description", c.Description);
                        if (IsExtended) Add(ce, "ValueMeasure", c.ValueMeasure, "unitCode", c.ValueMeasureUnitCode);
                        Add(ce, "Value", c.CharacteristicsValue);
                    }
                if (p.DesignatedProductClassification != null)
                    foreach (var c in p.DesignatedProductClassification)
                    {
                        var ce = Node(e, "DesignatedProductClassification");
                        // The class code version is set only when the class code itself was
                        // written.
                        var cc = Add(ce, "ClassCode", c.ClassCode, "listID", c.listID);
                        if (cc != null && (c.listVersionID ?? "").Trim() != "") cc.SetAttribute("listVersionID", c.listVersionID.Trim());
                        if (IsExtended) Add(ce, "ClassName", c.ClassName);
                    }
                if ((p.OriginTradeCountry ?? "").Trim() != "") Add(Node(e, "OriginTradeCountry"), "ID", p.OriginTradeCountry);
            }
            return e;
        }

        public XmlElement get_SpecifiedSupplyChainTradeAgreement(XmlDocument xmlDoc, iXML.TradeItem TradeItem, long ItemNo = -1L)
        {
            var a = TradeItem.TradeAgreement;
            var e = Ram(xmlDoc, "SpecifiedLineTradeAgreement");
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic)
            {
                var bo = a.BuyerOrderReferencedDocument;
                // A line ID alone is enough for the line's order reference. The order number is
                // added only in EXTENDED.
                if ((bo.LineID ?? "").Trim() != "" || (IsExtended && (bo.IssuerAssignedID ?? "").Trim() != ""))
                {
                    var be = Node(e, "BuyerOrderReferencedDocument");
                    if (IsExtended) Add(be, "IssuerAssignedID", bo.IssuerAssignedID);
                    Add(be, "LineID", bo.LineID);
                }
                if (IsExtended) AddReferenced(e, "ContractReferencedDocument", a.ContractReferencedDocument);
            }
            var g = a.GrossPriceProductTradePrice;
            // The gross price block, including its allowances and charges, is written only when a
            // gross amount is given.
            if ((g.ChargeAmount.wx ?? "").Trim() != "")
            {
                var ge = Node(e, "GrossPriceProductTradePrice");
                AddAmount(ge, "ChargeAmount", g.ChargeAmount.wx);
                Add(ge, "BasisQuantity", NormalizeQuantity(g.BasisQuantity.BasisQuantity), "unitCode", g.BasisQuantity.UnitCode);
                if (g.AppliedTradeAllowanceCharge != null)
                    foreach (var ac in g.AppliedTradeAllowanceCharge)
                    {
                        // Allowances or charges without an actual amount are left out entirely.
                        if ((ac.ActualAmount.wx ?? "").Trim() == "") continue;
                        var ae = Node(ge, "AppliedTradeAllowanceCharge");
                        AddIndicator(ae, "ChargeIndicator", ac.ChargeIndicator);
                        if (IsExtended) AddAmount(ae, "CalculationPercent", ac.CalculationPercent);
                        if (IsExtended) AddAmount(ae, "BasisAmount", ac.BasisAmount.wx);
                        AddAmount(ae, "ActualAmount", ac.ActualAmount.wx);
                        if (IsExtended) Add(ae, "ReasonCode", ac.ReasonCode);
                        if (IsExtended) Add(ae, "Reason", ac.Reason);
                    }
            }
            var n = a.NetPriceProductTradePrice;
            var ne = Node(e, "NetPriceProductTradePrice");
            // The net price is always emitted. A blank amount becomes 0.00 so that Add does not
            // leave NetPriceProductTradePrice without a ChargeAmount.
            string net = (n.ChargeAmount.wx ?? "").Trim() == "" ? "0.00" : n.ChargeAmount.wx;
            AddAmount(ne, "ChargeAmount", net);
            Add(ne, "BasisQuantity", NormalizeQuantity(n.BasisQuantity.BasisQuantity), "unitCode", n.BasisQuantity.UnitCode);
            return e;
        }

        /// <summary>Quantities keep up to four decimals and at least one digit.</summary>
        private string NormalizeQuantity(string q)
        {
            if (q == null || q.Trim() == "") return "";
            // A comma is read as the decimal separator before parsing with the invariant culture.
            string s = q.Trim().Replace(",", ".");
            decimal d;
            // Text that does not parse goes out trimmed but otherwise as given.
            if (!decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return q.Trim();
            // Rounds half away from zero to four places and drops trailing zeros. For example
            // "1,23456" gives 1.2346, "2.50000" gives "2.5", "0.00005" gives "0.0001", and
            // "0.00004" gives "0".
            return Math.Round(d, 4, MidpointRounding.AwayFromZero).ToString("0.####", CultureInfo.InvariantCulture);
        }

        public XmlElement get_SpecifiedSupplyChainTradeDelivery(XmlDocument xmlDoc, iXML.TradeItem TradeItem, int ItemNo = -1)
        {
            var e = Ram(xmlDoc, "SpecifiedLineTradeDelivery");
            string q = NormalizeQuantity(TradeItem.TradeDelivery.BilledQuantity.BasisQuantity);
            // BilledQuantity is always written. A blank quantity becomes "0" and a blank unit
            // becomes H87, so the element is never skipped by Add.
            Add(e, "BilledQuantity", q == "" ? "0" : q, "unitCode", (TradeItem.TradeDelivery.BilledQuantity.UnitCode ?? "").Trim() == "" ? "H87" : TradeItem.TradeDelivery.BilledQuantity.UnitCode);
            if (IsExtended)
            {
                if ((TradeItem.TradeDelivery.ActualDeliveryDate.Document_Date ?? "").Trim() != "")
                    AddDate(Node(e, "ActualDeliverySupplyChainEvent"), "OccurrenceDateTime", TradeItem.TradeDelivery.ActualDeliveryDate.Document_Date, TradeItem.TradeDelivery.ActualDeliveryDate.Document_DateFormat);
                var dd = TradeItem.DeliveryDocument;
                if ((dd.IssuerAssignedID ?? "").Trim() != "")
                {
                    var de = Node(e, "DeliveryNoteReferencedDocument");
                    Add(de, "IssuerAssignedID", dd.IssuerAssignedID);
                    Add(de, "LineID", dd.LineID);
                    FormattedDate(de, dd.Document_Date, dd.Document_DateFormat);
                }
            }
            return e;
        }

        public XmlElement get_SpecifiedSupplyChainTradeSettlement(XmlDocument xmlDoc, iXML.TradeItem TradeItem)
        {
            var s = TradeItem.TradeSettlement;
            var e = Ram(xmlDoc, "SpecifiedLineTradeSettlement");
            var t = s.TradeTax;
            var te = Node(e, "ApplicableTradeTax");
            // The line tax amount and exemption fields are written only in EXTENDED. A blank
            // category defaults to "S".
            if (IsExtended) AddAmount(te, "CalculatedAmount", t.CalculatedAmount);
            Add(te, "TypeCode", (t.TypeCode ?? "").Trim() == "" ? "VAT" : t.TypeCode);
            if (IsExtended) Add(te, "ExemptionReason", t.Reason);
            Add(te, "CategoryCode", (t.CategoryCode ?? "").Trim() == "" ? "S" : t.CategoryCode);
            if (IsExtended) Add(te, "ExemptionReasonCode", t.ExemptionReasonCode);
            AddAmount(te, "RateApplicablePercent", (t.RateApplicablePercent ?? "").Trim() != "" ? t.RateApplicablePercent : t.ApplicablePercent);
            var bp = TradeItem.BillingSpecifiedPeriod;
            if ((bp.StartDateTime.Document_Date ?? "").Trim() != "" || (bp.EndDateTime.Document_Date ?? "").Trim() != "")
            {
                var be = Node(e, "BillingSpecifiedPeriod");
                AddDate(be, "StartDateTime", bp.StartDateTime.Document_Date, bp.StartDateTime.Document_DateFormat);
                AddDate(be, "EndDateTime", bp.EndDateTime.Document_Date, bp.EndDateTime.Document_DateFormat);
            }
            if (s.AppliedTradeAllowanceCharge != null)
                foreach (var a in s.AppliedTradeAllowanceCharge)
                {
                    var ae = Node(e, "SpecifiedTradeAllowanceCharge");
                    AddIndicator(ae, "ChargeIndicator", a.ChargeIndicator);
                    AddAmount(ae, "CalculationPercent", a.CalculationPercent);
                    AddAmount(ae, "BasisAmount", a.BasisAmount.wx);
                    AddAmount(ae, "ActualAmount", a.ActualAmount.wx);
                    Add(ae, "ReasonCode", a.ReasonCode);
                    Add(ae, "Reason", a.Reason);
                }
            var me = Node(e, "SpecifiedTradeSettlementLineMonetarySummation");
            // The line total is always written, with 0.00 standing in for a blank amount, so the
            // line summation never stays empty.
            AddAmount(me, "LineTotalAmount", (s.Monetary_Summation.LineTotalAmount.wx ?? "").Trim() == "" ? "0.00" : s.Monetary_Summation.LineTotalAmount.wx);
            if (IsExtended)
            {
                var ir = s.InvoiceReferencedDocument;
                if ((ir.IssuerAssignedID ?? "").Trim() != "")
                {
                    var re = Node(e, "InvoiceReferencedDocument");
                    Add(re, "IssuerAssignedID", ir.IssuerAssignedID);
                    Add(re, "TypeCode", ir.TypeCode);
                    FormattedDate(re, ir.Document_Date, ir.Document_DateFormat);
                }
            }
            var rd = TradeItem.ReferencedDocument;
            // The line's additional document and accounting account are not written for BASIC.
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic && (rd.IssuerAssignedID ?? "").Trim() != "")
            {
                var ae = Node(e, "AdditionalReferencedDocument");
                Add(ae, "IssuerAssignedID", rd.IssuerAssignedID);
                if (IsExtended) Add(ae, "URIID", rd.URIID);
                if (IsExtended) Add(ae, "LineID", rd.LineID);
                // A blank type code defaults to "130".
                Add(ae, "TypeCode", (rd.TypeCode ?? "").Trim() == "" ? "130" : rd.TypeCode);
                if (IsExtended) Add(ae, "Name", rd.Name);
                if (IsExtended && (rd.AttachmentBinaryObject.mimeCode ?? "").Length > 0)
                {
                    var b = Add(ae, "AttachmentBinaryObject", rd.AttachmentBinaryObject.mimeCode);
                    b.SetAttribute("mimeCode", (rd.AttachmentBinaryObject.MimeType ?? "").Trim() == "" ? "application/octet-stream" : rd.AttachmentBinaryObject.MimeType);
                    b.SetAttribute("filename", rd.AttachmentBinaryObject.FileName ?? "");
                }
                Add(ae, "ReferenceTypeCode", rd.ReferenceTypeCode);
                if (IsExtended) FormattedDate(ae, rd.FormattedIssueDateTime.Document_Date, rd.FormattedIssueDateTime.Document_DateFormat);
            }
            if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.basic && (s.ReceivableSpecifiedTradeAccountingAccount ?? "").Trim() != "")
                Add(Node(e, "ReceivableSpecifiedTradeAccountingAccount"), "ID", s.ReceivableSpecifiedTradeAccountingAccount);
            return e;
        }
    }
}
