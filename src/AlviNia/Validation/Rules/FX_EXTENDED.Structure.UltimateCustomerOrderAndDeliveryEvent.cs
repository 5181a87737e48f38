/*
 * Registers validation rules on P82 for parts of a cross-industry invoice header: the seller's tax
 * registrations and URI communication, the procuring project ID, the ultimate customer order
 * reference, the actual delivery event and the delivery note reference. Each rule is created from
 * an absolute XPath context and an XFunc, then receives checks that each carry an identifier, a
 * severity, a message and their own XFunc. Three rules also declare a named value with AddLet
 * before their checks. The checks fall into four kinds by identifier: FX-OCCURS for children that
 * must occur exactly once, FX-ATTR-REQUIRED for missing attributes, FX-CODE for disallowed
 * attribute values, and FX-NOT-USED warnings for items marked as not used.
 */
using System;
using System.Xml.XPath;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        /// <summary>
        /// Adds rules for the seller's tax registrations, the seller's URI communication, the
        /// procuring project ID and the start of the ultimate customer order reference; each local
        /// variable holds one rule only long enough to attach its checks.
        /// </summary>
        private void Pattern82_Part25() {
            CompiledRule CompiledRule1433693607;
            // The predicate keeps a SpecifiedTaxRegistration when any of its ram:ID children has
            // schemeID equal to "FC", so a registration whose IDs all use another scheme is not a
            // context for this rule or the next.
            CompiledRule1433693607 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]", new XFunc(ft.nps.ygt));
            CompiledRule1433693607.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.ygv));
            CompiledRule CompiledRule1626349767;
            // Selects every ram:ID child of a matching registration, not only the one carrying
            // "FC": a registration with one FC ID and one ID lacking schemeID matches, and both
            // IDs reach the schemeID check below.
            CompiledRule1626349767 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID", new XFunc(ft.nps.ygw));
            CompiledRule1626349767.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.ygy));
            CompiledRule CompiledRule96920768;
            // Same pair of rules as the FC ones, keyed on schemeID "VA"; a registration that holds
            // both an FC ID and a VA ID matches both context paths, so its IDs fall under both
            // rule pairs.
            CompiledRule96920768 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]", new XFunc(ft.nps.ygz));
            CompiledRule96920768.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.yhb));
            CompiledRule CompiledRule1426110288;
            CompiledRule1426110288 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID", new XFunc(ft.nps.yhc));
            CompiledRule1426110288.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yhe));
            CompiledRule CompiledRule847296793;
            CompiledRule847296793 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.yhf));
            CompiledRule847296793.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.yhg));
            CompiledRule CompiledRule1826832086;
            CompiledRule1826832086 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.yhh));
            // The first AddCheck argument is true for each FX-NOT-USED warning in this file and
            // false for each fatal check.
            CompiledRule1826832086.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.yhi));
            CompiledRule CompiledRule513635692;
            CompiledRule513635692 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.yhj));
            // "codeValue13" is added to the rule before either check, so the let is declared ahead
            // of both the FX-ATTR-REQUIRED and the FX-CODE check on this URIID context.
            CompiledRule513635692.AddLet("codeValue13", new XFunc(ft.nps.yhk));
            CompiledRule513635692.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yhl));
            // A missing schemeID and a disallowed schemeID are reported by separate checks, each
            // with its own identifier.
            CompiledRule513635692.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", new XFunc(ft.nps.yhm));
            CompiledRule CompiledRule1907160425;
            // The procuring project's ID is the only element of that project given a rule here,
            // and its single check is a warning about the schemeID attribute.
            CompiledRule1907160425 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SpecifiedProcuringProject/ram:ID", new XFunc(ft.nps.yhp));
            CompiledRule1907160425.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.yhq));
            CompiledRule CompiledRule176346754;
            CompiledRule176346754 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument", new XFunc(ft.nps.yhr));
            // The occurrence check sits on the parent reference element, while the rules on its
            // children, here and in the next method, cover each child's own attributes or use.
            CompiledRule176346754.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:IssuerAssignedID' must occur exactly 1 times.", new XFunc(ft.nps.yhs));
            CompiledRule CompiledRule1416654977;
            CompiledRule1416654977 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:AttachmentBinaryObject", new XFunc(ft.nps.yht));
            CompiledRule1416654977.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", new XFunc(ft.nps.yhu));
        }
        /// <summary>
        /// Continues the ultimate customer order reference rules and starts the header delivery
        /// rules, adding them to the same P82 as the previous method.
        /// </summary>
        private void Pattern82_Part26() {
            CompiledRule CompiledRule564871988;
            // The path uses the qdt prefix for DateTimeString, unlike the udt prefix in the
            // delivery event path below, so each path matches only elements in the namespace bound
            // to its own prefix.
            CompiledRule564871988 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", new XFunc(ft.nps.yhv));
            // Like codeValue13, this let is added before both format checks of its rule.
            CompiledRule564871988.AddLet("codeValue17", new XFunc(ft.nps.yhw));
            CompiledRule564871988.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", new XFunc(ft.nps.yhx));
            CompiledRule564871988.AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", new XFunc(ft.nps.yhy));
            CompiledRule CompiledRule562170329;
            CompiledRule562170329 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:IssuerAssignedID", new XFunc(ft.nps.yib));
            CompiledRule562170329.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.yic));
            CompiledRule CompiledRule1092276017;
            CompiledRule1092276017 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:LineID", new XFunc(ft.nps.yid));
            // LineID, Name, ReferenceTypeCode, TypeCode and URIID of the order reference each get
            // their own rule with a single warning, so each one that is present is reported
            // separately.
            CompiledRule1092276017.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:LineID' is marked as not used in the given context.", new XFunc(ft.nps.yie));
            CompiledRule CompiledRule1624006116;
            CompiledRule1624006116 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:Name", new XFunc(ft.nps.yif));
            CompiledRule1624006116.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:Name' is marked as not used in the given context.", new XFunc(ft.nps.yig));
            CompiledRule CompiledRule810138474;
            CompiledRule810138474 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:ReferenceTypeCode", new XFunc(ft.nps.yih));
            CompiledRule810138474.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", new XFunc(ft.nps.yii));
            CompiledRule CompiledRule1756876707;
            CompiledRule1756876707 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:TypeCode", new XFunc(ft.nps.yij));
            CompiledRule1756876707.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:TypeCode' is marked as not used in the given context.", new XFunc(ft.nps.yik));
            CompiledRule CompiledRule74418535;
            CompiledRule74418535 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:URIID", new XFunc(ft.nps.yil));
            CompiledRule74418535.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.yim));
            CompiledRule CompiledRule168623435;
            CompiledRule168623435 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent", new XFunc(ft.nps.yin));
            // A delivery event with no OccurrenceDateTime, or with two of them, fails this fatal
            // check.
            CompiledRule168623435.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:OccurrenceDateTime' must occur exactly 1 times.", new XFunc(ft.nps.yio));
            CompiledRule CompiledRule1026128380;
            CompiledRule1026128380 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString", new XFunc(ft.nps.yip));
            // "codeValue3" is declared for this context before its format checks, in the same
            // order used for codeValue17 above.
            CompiledRule1026128380.AddLet("codeValue3", new XFunc(ft.nps.yiq));
            CompiledRule1026128380.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", new XFunc(ft.nps.yir));
            CompiledRule1026128380.AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", new XFunc(ft.nps.yis));
            CompiledRule CompiledRule569626792;
            CompiledRule569626792 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument", new XFunc(ft.nps.yiv));
            // The delivery note reference gets the same exactly-one IssuerAssignedID check as the
            // ultimate customer order reference.
            CompiledRule569626792.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:IssuerAssignedID' must occur exactly 1 times.", new XFunc(ft.nps.yiw));
        }
    }
}
