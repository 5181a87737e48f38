using System;
using System.Xml.XPath;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        private CompiledPattern P82;
        /// <summary>
        /// Part25 and Part26 both add rules to the same P82 pattern. Each AddRule call appends one
        /// context path with its own checks.
        /// </summary>
        private void Pattern82_Part25() {
            CompiledRule CompiledRule1433693607;
            // The predicate picks registrations by their ram:ID/@schemeID value, so one
            // SpecifiedTaxRegistration is matched by at most one of the "FC" and "VA" rules. The
            // rule test and the check use the same "count( ram:ID ) =1" expression. If either one
            // is edited, the other should be kept in step.
            CompiledRule1433693607 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:ID ) =1"))[0]);
            // The first argument is false here, as it is on every fatal check in this file. Only
            // the FX-NOT-USED warnings pass true.
            CompiledRule1433693607.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' must occur exactly 1 times.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:ID ) =1"))[0]);
            CompiledRule CompiledRule1626349767;
            // The context already filters on ram:ID/@schemeID in the parent predicate. That
            // predicate only needs some ram:ID with that value, so this check still applies to
            // every ram:ID under a matching registration.
            CompiledRule1626349767 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@schemeID"))[0]);
            CompiledRule1626349767.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@schemeID"))[0]);
            CompiledRule CompiledRule96920768;
            // This mirrors the "FC" rule above, differing only in the schemeID value in the
            // predicate. A registration holding two ram:ID children, one with each value, matches
            // both rules.
            CompiledRule96920768 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:ID ) =1"))[0]);
            CompiledRule96920768.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' must occur exactly 1 times.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:ID ) =1"))[0]);
            CompiledRule CompiledRule1426110288;
            CompiledRule1426110288 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@schemeID"))[0]);
            CompiledRule1426110288.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@schemeID"))[0]);
            CompiledRule CompiledRule847296793;
            // The test requires exactly one ram:CompleteNumber and exactly one ram:URIID together.
            // A count of zero or two or more for either element fails it. The message names only
            // ram:URIID, but both counts feed the same result.
            CompiledRule847296793 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:CompleteNumber ) =1 and count( ram:URIID ) =1"))[0]);
            CompiledRule847296793.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIID' must occur exactly 1 times.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:CompleteNumber ) =1 and count( ram:URIID ) =1"))[0]);
            CompiledRule CompiledRule1826832086;
            // Evaluating "true()" makes this rule fire for every ram:CompleteNumber that is
            // present. The check below therefore reports the element whenever it occurs, and
            // occurrence alone is enough.
            CompiledRule1826832086 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            // The argument true pairs with the constant "true()" test used on every FX-NOT-USED
            // rule in this file. Together they give a warning that depends only on the element
            // being matched.
            CompiledRule1826832086.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule513635692;
            // The rule test here is the rule's own absolute path, not a relative expression. It is
            // true whenever at least one such ram:URIID exists in the document.
            CompiledRule513635692 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID"))[0]);
            // This binds codeValue13 to the code-list variable whose name is given here. The
            // FX-CODE check below uses that binding to decide whether '@schemeID' is allowed.
            CompiledRule513635692.AddLet("codeValue13", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("$rfc_EN16931-code:v1.3:EAS_value"))[0]);
            CompiledRule513635692.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@schemeID"))[0]);
            // This check reads $codeValue13, so the AddLet on the line above must stay on this
            // rule and keep the same name. Renaming one without the other leaves the check
            // pointing at an undefined variable.
            CompiledRule513635692.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("$codeValue13"))[0]);
            CompiledRule CompiledRule1907160425;
            CompiledRule1907160425 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SpecifiedProcuringProject/ram:ID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            // The path selects ram:ID itself, yet the message speaks of its '@schemeID'. Since the
            // test is "true()", the warning is raised for every ram:ID matched, whether or not it
            // carries the attribute.
            CompiledRule1907160425.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule176346754;
            CompiledRule176346754 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:IssuerAssignedID ) =1"))[0]);
            CompiledRule176346754.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:IssuerAssignedID' must occur exactly 1 times.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:IssuerAssignedID ) =1"))[0]);
            CompiledRule CompiledRule1416654977;
            CompiledRule1416654977 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:AttachmentBinaryObject", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule1416654977.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
        }
        /// <summary>
        /// This continues the P82 rules from Part25. The UltimateCustomerOrderReferencedDocument
        /// rules are split across the two methods, with the occurrence check in Part25 and its
        /// child-element rules here.
        /// </summary>
        private void Pattern82_Part26() {
            CompiledRule CompiledRule564871988;
            CompiledRule564871988 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString"))[0]);
            // This binds codeValue17 for the '@format' check on this rule. The name has to match
            // the "$codeValue17" that the FX-CODE check reads.
            CompiledRule564871988.AddLet("codeValue17", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("$urn:un:unece:uncefact:codelist:standard:UNECE:DateTimeFormatCode:D.16B_value"))[0]);
            // A missing '@format' fails this check, and the FX-CODE check that follows is
            // evaluated separately. An absent attribute is reported by the FX-ATTR-REQUIRED
            // message here.
            CompiledRule564871988.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@format"))[0]);
            CompiledRule564871988.AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("$codeValue17"))[0]);
            CompiledRule CompiledRule562170329;
            // The parent rule in Part25 requires exactly one ram:IssuerAssignedID. A valid
            // document therefore always reaches this warning once per
            // UltimateCustomerOrderReferencedDocument.
            CompiledRule562170329 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:IssuerAssignedID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            // As with the procuring-project ID, the message mentions '@schemeID'. The "true()"
            // test, however, raises the warning for each matched ram:IssuerAssignedID regardless
            // of its attributes.
            CompiledRule562170329.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule1092276017;
            CompiledRule1092276017 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:LineID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule1092276017.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:LineID' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule1624006116;
            CompiledRule1624006116 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:Name", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule1624006116.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:Name' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule810138474;
            CompiledRule810138474 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:ReferenceTypeCode", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule810138474.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule1756876707;
            CompiledRule1756876707 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:TypeCode", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule1756876707.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:TypeCode' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule74418535;
            CompiledRule74418535 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:URIID", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule74418535.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIID' is marked as not used in the given context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("true()"))[0]);
            CompiledRule CompiledRule168623435;
            // At most one ram:OccurrenceDateTime is allowed under each
            // ActualDeliverySupplyChainEvent, and it is also mandatory. A count of 0 or 2 is
            // fatal.
            CompiledRule168623435 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:OccurrenceDateTime ) =1"))[0]);
            CompiledRule168623435.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:OccurrenceDateTime' must occur exactly 1 times.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:OccurrenceDateTime ) =1"))[0]);
            CompiledRule CompiledRule1026128380;
            CompiledRule1026128380 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString"))[0]);
            // This binds codeValue3 for the '@format' check below. The code-list variable differs
            // from the one used for the order-reference date, so the two rules are not
            // interchangeable.
            CompiledRule1026128380.AddLet("codeValue3", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("$urn:un:unece:uncefact:codelist:standard:UNECE:DateTimeFormatCode:23_value"))[0]);
            CompiledRule1026128380.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("@format"))[0]);
            CompiledRule1026128380.AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("$codeValue3"))[0]);
            CompiledRule CompiledRule569626792;
            // Each DeliveryNoteReferencedDocument must hold exactly one ram:IssuerAssignedID,
            // following the same count test used for the order reference in Part25.
            CompiledRule569626792 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:IssuerAssignedID ) =1"))[0]);
            CompiledRule569626792.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:IssuerAssignedID' must occur exactly 1 times.", (XPathNavigator Node) => new XmlCachedValue<bool>(Node, key, ctx => ctx.Interpret<bool>("count( ram:IssuerAssignedID ) =1"))[0]);
        }
    }
}
