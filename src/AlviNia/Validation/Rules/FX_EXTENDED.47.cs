using System.Linq;
using System.Xml.Schema;
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        /// <summary>
        /// Registers the rules for line-item tax and billing-period elements on pattern P82. Every
        /// rule here is keyed by an absolute path from the CrossIndustryInvoice root, so an element
        /// that sits anywhere else is not matched and gets none of these checks.
        /// </summary>
        private void Pattern82_Part82()
        {
            CompiledPattern p = this.P82;
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // Each let is bound to its own rule and read back by name through h.A. The name passed
            // to h.A in a check must match the name given to AddLet on the same rule, or the
            // lookup refers to something else.
            rule.AddLet("codeValue24", delegate(XmlHelper h) {
                        return h.news(new string[] {
                                    "AE",
                                    "E",
                                    "S",
                                    "Z",
                                    "G",
                                    "O",
                                    "K"});
                    });
            // The element's text must equal one member of codeValue24 exactly. Comparison is on
            // the raw value, so "s" or " S" is rejected unless h.Value trims or folds it.
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CategoryCode\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Value(h.Context), h.A("codeValue24"));
                    });
            CompiledPattern p0 = this.P82;
            CompiledRule rule0 = p0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule0.AddLet("codeValue27", delegate(XmlHelper h) {
                        return h.news(new string[] {
                                    "5",
                                    "29",
                                    "72"});
                    });
            // DueDateTypeCode accepts only the three codes in codeValue27. Each is compared as a
            // string, so "05" does not match "5".
            rule0.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:DueDateTypeCode\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Value(h.Context), h.A("codeValue27"));
                    });
            CompiledPattern p1 = this.P82;
            CompiledRule rule1 = p1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // rule2 is another name for rule1, so the let and all three checks below attach to one
            // ExemptionReasonCode rule. A code outside codeValue25 is fatal. listID or
            // listVersionID on the same element only produce warnings.
            CompiledRule rule2 = rule1;
            // The list is an exact whitelist. Adding a new exemption code means adding the string
            // here. A prefix such as "VATEX-EU-132" does not cover "VATEX-EU-132-2".
            rule2.AddLet("codeValue25", delegate(XmlHelper h) {
                        return h.news(new string[] {
                                    "VATEX-EU-79-C",
                                    "VATEX-EU-132",
                                    "VATEX-EU-132-1A",
                                    "VATEX-EU-132-1B",
                                    "VATEX-EU-132-1C",
                                    "VATEX-EU-132-1D",
                                    "VATEX-EU-132-1E",
                                    "VATEX-EU-132-1F",
                                    "VATEX-EU-132-1G",
                                    "VATEX-EU-132-1H",
                                    "VATEX-EU-132-1I",
                                    "VATEX-EU-132-1J",
                                    "VATEX-EU-132-1K",
                                    "VATEX-EU-132-1L",
                                    "VATEX-EU-132-1M",
                                    "VATEX-EU-132-1N",
                                    "VATEX-EU-132-1O",
                                    "VATEX-EU-132-1P",
                                    "VATEX-EU-132-1Q",
                                    "VATEX-EU-143",
                                    "VATEX-EU-143-1A",
                                    "VATEX-EU-143-1B",
                                    "VATEX-EU-143-1C",
                                    "VATEX-EU-143-1D",
                                    "VATEX-EU-143-1E",
                                    "VATEX-EU-143-1F",
                                    "VATEX-EU-143-1G",
                                    "VATEX-EU-143-1H",
                                    "VATEX-EU-143-1I",
                                    "VATEX-EU-143-1J",
                                    "VATEX-EU-143-1K",
                                    "VATEX-EU-143-1L",
                                    "VATEX-EU-143-1M",
                                    "VATEX-EU-143-1N",
                                    "VATEX-EU-143-1O",
                                    "VATEX-EU-143-1P",
                                    "VATEX-EU-143-1Q",
                                    "VATEX-EU-147",
                                    "VATEX-EU-148",
                                    "VATEX-EU-148-A",
                                    "VATEX-EU-148-B",
                                    "VATEX-EU-148-C",
                                    "VATEX-EU-148-D",
                                    "VATEX-EU-148-E",
                                    "VATEX-EU-148-F",
                                    "VATEX-EU-148-G",
                                    "VATEX-EU-148-H",
                                    "VATEX-EU-148-I",
                                    "VATEX-EU-148-J",
                                    "VATEX-EU-148-K",
                                    "VATEX-EU-151",
                                    "VATEX-EU-151-1A",
                                    "VATEX-EU-151-1B",
                                    "VATEX-EU-151-1C",
                                    "VATEX-EU-151-1D",
                                    "VATEX-EU-151-1E",
                                    "VATEX-EU-151-1F",
                                    "VATEX-EU-151-1G",
                                    "VATEX-EU-151-1H",
                                    "VATEX-EU-151-1I",
                                    "VATEX-EU-151-1J",
                                    "VATEX-EU-151-1K",
                                    "VATEX-EU-309",
                                    "VATEX-EU-AE",
                                    "VATEX-EU-D",
                                    "VATEX-EU-F",
                                    "VATEX-EU-G",
                                    "VATEX-EU-I",
                                    "VATEX-EU-IC",
                                    "VATEX-EU-O",
                                    "VATEX-EU-J"});
                    });
            rule2.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ExemptionReasonCode\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Value(h.Context), h.A("codeValue25"));
                    });
            // Warnings with the first argument set to true sit next to fatal checks that pass
            // false. When changing the severity text, keep the flag consistent with it.
            rule2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", delegate(XmlHelper h) {
                        // Presence alone is reported, whatever its value. Even listID="" counts as
                        // one attribute, so the warning is still raised.
                        return h.Count(h.Attributes("listID")) == 0;
                    });
            rule2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("listVersionID")) == 0;
                    });
            CompiledPattern p2 = this.P82;
            CompiledRule rule3 = p2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:LineTotalBasisAmount", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // A test that always returns false means the rule reports whenever the element is
            // present. The element's content is never inspected, so an empty LineTotalBasisAmount
            // is reported the same way as a filled one.
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:LineTotalBasisAmount\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p3 = this.P82;
            CompiledRule rule4 = p3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:TaxPointDate", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:TaxPointDate\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p4 = this.P82;
            CompiledRule rule5 = p4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule5.AddLet("codeValue26", delegate(XmlHelper h) {
                        // TypeCode at the line-tax level allows only "VAT". Any other tax type is
                        // fatal.
                        return h.news("VAT");
                    });
            rule5.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Value(h.Context), h.A("codeValue26"));
                    });
            CompiledPattern p5 = this.P82;
            CompiledRule rule6 = p5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:CompleteDateTime", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule6.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteDateTime\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p6 = this.P82;
            CompiledRule rule7 = p6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:Description", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p7 = this.P82;
            CompiledRule rule8 = p7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // rule9 and rule10 both refer to rule8, so the presence check and the value check run
            // against the same EndDateTime string node.
            CompiledRule rule9 = rule8;
            rule9.AddLet("codeValue3", delegate(XmlHelper h) {
                        return h.news("102");
                    });
            // The presence check and the value check are independent. When format is missing, this
            // check fails as fatal. The anyOf check then receives whatever h.Attribute gives for
            // an absent attribute, so both may report on the same node.
            rule9.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("format")) > 0;
                    });
            CompiledRule rule10 = rule8;
            rule10.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", delegate(XmlHelper h) {
                        // format must equal "102" exactly. For example, format="102" passes, while
                        // "203" or "610" is fatal even if the date text itself is valid.
                        return h.anyOf(h.Attribute(h.Context, "format"), h.A("codeValue3"));
                    });
            CompiledPattern p8 = this.P82;
            CompiledRule rule11 = p8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", delegate(XmlHelper h) {
                        return h.Context;
                    });
            CompiledRule rule12 = rule11;
            // Like the end date, the start date's format must be "102". Each rule declares its own
            // codeValue3, so changing one does not change the other.
            rule12.AddLet("codeValue3", delegate(XmlHelper h) {
                        return h.news("102");
                    });
            rule12.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("format")) > 0;
                    });
            CompiledRule rule13 = rule11;
            rule13.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Attribute(h.Context, "format"), h.A("codeValue3"));
                    });
        }
        
        /// <summary>
        /// Adds more rules to the same pattern, P82, covering the line-level invoice reference, the
        /// receivable account and allowance/charge entries. Both parts must run for the pattern to
        /// be complete. The order of AddRule calls follows the order the code registers them in.
        /// </summary>
        private void Pattern82_Part83()
        {
            CompiledPattern p = this.P82;
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:AttachmentBinaryObject", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p0 = this.P82;
            CompiledRule rule0 = p0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // The referenced invoice's issue date follows the same required-format and "102" rules
            // as the billing-period dates, but it lives under the qdt namespace rather than udt. A
            // udt:DateTimeString here is not matched by this rule.
            CompiledRule rule1 = rule0;
            rule1.AddLet("codeValue17", delegate(XmlHelper h) {
                        return h.news("102");
                    });
            rule1.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("format")) > 0;
                    });
            CompiledRule rule2 = rule0;
            rule2.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Attribute(h.Context, "format"), h.A("codeValue17"));
                    });
            CompiledPattern p1 = this.P82;
            CompiledRule rule3 = p1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // For IssuerAssignedID, LineID and the receivable account ID, only the schemeID
            // attribute is flagged. The element's value is left unchecked.
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("schemeID")) == 0;
                    });
            CompiledPattern p2 = this.P82;
            CompiledRule rule4 = p2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:LineID", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("schemeID")) == 0;
                    });
            CompiledPattern p3 = this.P82;
            CompiledRule rule5 = p3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:Name", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule5.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Name\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p4 = this.P82;
            CompiledRule rule6 = p4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:ReferenceTypeCode", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule6.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:ReferenceTypeCode\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p5 = this.P82;
            CompiledRule rule7 = p5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:TypeCode", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // A line-level invoice reference may only carry TypeCode "IV". Other document-type
            // codes are fatal here.
            rule7.AddLet("codeValue33", delegate(XmlHelper h) {
                        return h.news("IV");
                    });
            rule7.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", delegate(XmlHelper h) {
                        return h.anyOf(h.Value(h.Context), h.A("codeValue33"));
                    });
            CompiledPattern p6 = this.P82;
            CompiledRule rule8 = p6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:InvoiceReferencedDocument/ram:URIID", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule8.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
            CompiledPattern p7 = this.P82;
            CompiledRule rule9 = p7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", delegate(XmlHelper h) {
                        return h.Context;
                    });
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", delegate(XmlHelper h) {
                        return h.Count(h.Attributes("schemeID")) == 0;
                    });
            CompiledPattern p8 = this.P82;
            // The predicate matches an allowance/charge whose indicator is neither the literal
            // "false" nor "true", and also one that has no indicator at all. Entries with a proper
            // indicator never reach this rule. Any other spelling, such as "0" or "TRUE", is
            // reported as an unused variant.
            CompiledRule rule10 = p8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", delegate(XmlHelper h) {
                        return h.Context;
                    });
            // The test always returns false, so every node matched by the predicate above is
            // reported. Because the first argument is true and the level is "warning", this report
            // does not fail the document.
            rule10.AddCheck(true, "FX-NOT-USED", "warning", "Element variant \'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]\' is marked as not used in the given context.", delegate(XmlHelper h) {
                        return false;
                    });
        }
    }
}
