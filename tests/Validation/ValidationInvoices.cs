using System.Text;
using System.Text.RegularExpressions;

namespace Tests
{
    /// <summary>Small invoices made for the validation tests: one CII invoice (EN 16931 content that
    /// also meets XRechnung) whose guideline id picks the scenario, a MINIMUM one and a UBL one. BASIC and
    /// BASIC WL leave out what their schemas lack: the seller contact, and in BASIC WL the lines.</summary>
    internal static class ValidationInvoices
    {
        /// <summary>
        /// Each id goes into {GUIDELINE}; the id alone picks the scenario while the content stays
        /// the same.
        /// </summary>
        public const string EN16931 = "urn:cen.eu:en16931:2017";
        public const string XRechnung = "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
        public const string Minimum = "urn:factur-x.eu:1p0:minimum";
        public const string BasicWl = "urn:factur-x.eu:1p0:basicwl";
        public const string Basic = "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic";
        public const string Extended = "urn:cen.eu:en16931:2017#conformant#urn:factur-x.eu:1p0:extended";

        /// <summary>
        /// One line of 2 × 100.00 = 200.00 at 19 % S gives 38.00 VAT and 238.00 in all. Every
        /// header amount repeats these numbers, so changing one means changing the others too.
        /// </summary>
        public const string Cii = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<rsm:CrossIndustryInvoice xmlns:rsm=""urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100"" xmlns:ram=""urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100"" xmlns:qdt=""urn:un:unece:uncefact:data:standard:QualifiedDataType:100"" xmlns:udt=""urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100"">
  <rsm:ExchangedDocumentContext>
    <ram:BusinessProcessSpecifiedDocumentContextParameter><ram:ID>urn:fdc:peppol.eu:2017:poacc:billing:01:1.0</ram:ID></ram:BusinessProcessSpecifiedDocumentContextParameter>
    <ram:GuidelineSpecifiedDocumentContextParameter><ram:ID>{GUIDELINE}</ram:ID></ram:GuidelineSpecifiedDocumentContextParameter>
  </rsm:ExchangedDocumentContext>
  <rsm:ExchangedDocument>
    <ram:ID>RE-2026-001</ram:ID>
    <ram:TypeCode>380</ram:TypeCode>
    <ram:IssueDateTime><udt:DateTimeString format=""102"">20261201</udt:DateTimeString></ram:IssueDateTime>
  </rsm:ExchangedDocument>
  <rsm:SupplyChainTradeTransaction>
    <ram:IncludedSupplyChainTradeLineItem>
      <ram:AssociatedDocumentLineDocument><ram:LineID>1</ram:LineID></ram:AssociatedDocumentLineDocument>
      <ram:SpecifiedTradeProduct><ram:Name>Beratung</ram:Name></ram:SpecifiedTradeProduct>
      <ram:SpecifiedLineTradeAgreement><ram:NetPriceProductTradePrice><ram:ChargeAmount>100.00</ram:ChargeAmount></ram:NetPriceProductTradePrice></ram:SpecifiedLineTradeAgreement>
      <ram:SpecifiedLineTradeDelivery><ram:BilledQuantity unitCode=""HUR"">2</ram:BilledQuantity></ram:SpecifiedLineTradeDelivery>
      <ram:SpecifiedLineTradeSettlement>
        <ram:ApplicableTradeTax><ram:TypeCode>VAT</ram:TypeCode><ram:CategoryCode>S</ram:CategoryCode><ram:RateApplicablePercent>19</ram:RateApplicablePercent></ram:ApplicableTradeTax>
        <ram:SpecifiedTradeSettlementLineMonetarySummation><ram:LineTotalAmount>200.00</ram:LineTotalAmount></ram:SpecifiedTradeSettlementLineMonetarySummation>
      </ram:SpecifiedLineTradeSettlement>
    </ram:IncludedSupplyChainTradeLineItem>
    <ram:ApplicableHeaderTradeAgreement>
      <ram:BuyerReference>04011000-12345-03</ram:BuyerReference>
      <ram:SellerTradeParty>
        <ram:Name>Muster GmbH</ram:Name>
        <ram:DefinedTradeContact><ram:PersonName>Max Muster</ram:PersonName><ram:TelephoneUniversalCommunication><ram:CompleteNumber>+49 30 123456</ram:CompleteNumber></ram:TelephoneUniversalCommunication><ram:EmailURIUniversalCommunication><ram:URIID>info@muster.example</ram:URIID></ram:EmailURIUniversalCommunication></ram:DefinedTradeContact>
        <ram:PostalTradeAddress><ram:PostcodeCode>10115</ram:PostcodeCode><ram:LineOne>Hauptstr. 1</ram:LineOne><ram:CityName>Berlin</ram:CityName><ram:CountryID>DE</ram:CountryID></ram:PostalTradeAddress>
        <ram:URIUniversalCommunication><ram:URIID schemeID=""EM"">info@muster.example</ram:URIID></ram:URIUniversalCommunication>
        <ram:SpecifiedTaxRegistration><ram:ID schemeID=""VA"">DE123456789</ram:ID></ram:SpecifiedTaxRegistration>
      </ram:SellerTradeParty>
      <ram:BuyerTradeParty>
        <ram:Name>Kunde AG</ram:Name>
        <ram:PostalTradeAddress><ram:PostcodeCode>80331</ram:PostcodeCode><ram:LineOne>Marienplatz 2</ram:LineOne><ram:CityName>Muenchen</ram:CityName><ram:CountryID>DE</ram:CountryID></ram:PostalTradeAddress>
        <ram:URIUniversalCommunication><ram:URIID schemeID=""EM"">rechnung@kunde.example</ram:URIID></ram:URIUniversalCommunication>
      </ram:BuyerTradeParty>
    </ram:ApplicableHeaderTradeAgreement>
    <ram:ApplicableHeaderTradeDelivery><ram:ActualDeliverySupplyChainEvent><ram:OccurrenceDateTime><udt:DateTimeString format=""102"">20261130</udt:DateTimeString></ram:OccurrenceDateTime></ram:ActualDeliverySupplyChainEvent></ram:ApplicableHeaderTradeDelivery>
    <ram:ApplicableHeaderTradeSettlement>
      <ram:InvoiceCurrencyCode>EUR</ram:InvoiceCurrencyCode>
      <ram:SpecifiedTradeSettlementPaymentMeans><ram:TypeCode>58</ram:TypeCode><ram:PayeePartyCreditorFinancialAccount><ram:IBANID>DE02120300000000202051</ram:IBANID></ram:PayeePartyCreditorFinancialAccount></ram:SpecifiedTradeSettlementPaymentMeans>
      <ram:ApplicableTradeTax><ram:CalculatedAmount>38.00</ram:CalculatedAmount><ram:TypeCode>VAT</ram:TypeCode><ram:BasisAmount>200.00</ram:BasisAmount><ram:CategoryCode>S</ram:CategoryCode><ram:RateApplicablePercent>19</ram:RateApplicablePercent></ram:ApplicableTradeTax>
      <ram:SpecifiedTradePaymentTerms><ram:Description>Zahlbar innerhalb 30 Tagen</ram:Description><ram:DueDateDateTime><udt:DateTimeString format=""102"">20261231</udt:DateTimeString></ram:DueDateDateTime></ram:SpecifiedTradePaymentTerms>
      <ram:SpecifiedTradeSettlementHeaderMonetarySummation>
        <ram:LineTotalAmount>200.00</ram:LineTotalAmount>
        <ram:TaxBasisTotalAmount>200.00</ram:TaxBasisTotalAmount>
        <ram:TaxTotalAmount currencyID=""EUR"">38.00</ram:TaxTotalAmount>
        <ram:GrandTotalAmount>238.00</ram:GrandTotalAmount>
        <ram:DuePayableAmount>238.00</ram:DuePayableAmount>
      </ram:SpecifiedTradeSettlementHeaderMonetarySummation>
    </ram:ApplicableHeaderTradeSettlement>
  </rsm:SupplyChainTradeTransaction>
</rsm:CrossIndustryInvoice>";

        /// <summary>
        /// MINIMUM carries no lines and no seller contact, only header totals: 200.00 + 38.00 =
        /// 238.00.
        /// </summary>
        public const string CiiMinimum = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<rsm:CrossIndustryInvoice xmlns:rsm=""urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100"" xmlns:ram=""urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100"" xmlns:qdt=""urn:un:unece:uncefact:data:standard:QualifiedDataType:100"" xmlns:udt=""urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100"">
  <rsm:ExchangedDocumentContext>
    <ram:GuidelineSpecifiedDocumentContextParameter><ram:ID>{GUIDELINE}</ram:ID></ram:GuidelineSpecifiedDocumentContextParameter>
  </rsm:ExchangedDocumentContext>
  <rsm:ExchangedDocument>
    <ram:ID>RE-2026-001</ram:ID>
    <ram:TypeCode>380</ram:TypeCode>
    <ram:IssueDateTime><udt:DateTimeString format=""102"">20261201</udt:DateTimeString></ram:IssueDateTime>
  </rsm:ExchangedDocument>
  <rsm:SupplyChainTradeTransaction>
    <ram:ApplicableHeaderTradeAgreement>
      <ram:SellerTradeParty>
        <ram:Name>Muster GmbH</ram:Name>
        <ram:PostalTradeAddress><ram:CountryID>DE</ram:CountryID></ram:PostalTradeAddress>
        <ram:SpecifiedTaxRegistration><ram:ID schemeID=""VA"">DE123456789</ram:ID></ram:SpecifiedTaxRegistration>
      </ram:SellerTradeParty>
      <ram:BuyerTradeParty><ram:Name>Kunde AG</ram:Name></ram:BuyerTradeParty>
    </ram:ApplicableHeaderTradeAgreement>
    <ram:ApplicableHeaderTradeDelivery/>
    <ram:ApplicableHeaderTradeSettlement>
      <ram:InvoiceCurrencyCode>EUR</ram:InvoiceCurrencyCode>
      <ram:SpecifiedTradeSettlementHeaderMonetarySummation>
        <ram:TaxBasisTotalAmount>200.00</ram:TaxBasisTotalAmount>
        <ram:TaxTotalAmount currencyID=""EUR"">38.00</ram:TaxTotalAmount>
        <ram:GrandTotalAmount>238.00</ram:GrandTotalAmount>
        <ram:DuePayableAmount>238.00</ram:DuePayableAmount>
      </ram:SpecifiedTradeSettlementHeaderMonetarySummation>
    </ram:ApplicableHeaderTradeSettlement>
  </rsm:SupplyChainTradeTransaction>
</rsm:CrossIndustryInvoice>";

        /// <summary>
        /// The same invoice and the same numbers in UBL; its elements stay in the schema's order,
        /// because a moved element fails schema validation.
        /// </summary>
        public const string Ubl = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<ubl:Invoice xmlns:ubl=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">
  <cbc:CustomizationID>{GUIDELINE}</cbc:CustomizationID>
  <cbc:ProfileID>urn:fdc:peppol.eu:2017:poacc:billing:01:1.0</cbc:ProfileID>
  <cbc:ID>RE-2026-001</cbc:ID>
  <cbc:IssueDate>2026-12-01</cbc:IssueDate>
  <cbc:DueDate>2026-12-31</cbc:DueDate>
  <cbc:InvoiceTypeCode>380</cbc:InvoiceTypeCode>
  <cbc:DocumentCurrencyCode>EUR</cbc:DocumentCurrencyCode>
  <cbc:BuyerReference>04011000-12345-03</cbc:BuyerReference>
  <cac:AccountingSupplierParty><cac:Party>
    <cbc:EndpointID schemeID=""EM"">info@muster.example</cbc:EndpointID>
    <cac:PostalAddress><cbc:StreetName>Hauptstr. 1</cbc:StreetName><cbc:CityName>Berlin</cbc:CityName><cbc:PostalZone>10115</cbc:PostalZone><cac:Country><cbc:IdentificationCode>DE</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
    <cac:PartyTaxScheme><cbc:CompanyID>DE123456789</cbc:CompanyID><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme>
    <cac:PartyLegalEntity><cbc:RegistrationName>Muster GmbH</cbc:RegistrationName></cac:PartyLegalEntity>
    <cac:Contact><cbc:Name>Max Muster</cbc:Name><cbc:Telephone>+49 30 123456</cbc:Telephone><cbc:ElectronicMail>info@muster.example</cbc:ElectronicMail></cac:Contact>
  </cac:Party></cac:AccountingSupplierParty>
  <cac:AccountingCustomerParty><cac:Party>
    <cbc:EndpointID schemeID=""EM"">rechnung@kunde.example</cbc:EndpointID>
    <cac:PostalAddress><cbc:StreetName>Marienplatz 2</cbc:StreetName><cbc:CityName>Muenchen</cbc:CityName><cbc:PostalZone>80331</cbc:PostalZone><cac:Country><cbc:IdentificationCode>DE</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
    <cac:PartyLegalEntity><cbc:RegistrationName>Kunde AG</cbc:RegistrationName></cac:PartyLegalEntity>
  </cac:Party></cac:AccountingCustomerParty>
  <cac:Delivery><cbc:ActualDeliveryDate>2026-11-30</cbc:ActualDeliveryDate></cac:Delivery>
  <cac:PaymentMeans><cbc:PaymentMeansCode>58</cbc:PaymentMeansCode><cac:PayeeFinancialAccount><cbc:ID>DE02120300000000202051</cbc:ID></cac:PayeeFinancialAccount></cac:PaymentMeans>
  <cac:PaymentTerms><cbc:Note>Zahlbar innerhalb 30 Tagen</cbc:Note></cac:PaymentTerms>
  <cac:TaxTotal>
    <cbc:TaxAmount currencyID=""EUR"">38.00</cbc:TaxAmount>
    <cac:TaxSubtotal><cbc:TaxableAmount currencyID=""EUR"">200.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=""EUR"">38.00</cbc:TaxAmount><cac:TaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>19</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal>
  </cac:TaxTotal>
  <cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=""EUR"">200.00</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID=""EUR"">200.00</cbc:TaxExclusiveAmount><cbc:TaxInclusiveAmount currencyID=""EUR"">238.00</cbc:TaxInclusiveAmount><cbc:PayableAmount currencyID=""EUR"">238.00</cbc:PayableAmount></cac:LegalMonetaryTotal>
  <cac:InvoiceLine>
    <cbc:ID>1</cbc:ID>
    <cbc:InvoicedQuantity unitCode=""HUR"">2</cbc:InvoicedQuantity>
    <cbc:LineExtensionAmount currencyID=""EUR"">200.00</cbc:LineExtensionAmount>
    <cac:Item><cbc:Name>Beratung</cbc:Name><cac:ClassifiedTaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>19</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:ClassifiedTaxCategory></cac:Item>
    <cac:Price><cbc:PriceAmount currencyID=""EUR"">100.00</cbc:PriceAmount></cac:Price>
  </cac:InvoiceLine>
</ubl:Invoice>";

        /// <summary>The invoice of a scenario family, with one field broken ("" = none), or with "codes":
        /// more coded fields (identifier schemes, tax number, payment means, allowance/charge reasons).</summary>
        public static byte[] Make(string family, string change)
        {
            string xml;
            switch (family)
            {
                case "en16931": xml = Cii.Replace("{GUIDELINE}", EN16931); break;
                case "xrechnung": xml = Cii.Replace("{GUIDELINE}", XRechnung); break;
                case "minimum": xml = CiiMinimum.Replace("{GUIDELINE}", Minimum); break;
                // Singleline lets .*? span lines, \1 ends each match at its own closing tag, and
                // \s* drops the whitespace left behind. The lines go here too, which removes the
                // only line-level tax.
                case "basicwl": xml = Regex.Replace(Cii, "<ram:(DefinedTradeContact|IncludedSupplyChainTradeLineItem)>.*?</ram:\\1>\\s*", "", RegexOptions.Singleline).Replace("{GUIDELINE}", BasicWl); break;
                // Without Singleline this works only because the contact sits on one line; spread
                // over several lines, it would stay in.
                case "basic": xml = Regex.Replace(Cii, "<ram:DefinedTradeContact>.*?</ram:DefinedTradeContact>", "").Replace("{GUIDELINE}", Basic); break;
                case "extended": xml = Cii.Replace("{GUIDELINE}", Extended); break;
                case "ubl-en16931": xml = Ubl.Replace("{GUIDELINE}", EN16931); break;
                // Any other family name, an unknown one too, gives the UBL XRechnung invoice.
                default: xml = Ubl.Replace("{GUIDELINE}", XRechnung); break;
            }
            // Decided by the name's prefix alone, not by which template was picked above.
            bool ubl = family.StartsWith("ubl");
            switch (change)
            {
                case "number": // an empty number: the CII schemas require the element
                    // The text ">RE-2026-001<" is the same in both formats, so one replace serves
                    // both; the element stays, but empty.
                    xml = xml.Replace(">RE-2026-001<", "><");
                    break;
                case "total":
                    // Only the payable changes, 238.00 to 283.00, so it no longer matches the
                    // total that is still 238.00.
                    xml = ubl ? xml.Replace("<cbc:PayableAmount currencyID=\"EUR\">238.00", "<cbc:PayableAmount currencyID=\"EUR\">283.00")
                              : xml.Replace("<ram:DuePayableAmount>238.00", "<ram:DuePayableAmount>283.00");
                    break;
                case "currency":
                    // Only the document currency changes; the currencyID attributes stay EUR.
                    xml = ubl ? xml.Replace("<cbc:DocumentCurrencyCode>EUR", "<cbc:DocumentCurrencyCode>EUX")
                              : xml.Replace("<ram:InvoiceCurrencyCode>EUR", "<ram:InvoiceCurrencyCode>EUX");
                    break;
                case "codes":
                    // All of these patterns are CII text, so on UBL the "codes" change does
                    // nothing; on families without lines, the product replace finds nothing
                    // either.
                    xml = xml.Replace("<ram:SpecifiedTradeProduct><ram:Name>", "<ram:SpecifiedTradeProduct><ram:GlobalID schemeID=\"0160\">4012345000009</ram:GlobalID><ram:Name>")
                        .Replace("<ram:Name>Muster GmbH</ram:Name>", "<ram:GlobalID schemeID=\"0088\">4000001123452</ram:GlobalID><ram:Name>Muster GmbH</ram:Name><ram:SpecifiedLegalOrganization><ram:ID schemeID=\"0002\">HRB1234</ram:ID></ram:SpecifiedLegalOrganization>")
                        .Replace("DE123456789</ram:ID></ram:SpecifiedTaxRegistration>", "DE123456789</ram:ID></ram:SpecifiedTaxRegistration><ram:SpecifiedTaxRegistration><ram:ID schemeID=\"FC\">201/113/40209</ram:ID></ram:SpecifiedTaxRegistration>")
                        .Replace("<ram:URIID schemeID=\"EM\">rechnung@kunde.example</ram:URIID>", "<ram:URIID schemeID=\"9930\">DE987654321</ram:URIID>")
                        .Replace("<ram:TypeCode>58</ram:TypeCode>", "<ram:TypeCode>30</ram:TypeCode>")
                        .Replace("<ram:SpecifiedTradePaymentTerms>", AllowanceCharge("false", "95", "Rabatt") + AllowanceCharge("true", "FC", "Fracht") + "<ram:SpecifiedTradePaymentTerms>")
                        .Replace("<ram:TaxBasisTotalAmount>", "<ram:ChargeTotalAmount>10.00</ram:ChargeTotalAmount><ram:AllowanceTotalAmount>10.00</ram:AllowanceTotalAmount><ram:TaxBasisTotalAmount>");
                    break;
                case "buyerref":
                    // Only an element with exactly this value is removed; any other buyer
                    // reference would stay.
                    xml = xml.Replace(ubl ? "<cbc:BuyerReference>04011000-12345-03</cbc:BuyerReference>" : "<ram:BuyerReference>04011000-12345-03</ram:BuyerReference>", "");
                    break;
                case "vat":
                    // Only the line's category turns S to Q. The header breakdown keeps S, so line
                    // and breakdown disagree. In CII the header's BasisAmount sits between
                    // TypeCode and CategoryCode, so the pattern misses the header. A family
                    // without lines is left unchanged.
                    xml = ubl ? xml.Replace("<cac:ClassifiedTaxCategory><cbc:ID>S<", "<cac:ClassifiedTaxCategory><cbc:ID>Q<")
                              : xml.Replace("<ram:TypeCode>VAT</ram:TypeCode><ram:CategoryCode>S<", "<ram:TypeCode>VAT</ram:TypeCode><ram:CategoryCode>Q<");
                    break;
            }
            // Encoding.UTF8.GetBytes writes no byte order mark, and the bytes match the UTF-8
            // declaration.
            return Encoding.UTF8.GetBytes(xml);
        }

        // a document level allowance (false) or charge (true) of 10.00 at 19 % VAT
        private static string AllowanceCharge(string charge, string reasonCode, string reason)
        {
            // charge has to be "true" or "false" for udt:Indicator. The amount is always 10.00 at
            // 19 % S, which is what lets the allowance and the charge cancel in the totals.
            return "<ram:SpecifiedTradeAllowanceCharge><ram:ChargeIndicator><udt:Indicator>" + charge + "</udt:Indicator></ram:ChargeIndicator><ram:ActualAmount>10.00</ram:ActualAmount>" +
                "<ram:ReasonCode>" + reasonCode + "</ram:ReasonCode><ram:Reason>" + reason + "</ram:Reason><ram:CategoryTradeTax><ram:TypeCode>VAT</ram:TypeCode><ram:CategoryCode>S</ram:CategoryCode>" +
                "<ram:RateApplicablePercent>19</ram:RateApplicablePercent></ram:CategoryTradeTax></ram:SpecifiedTradeAllowanceCharge>";
        }
    }
}
