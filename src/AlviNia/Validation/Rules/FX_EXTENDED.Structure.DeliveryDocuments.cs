/*
 * Registers a block of rules on pattern P82 for the referenced-document children of the header
 * trade delivery: the delivery note, despatch advice and receiving advice references. Each rule is
 * anchored on an absolute XPath context and carries checks, each with a rule code, a severity, a
 * message and an XFunc that evaluates it. Every XFunc wraps a member of ft.nps and is cached in a
 * field of ft through null-coalescing assignment, so the first run fills the field and later runs
 * reuse the same object. Pattern82_Part27 covers the delivery note children and opens the despatch
 * advice block, and Pattern82_Part28 finishes despatch advice and starts receiving advice.
 */
using System;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED: CompiledRuleSet {
        /// <summary>
        /// Every block has the same shape: AddRule returns the rule for one context path, and the
        /// AddCheck and AddLet calls after it attach to that rule until rule is reassigned.
        /// </summary>
        private void Pattern82_Part27() {
            CompiledPattern pattern = P82;
            // Trace of the caching: on the first call ft.rlk is null, so a new XFunc over
            // ft.nps.yix is built and stored there; on any later call the stored instance is
            // returned and nothing new is built.
            CompiledRule rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:AttachmentBinaryObject", ft.rlk ?? ( ft.rlk = new XFunc( ft.nps.yix)));
            // In both methods the NOT-USED checks pass true with severity warning, while the
            // occurrence, required-attribute and code checks pass false with severity fatal.
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.rll ?? ( ft.rll = new XFunc( ft.nps.yiy)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.rlm ?? ( ft.rlm = new XFunc( ft.nps.yiz)));
            // The let codeValue17 is added before the two checks on this rule. The despatch and
            // receiving advice date-string rules reuse the same name, each bound to its own XFunc.
            rule.AddLet("codeValue17", ft.rln ?? ( ft.rln = new XFunc( ft.nps.yja)));
            // Both checks on this rule concern the '@format' attribute of the date string: the
            // first is about its presence and the second about its value, and either one is fatal.
            rule.AddCheck(false, "FX-ATTR-REQUIRED", @"fatal", "Attribute '@format' is required in this context.", ft.rlo ?? ( ft.rlo = new XFunc( ft.nps.yjb)));
            rule.AddCheck(false, "FX-CODE", @"fatal", "Value of '@format' is not allowed.", ft.rlr ?? ( ft.rlr = new XFunc( ft.nps.yjc)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:IssuerAssignedID", ft.rls ?? ( ft.rls = new XFunc( ft.nps.yjf)));
            // The context is the IssuerAssignedID element, but the message names its schemeID
            // attribute, so this warning concerns the attribute and not the element.
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Attribute @schemeID' marked as not used in the given context.", ft.rlt ?? ( ft.rlt = new XFunc( ft.nps.yjg)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:LineID", ft.rlu ?? ( ft.rlu = new XFunc( ft.nps.yjh)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:LineID' is marked as not used in the given context.", ft.rlv ?? ( ft.rlv = new XFunc( ft.nps.yji)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:Name", ft.rlw ?? ( ft.rlw = new XFunc( ft.nps.yjj)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:Name' is marked as not used in the given context.", ft.rlx ?? ( ft.rlx = new XFunc( ft.nps.yjk)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:ReferenceTypeCode", ft.rly ?? ( ft.rly = new XFunc( ft.nps.yjl)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ft.rlz ?? ( ft.rlz = new XFunc( ft.nps.yjm)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:TypeCode", ft.rma ?? ( ft.rma = new XFunc( ft.nps.yjn)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:TypeCode' is marked as not used in the given context.", ft.rmb ?? ( ft.rmb = new XFunc( ft.nps.yjo)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:URIID", ft.rmc ?? ( ft.rmc = new XFunc( ft.nps.yjp)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.rmd ?? ( ft.rmd = new XFunc( ft.nps.yjq)));
            pattern = P82;
            // This rule is anchored on the DespatchAdviceReferencedDocument element itself rather
            // than on a child. Its fatal check concerns that element's IssuerAssignedID children,
            // which the message says must occur exactly once.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument", ft.rme ?? ( ft.rme = new XFunc( ft.nps.yjr)));
            rule.AddCheck(false, "FX-OCCURS", @"fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", ft.rmf ?? ( ft.rmf = new XFunc( ft.nps.yjs)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:AttachmentBinaryObject", ft.rmg ?? ( ft.rmg = new XFunc( ft.nps.yjt)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.rmh ?? ( ft.rmh = new XFunc( ft.nps.yju)));
        }

        /// <summary>
        /// Continues the same shape for the despatch advice children, then adds the receiving
        /// advice reference with its occurrence check, its attachment warning and its date-format
        /// checks.
        /// </summary>
        private void Pattern82_Part28() {
            CompiledPattern pattern = P82;
            // Mirrors the delivery note date-string rule, with the same let name and the same two
            // fatal checks. Each XFunc here is cached in its own ft field, so editing one of these
            // rules leaves the others as they are.
            CompiledRule rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.rmi ?? ( ft.rmi = new XFunc( ft.nps.yjv)));
            rule.AddLet("codeValue17", ft.rmj ?? ( ft.rmj = new XFunc( ft.nps.yjw)));
            rule.AddCheck(false, "FX-ATTR-REQUIRED", @"fatal", "Attribute '@format' is required in this context.", ft.rmk ?? ( ft.rmk = new XFunc( ft.nps.yjx)));
            rule.AddCheck(false, "FX-CODE", @"fatal", "Value of '@format' is not allowed.", ft.rmn ?? ( ft.rmn = new XFunc( ft.nps.yjy)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:IssuerAssignedID", ft.rmo ?? ( ft.rmo = new XFunc( ft.nps.ykb)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Attribute @schemeID' marked as not used in the given context.", ft.rmp ?? ( ft.rmp = new XFunc( ft.nps.ykc)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:LineID", ft.rmq ?? ( ft.rmq = new XFunc( ft.nps.ykd)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:LineID' is marked as not used in the given context.", ft.rmr ?? ( ft.rmr = new XFunc( ft.nps.yke)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:Name", ft.rms ?? ( ft.rms = new XFunc( ft.nps.ykf)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:Name' is marked as not used in the given context.", ft.rmt ?? ( ft.rmt = new XFunc( ft.nps.ykg)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:ReferenceTypeCode", ft.rmu ?? ( ft.rmu = new XFunc( ft.nps.ykh)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ft.rmv ?? ( ft.rmv = new XFunc( ft.nps.yki)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:TypeCode", ft.rmw ?? ( ft.rmw = new XFunc( ft.nps.ykj)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:TypeCode' is marked as not used in the given context.", ft.rmx ?? ( ft.rmx = new XFunc( ft.nps.ykk)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:URIID", ft.rmy ?? ( ft.rmy = new XFunc( ft.nps.ykl)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.rmz ?? ( ft.rmz = new XFunc( ft.nps.ykm)));
            pattern = P82;
            // The receiving advice reference gets the same fatal occurrence check on its parent
            // element as despatch advice, again passing false.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument", ft.rna ?? ( ft.rna = new XFunc( ft.nps.ykn)));
            rule.AddCheck(false, "FX-OCCURS", @"fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", ft.rnb ?? ( ft.rnb = new XFunc( ft.nps.yko)));
            pattern = P82;
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:AttachmentBinaryObject", ft.rnc ?? ( ft.rnc = new XFunc( ft.nps.ykp)));
            rule.AddCheck(true, "FX-NOT-USED", @"warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.rnd ?? ( ft.rnd = new XFunc( ft.nps.ykq)));
            pattern = P82;
            // This is the last rule in the file. Like the other two date-string rules, it
            // registers codeValue17 before the required-attribute and code checks.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.rne ?? ( ft.rne = new XFunc( ft.nps.ykr)));
            rule.AddLet("codeValue17", ft.rnf ?? ( ft.rnf = new XFunc( ft.nps.yks)));
            rule.AddCheck(false, "FX-ATTR-REQUIRED", @"fatal", "Attribute '@format' is required in this context.", ft.rnh ?? ( ft.rnh = new XFunc( ft.nps.ykt)));
            rule.AddCheck(false, "FX-CODE", @"fatal", "Value of '@format' is not allowed.", ft.rnk ?? ( ft.rnk = new XFunc( ft.nps.yku)));
        }
    }
}
