/*
 * Registers XPath-addressed validation rules on P82 for two areas of an invoice line's trade
 * agreement: the tax included in the net price, and the quotation and seller order referenced
 * documents. Each rule is created by P82.AddRule from an absolute context path and then given
 * checks. Each check carries an identifier, a severity and a message, and code-list rules also get
 * named lets. Every second argument is read through a field of ft that is filled from ft.nps when
 * the field is null and reused while it stays non-null. Pattern82_Part70 covers the tax element
 * and its children, and Pattern82_Part71 covers the referenced documents.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {

        #region Generated Rule Code

        // --------------------------------------------------------------------
        // Pattern: Pattern82
        // --------------------------------------------------------------------

        #line default
        #line hidden
        private void Pattern82_Part70() {
            // The rule for the tax element itself holds the cardinality checks for its required
            // children; the child rules below only flag unused elements or attributes or check
            // code values.
            CompiledRule tradeTaxRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax", ft.tom ?? (ft.tom = ft.nps.aakz));
            // Four FX-OCCURS checks are registered, one per required child, each "fatal" with a
            // false first argument; across both methods a false first argument always goes with
            // the fatal checks and true with the "warning" FX-NOT-USED checks.
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CalculatedAmount' must occur exactly 1 times.", ft.ton ?? (ft.ton = ft.nps.aala));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", ft.too ?? (ft.too = ft.nps.aalb));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", ft.toq ?? (ft.toq = ft.nps.aalc));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RateApplicablePercent' must occur exactly 1 times.", ft.tor ?? (ft.tor = ft.nps.aald));
            #line default
            #line hidden
            // AllowanceChargeBasisAmount, BasisAmount, DueDateTypeCode, LineTotalBasisAmount and
            // TaxPointDate each get a rule whose only check is FX-NOT-USED at "warning" severity,
            // so these elements draw a warning rather than a fatal result.
            CompiledRule allowanceChargeBasisRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:AllowanceChargeBasisAmount", ft.tos ?? (ft.tos = ft.nps.aale));
            allowanceChargeBasisRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AllowanceChargeBasisAmount' is marked as not used in the given context.", ft.tot ?? (ft.tot = ft.nps.aalf));
            #line default
            #line hidden
            CompiledRule basisAmountRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:BasisAmount", ft.tou ?? (ft.tou = ft.nps.aalg));
            basisAmountRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", ft.tov ?? (ft.tov = ft.nps.aalh));
            #line default
            #line hidden
            // CalculatedAmount must occur exactly once by the check near the top of this method,
            // yet its own rule flags only the currencyID attribute, so the element is required
            // while that attribute draws a warning.
            CompiledRule calculatedAmountRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:CalculatedAmount", ft.tow ?? (ft.tow = ft.nps.aali));
            calculatedAmountRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", ft.tox ?? (ft.tox = ft.nps.aalj));
            #line default
            #line hidden
            // CategoryCode, ExemptionReasonCode and TypeCode share one shape: a named let is added
            // to the rule first, then a fatal FX-CODE check whose message rejects the element's
            // value.
            CompiledRule categoryCodeRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:CategoryCode", ft.toy ?? (ft.toy = ft.nps.aalk));
            // Each let name in this document is bound on one rule only, except codeValue17, which
            // both date rules in Pattern82_Part71 bind.
            categoryCodeRule.AddLet("codeValue24", ft.toz ?? (ft.toz = ft.nps.aall));
            categoryCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", ft.tpc ?? (ft.tpc = ft.nps.aalm));
            #line default
            #line hidden
            CompiledRule dueDateTypeCodeRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:DueDateTypeCode", ft.tpd ?? (ft.tpd = ft.nps.aalp));
            dueDateTypeCodeRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", ft.tpe ?? (ft.tpe = ft.nps.aalq));
            #line default
            #line hidden
            // ExemptionReasonCode combines a fatal code check on its value with two warnings for
            // listID and listVersionID, so one element can produce results of both severities.
            CompiledRule exemptionReasonCodeRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:ExemptionReasonCode", ft.tpf ?? (ft.tpf = ft.nps.aalr));
            exemptionReasonCodeRule.AddLet("codeValue25", ft.tpg ?? (ft.tpg = ft.nps.aals));
            exemptionReasonCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ExemptionReasonCode' is not allowed.", ft.tpj ?? (ft.tpj = ft.nps.aalt));
            exemptionReasonCodeRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.tpk ?? (ft.tpk = ft.nps.aalw));
            exemptionReasonCodeRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", ft.tpl ?? (ft.tpl = ft.nps.aalx));
            #line default
            #line hidden
            CompiledRule lineTotalBasisRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:LineTotalBasisAmount", ft.tpm ?? (ft.tpm = ft.nps.aaly));
            lineTotalBasisRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineTotalBasisAmount' is marked as not used in the given context.", ft.tpn ?? (ft.tpn = ft.nps.aalz));
            #line default
            #line hidden
            CompiledRule taxPointDateRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:TaxPointDate", ft.tpo ?? (ft.tpo = ft.nps.aama));
            taxPointDateRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TaxPointDate' is marked as not used in the given context.", ft.tpp ?? (ft.tpp = ft.nps.aamb));
            #line default
            #line hidden
            // This TypeCode under the tax element is code-checked and fatal, while the TypeCode
            // under QuotationReferencedDocument in Pattern82_Part71 only gets a not-used warning;
            // the same local name is treated differently depending on its full context path.
            CompiledRule typeCodeRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:IncludedTradeTax/ram:TypeCode", ft.tpq ?? (ft.tpq = ft.nps.aamc));
            typeCodeRule.AddLet("codeValue23", ft.tpr ?? (ft.tpr = ft.nps.aamd));
            typeCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", ft.tpu ?? (ft.tpu = ft.nps.aame));
            #line default
            #line hidden
        }

        /// <summary>
        /// Adds the rules for the quotation and seller order referenced documents, using the same
        /// lazily filled ft fields as Pattern82_Part70. Apart from the two issue date string rules,
        /// every rule here has a single FX-NOT-USED warning check for an element or one of its
        /// attributes. The seller order date rule repeats the quotation date rule under its own
        /// path.
        /// </summary>
        private void Pattern82_Part71() {
            CompiledRule quotationAttachmentRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:AttachmentBinaryObject", ft.tpv ?? (ft.tpv = ft.nps.aamh));
            quotationAttachmentRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.tpw ?? (ft.tpw = ft.nps.aami));
            #line default
            #line hidden
            // The rule targets qdt:DateTimeString inside FormattedIssueDateTime, and its checks
            // concern that element's format attribute rather than its text.
            CompiledRule quotationDateRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.tpx ?? (ft.tpx = ft.nps.aamj));
            quotationDateRule.AddLet("codeValue17", ft.tpy ?? (ft.tpy = ft.nps.aamk));
            // Two fatal checks are stacked on the format attribute, FX-ATTR-REQUIRED for its
            // absence and FX-CODE for a disallowed value, so a missing attribute and a wrong one
            // are reported under different identifiers.
            quotationDateRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.tpz ?? (ft.tpz = ft.nps.aaml));
            quotationDateRule.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.tqc ?? (ft.tqc = ft.nps.aamm));
            #line default
            #line hidden
            // IssuerAssignedID and LineID are not flagged as elements; only their schemeID
            // attribute gets a warning check.
            CompiledRule quotationIssuerIdRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:IssuerAssignedID", ft.tqd ?? (ft.tqd = ft.nps.aamp));
            quotationIssuerIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tqe ?? (ft.tqe = ft.nps.aamq));
            #line default
            #line hidden
            CompiledRule quotationLineIdRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:LineID", ft.tqf ?? (ft.tqf = ft.nps.aamr));
            quotationLineIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tqg ?? (ft.tqg = ft.nps.aams));
            #line default
            #line hidden
            // Name, ReferenceTypeCode, TypeCode and URIID of the quotation document each get a
            // single FX-NOT-USED warning check, as does its AttachmentBinaryObject above.
            CompiledRule quotationNameRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:Name", ft.tqh ?? (ft.tqh = ft.nps.aamt));
            quotationNameRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Name' is marked as not used in the given context.", ft.tqi ?? (ft.tqi = ft.nps.aamu));
            #line default
            #line hidden
            CompiledRule quotationReferenceTypeRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:ReferenceTypeCode", ft.tqj ?? (ft.tqj = ft.nps.aamv));
            quotationReferenceTypeRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ft.tqk ?? (ft.tqk = ft.nps.aamw));
            #line default
            #line hidden
            CompiledRule quotationTypeCodeRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:TypeCode", ft.tql ?? (ft.tql = ft.nps.aamx));
            quotationTypeCodeRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TypeCode' is marked as not used in the given context.", ft.tqm ?? (ft.tqm = ft.nps.aamy));
            #line default
            #line hidden
            CompiledRule quotationUriIdRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:QuotationReferencedDocument/ram:URIID", ft.tqn ?? (ft.tqn = ft.nps.aamz));
            quotationUriIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.tqo ?? (ft.tqo = ft.nps.aana));
            #line default
            #line hidden
            // The seller order document gets only two rules in this method: one for the attachment
            // and one for the issue date string.
            CompiledRule sellerOrderAttachmentRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:AttachmentBinaryObject", ft.tqp ?? (ft.tqp = ft.nps.aanb));
            sellerOrderAttachmentRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.tqq ?? (ft.tqq = ft.nps.aanc));
            #line default
            #line hidden
            // Mirrors the quotation date rule with the same let name codeValue17 and the same pair
            // of fatal format checks, differing only in context path and in the ft fields read, so
            // an edit to one date rule should be matched in the other.
            CompiledRule sellerOrderDateRule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.tqr ?? (ft.tqr = ft.nps.aand));
            sellerOrderDateRule.AddLet("codeValue17", ft.tqs ?? (ft.tqs = ft.nps.aane));
            sellerOrderDateRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.tqt ?? (ft.tqt = ft.nps.aanf));
            sellerOrderDateRule.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.tqw ?? (ft.tqw = ft.nps.aang));
            #line default
            #line hidden
        }

        #endregion

    }
}
