/*
 * Registers validation rules on the shared pattern P82 for elements under each invoice line's
 * SpecifiedLineTradeSettlement: its tax entries, billing period, referenced invoice document,
 * receivable account and allowance/charge entries. Each step gives AddRule an XPath context and a
 * delegate, may bind a named let on that rule, then attaches checks with an ID, severity, message
 * and test delegate. In both methods, the fatal FX-CODE and FX-ATTR-REQUIRED checks pass false as
 * the first AddCheck argument, and the FX-NOT-USED warnings pass true. The two methods share state
 * only through P82, which both fill.
 */
using System.Linq;
using System.Xml.Schema;
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        /// <summary>
        /// Adds the rules for the children of ApplicableTradeTax, then for BillingSpecifiedPeriod's
        /// CompleteDateTime, Description and its two date strings.
        /// </summary>
        private void Pattern82_Part82()
        {
            // p here and p0 through p8 below all read the same P82 property. The separate locals
            // do not create separate patterns, so every rule in this method is added to one
            // pattern.
            CompiledPattern p = this.P82;
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", new XFunc(ft.nps.aaye));
            // Each let is bound to its own rule and read back by name. The name read
            // in a check must match the name given to AddLet on the same rule, or the
            // lookup refers to something else.
            rule.AddLet("codeValue24", new XFunc(ft.nps.aayf));
            // The element's text must equal one member of code list 24 exactly. Comparison is on
            // the raw value, so "s" or " S" is rejected.
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CategoryCode\' is not allowed.", new XFunc(ft.nps.aayg));
            CompiledPattern p0 = this.P82;
            CompiledRule rule0 = p0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", new XFunc(ft.nps.aayj));
            rule0.AddLet("codeValue27", new XFunc(ft.nps.aayk));
            // DueDateTypeCode accepts only the codes of its code list. Each is compared as a
            // string, so "05" does not match "5".
            rule0.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:DueDateTypeCode\' is not allowed.", new XFunc(ft.nps.aayl));
            CompiledPattern p1 = this.P82;
            CompiledRule rule1 = p1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode", new XFunc(ft.nps.aayo));
            // rule2 is only another name for rule1. The let and all three checks that follow
            // attach to the single ExemptionReasonCode rule.
            CompiledRule rule2 = rule1;
            rule2.AddLet("codeValue25", new XFunc(ft.nps.aayp));
            rule2.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ExemptionReasonCode\' is not allowed.", new XFunc(ft.nps.aayq));
            // listID and listVersionID have separate checks, each with its own message. Each
            // warning is raised by its own test delegate, independent of the other and of the code
            // check above.
            rule2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", new XFunc(ft.nps.aayt));
            rule2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", new XFunc(ft.nps.aayu));
            CompiledPattern p2 = this.P82;
            CompiledRule rule3 = p2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:LineTotalBasisAmount", new XFunc(ft.nps.aayv));
            // A test that always returns true means the rule reports whenever the element is
            // present. The element's content is never inspected, so an empty LineTotalBasisAmount
            // is reported the same way as a filled one.
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:LineTotalBasisAmount\' is marked as not used in the given context.", new XFunc(ft.nps.aayw));
            CompiledPattern p3 = this.P82;
            CompiledRule rule4 = p3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:TaxPointDate", new XFunc(ft.nps.aayx));
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:TaxPointDate\' is marked as not used in the given context.", new XFunc(ft.nps.aayy));
            // This TypeCode rule is for the element under ApplicableTradeTax and uses codeValue26.
            // The TypeCode under InvoiceReferencedDocument gets its own rule in Pattern82_Part83,
            // bound to codeValue33.
            CompiledPattern p4 = this.P82;
            CompiledRule rule5 = p4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode", new XFunc(ft.nps.aayz));
            rule5.AddLet("codeValue26", new XFunc(ft.nps.aaza));
            rule5.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", new XFunc(ft.nps.aazb));
            CompiledPattern p5 = this.P82;
            // The rules for BillingSpecifiedPeriod mirror the tax rules: code-list checks for
            // coded values and a single FX-NOT-USED warning for each element not used here.
            CompiledRule rule6 = p5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:CompleteDateTime", new XFunc(ft.nps.aaze));
            rule6.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteDateTime\' is marked as not used in the given context.", new XFunc(ft.nps.aazf));
            CompiledPattern p6 = this.P82;
            CompiledRule rule7 = p6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:Description", new XFunc(ft.nps.aazg));
            rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", new XFunc(ft.nps.aazh));
            CompiledPattern p7 = this.P82;
            CompiledRule rule8 = p7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", new XFunc(ft.nps.aazi));
            // rule9 and rule10 are the same object as rule8. The let, the required-attribute check
            // and the code check therefore all belong to one rule for the end-date string.
            CompiledRule rule9 = rule8;
            // The name codeValue3 is bound again on the start-date rule below, with a different
            // delegate (aazp instead of aazj). Each rule keeps its own binding.
            rule9.AddLet("codeValue3", new XFunc(ft.nps.aazj));
            // The presence check and the value check are independent. When format is missing, this
            // check fails as fatal. The code check passes an empty value, so only the presence
            // check reports a missing attribute.
            rule9.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", new XFunc(ft.nps.aazk));
            CompiledRule rule10 = rule8;
            rule10.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", new XFunc(ft.nps.aazl));
            CompiledPattern p8 = this.P82;
            // The start-date rule repeats the end-date rule step for step, so a change to one
            // usually has to be made to the other as well.
            CompiledRule rule11 = p8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", new XFunc(ft.nps.aazo));
            CompiledRule rule12 = rule11;
            rule12.AddLet("codeValue3", new XFunc(ft.nps.aazp));
            rule12.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", new XFunc(ft.nps.aazq));
            // rule12 and rule13 are aliases of rule11. The required-attribute check and the value
            // check run on the same start-date node.
            CompiledRule rule13 = rule11;
            rule13.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", new XFunc(ft.nps.aazr));
        }
        
        /// <summary>
        /// Adds the rules for InvoiceReferencedDocument's children, for the ID of
        /// ReceivableSpecifiedTradeAccountingAccount, and for allowance/charge entries whose
        /// indicator is neither "true" nor "false". These rules are added to the same P82 pattern
        /// as the rules in Pattern82_Part82.
        /// </summary>
        private void Pattern82_Part83()
        {
            CompiledPattern p = this.P82;
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:AttachmentBinaryObject", new XFunc(ft.nps.aazu));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given context.", new XFunc(ft.nps.aazv));
            CompiledPattern p0 = this.P82;
            // This context ends in qdt:DateTimeString, while the billing-period dates end in
            // udt:DateTimeString. A udt-qualified date at this position is not matched by this
            // rule.
            CompiledRule rule0 = p0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", new XFunc(ft.nps.aazw));
            // rule1 and rule2 are aliases of rule0, so codeValue17 and both format checks sit on
            // the single issue-date rule.
            CompiledRule rule1 = rule0;
            rule1.AddLet("codeValue17", new XFunc(ft.nps.aazx));
            rule1.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", new XFunc(ft.nps.aazy));
            CompiledRule rule2 = rule0;
            rule2.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", new XFunc(ft.nps.aazz));
            CompiledPattern p1 = this.P82;
            // The only check on this rule, going by its message, concerns the schemeID attribute.
            // IssuerAssignedID itself is not reported as unused.
            CompiledRule rule3 = p1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID", new XFunc(ft.nps.abac));
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(ft.nps.abad));
            CompiledPattern p2 = this.P82;
            // LineID follows the same pattern as IssuerAssignedID: only its schemeID attribute is
            // flagged, by a warning.
            CompiledRule rule4 = p2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:LineID", new XFunc(ft.nps.abae));
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(ft.nps.abaf));
            CompiledPattern p3 = this.P82;
            CompiledRule rule5 = p3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:Name", new XFunc(ft.nps.abag));
            rule5.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Name\' is marked as not used in the given context.", new XFunc(ft.nps.abah));
            CompiledPattern p4 = this.P82;
            CompiledRule rule6 = p4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:ReferenceTypeCode", new XFunc(ft.nps.abai));
            rule6.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:ReferenceTypeCode\' is marked as not used in the given context.", new XFunc(ft.nps.abaj));
            CompiledPattern p5 = this.P82;
            // codeValue33 is bound only on this rule and is separate from the codeValue26 bound
            // for the tax TypeCode.
            CompiledRule rule7 = p5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:TypeCode", new XFunc(ft.nps.abak));
            rule7.AddLet("codeValue33", new XFunc(ft.nps.abal));
            rule7.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", new XFunc(ft.nps.abam));
            CompiledPattern p6 = this.P82;
            CompiledRule rule8 = p6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:URIID", new XFunc(ft.nps.abap));
            rule8.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(ft.nps.abaq));
            CompiledPattern p7 = this.P82;
            // As with the document IDs, the account ID is kept. Only its schemeID attribute draws
            // a warning.
            CompiledRule rule9 = p7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", new XFunc(ft.nps.abar));
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(ft.nps.abas));
            CompiledPattern p8 = this.P82;
            // By XPath general comparison, a test on a missing Indicator is false, so its not() is
            // true. An entry with no ChargeIndicator therefore matches. So does one whose
            // Indicator is "1" or "TRUE", because the string comparison is exact. An entry with
            // Indicator "false" fails the first not() and is left out.
            CompiledRule rule10 = p8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", new XFunc(ft.nps.abat));
            // The test always returns true, so every node matched by the predicate above is
            // reported. Because the first argument is true and the level is "warning", this report
            // does not fail the document.
            rule10.AddCheck(true, "FX-NOT-USED", "warning", "Element variant \'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]\' is marked as not used in the given context.", new XFunc(ft.nps.abav));
        }
    }
}
