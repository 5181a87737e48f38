/*
 * Evaluates XPath-style checks and node selections over a CrossIndustryInvoice XML document, each
 * method building one expression from RT helpers and returning its result as a List<object>
 * sequence. Methods that start at the root with a descendant-or-self step select matching nodes
 * anywhere in the document. Methods that start from RT.Dot work on whichever node is the current
 * context item, either returning a boolean through RT.B or a node sequence. A method passed to a
 * step as an XFunc is run with each candidate node as its context item, so it filters that step.
 * The methods keep no state between calls; everything they read comes from the EvalContext
 * argument, and most absolute paths run through CrossIndustryInvoice, SupplyChainTradeTransaction
 * and ApplicableHeaderTradeSettlement using the rsm, ram and udt prefixes.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp
        {
            internal List<object> isx(EvalContext c259)
            {
                // True when the context node has no TaxTotalAmount child, or when at least one of
                // its TaxTotalAmount children passes isy; one passing child is enough even if
                // others fail.
                return RT.B(RT.EBV(RT.Call(c259, "not", RT.Axis(RT.Dot(c259), c259, "child", "name", "TaxTotalAmount", "ram"))) || RT.EBV(RT.Axis(RT.Dot(c259), c259, "child", "name", "TaxTotalAmount", "ram", new XFunc(this.isy))));
            }

            /// <summary>
            /// With TaxTotalAmount as context, C# precedence groups this as (currency matches AND
            /// amount has at most two decimals) OR no TaxCurrencyCode exists. The decimal test
            /// multiplies by 100, rounds and divides back: 19.12 gives 1912, then 19.12, so it
            /// passes, while 19.123 gives 1912.3, rounded 1912, then 19.12, which differs, so it
            /// fails.
            /// </summary>
            internal List<object> isy(EvalContext c260)
            {
                return RT.B((RT.EBV(RT.Cmp("="
                , 
                false
                , RT.Axis(RT.Dot(c260), c260, "attribute", "name", "currencyID"
                , "")
                , RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c260), c260, "child", "name", "CrossIndustryInvoice", "rsm"), c260, "child", "name", "SupplyChainTradeTransaction", "rsm"), c260, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c260, "child", "name", "TaxCurrencyCode", "ram"))) && RT.EBV(RT.Cmp("=", false, RT.Dot(c260), RT.Arith("div", RT.Call(c260, "round", RT.Arith("*", RT.Dot(c260), RT.I(new decimal(100)))), RT.I(new decimal(100)))))) || RT.EBV(RT.Call(c260, "not", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c260), c260, "child", "name", "CrossIndustryInvoice", "rsm"), c260, "child", "name", "SupplyChainTradeTransaction", "rsm"), c260, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c260, "child", "name", "TaxCurrencyCode", "ram"))));
            }

            /// <summary>
            /// substring-after returns the digits after the first dot, so "10.5" gives "5" (length
            /// 1) and passes, "10" has no dot and yields "" (length 0) and passes, and "10.125"
            /// gives "125" (length 3) and fails.
            /// </summary>
            internal List<object> isz(EvalContext c261)
            {
                return RT.Cmp("<=", false, RT.Call(c261, "string-length", RT.Call(c261, "substring-after", RT.Axis(RT.Dot(c261), c261, "child", "name", "TotalPrepaidAmount", "ram"), RT.S("."))), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Same two-decimal text check as isz, applied to the RoundingAmount child.
            /// </summary>
            internal List<object> ita(EvalContext c262)
            {
                return RT.Cmp("<=", false, RT.Call(c262, "string-length", RT.Call(c262, "substring-after", RT.Axis(RT.Dot(c262), c262, "child", "name", "RoundingAmount", "ram"), RT.S("."))), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Same two-decimal text check as isz, applied to the DuePayableAmount child.
            /// </summary>
            internal List<object> itb(EvalContext c263)
            {
                return RT.Cmp("<=", false, RT.Call(c263, "string-length", RT.Call(c263, "substring-after", RT.Axis(RT.Dot(c263), c263, "child", "name", "DuePayableAmount", "ram"), RT.S("."))), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Since &amp;&amp; binds tighter than ||, this reads: no TaxCurrencyCode, or
            /// TaxCurrencyCode exists AND the currencyID of this node's TaxTotalAmount equals it
            /// AND it does not equal InvoiceCurrencyCode. The inner "not(=)" means a tax currency
            /// equal to the invoice currency fails when present.
            /// </summary>
            internal List<object> itc(EvalContext c264)
            {
                return RT.B(RT.EBV(RT.Call(c264, "not", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c264), c264, "child", "name", "CrossIndustryInvoice", "rsm"), c264, "child", "name", "SupplyChainTradeTransaction", "rsm"), c264, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c264, "child", "name", "TaxCurrencyCode", "ram"))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c264), c264, "child", "name", "CrossIndustryInvoice", "rsm"), c264, "child", "name", "SupplyChainTradeTransaction", "rsm"), c264, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c264, "child", "name", "TaxCurrencyCode", "ram")) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c264), c264, "child", "name", "TaxTotalAmount", "ram"), c264, "attribute", "name", "currencyID"
                , ""), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c264), c264, "child", "name", "CrossIndustryInvoice", "rsm"), c264, "child", "name", "SupplyChainTradeTransaction", "rsm"), c264, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c264, "child", "name", "TaxCurrencyCode", "ram"))) && RT.EBV(RT.Call(c264, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c264), c264, "child", "name", "CrossIndustryInvoice", "rsm"), c264, "child", "name", "SupplyChainTradeTransaction", "rsm"), c264, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c264, "child", "name", "TaxCurrencyCode", "ram"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c264), c264, "child", "name", "CrossIndustryInvoice", "rsm"), c264, "child", "name", "SupplyChainTradeTransaction", "rsm"), c264, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c264, "child", "name", "InvoiceCurrencyCode", "ram")))));
            }

            /// <summary>
            /// Selects every TaxTotalAmount under any
            /// SpecifiedTradeSettlementHeaderMonetarySummation whose currencyID matches the invoice
            /// currency, as decided by ite.
            /// </summary>
            internal List<object> itd(EvalContext c265)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c265), c265, "descendant-or-self", "kind", "node", ""), c265, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram"), c265, "child", "name", "TaxTotalAmount", "ram", new XFunc(this.ite)), RT.Empty());
            }

            /// <summary>
            /// Compares the context node's currencyID attribute with the header
            /// InvoiceCurrencyCode; if either side is missing the comparison has nothing to match.
            /// </summary>
            internal List<object> ite(EvalContext c266)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c266), c266, "attribute", "name", "currencyID"
                , ""), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c266), c266, "child", "name", "CrossIndustryInvoice", "rsm"), c266, "child", "name", "SupplyChainTradeTransaction", "rsm"), c266, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c266, "child", "name", "InvoiceCurrencyCode", "ram"));
            }

            /// <summary>
            /// Tests the context value against the header ApplicableTradeTax CalculatedAmount
            /// values summed and rounded to two decimals. Multiplying by 10 twice is the same as by
            /// 100: a sum of 12.344 gives 1234.4, rounded 1234, divided by 100 to 12.34.
            /// </summary>
            internal List<object> itf(EvalContext c267)
            {
                return RT.Cmp("=", false, RT.Dot(c267), RT.Arith("div", RT.Call(c267, "round", RT.Arith("*", RT.Arith("*", RT.Call(c267, "sum", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c267), c267, "child", "name", "CrossIndustryInvoice", "rsm"), c267, "child", "name", "SupplyChainTradeTransaction", "rsm"), c267, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c267, "child", "name", "ApplicableTradeTax", "ram"), c267, "child", "name", "CalculatedAmount", "ram")), RT.I(new decimal(10))), RT.I(new decimal(10)))), RT.I(new decimal(100))));
            }

            /// <summary>
            /// Selects every SpecifiedTradeSettlementPaymentMeans element in the document.
            /// </summary>
            internal List<object> itg(EvalContext c268)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Root(c268), c268, "descendant-or-self", "kind", "node", ""), c268, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram"), RT.Empty());
            }

            /// <summary>
            /// Returns the TypeCode children of the current payment means node, not a boolean.
            /// </summary>
            internal List<object> ith(EvalContext c269)
            {
                return RT.Axis(RT.Dot(c269), c269, "child", "name", "TypeCode", "ram");
            }

            internal List<object> iti(EvalContext c270)
            {
                // True when the node has a PayeeSpecifiedCreditorFinancialInstitution child, a
                // PayerSpecifiedDebtorFinancialInstitution child, or neither child.
                return RT.B(RT.EBV(RT.Axis(RT.Dot(c270), c270, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram")) || RT.EBV(RT.Axis(RT.Dot(c270), c270, "child", "name", "PayerSpecifiedDebtorFinancialInstitution", "ram")) || RT.EBV(RT.Call(c270, "not", RT.Axis(RT.Dot(c270), c270, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram"))) && RT.EBV(RT.Call(c270, "not", RT.Axis(RT.Dot(c270), c270, "child", "name", "PayerSpecifiedDebtorFinancialInstitution", "ram"))));
            }

            internal List<object> itj(EvalContext c271)
            {
                // Selects PayeePartyCreditorFinancialAccount children only of those payment means
                // nodes that pass itk, i.e. whose TypeCode is "30" or "58".
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c271), c271, "descendant-or-self", "kind", "node", ""), c271, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new XFunc(this.itk)), c271, "child", "name", "PayeePartyCreditorFinancialAccount", "ram"), RT.Empty());
            }

            internal List<object> itk(EvalContext c272)
            {
                // Compares TypeCode as it stands, without trimming, so " 30" would not match here;
                // ito/itp are the whitespace-tolerant counterpart.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c272), c272, "child", "name", "TypeCode", "ram"), RT.S("30"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c272), c272, "child", "name", "TypeCode", "ram"), RT.S("58"))));
            }

            internal List<object> itl(EvalContext c273)
            {
                // normalize-space trims and collapses whitespace, so an IBANID of "  " becomes ""
                // and counts as blank; a missing element also yields "". At least one of IBANID or
                // ProprietaryID must hold non-blank text.
                return RT.B(RT.EBV(RT.Cmp("!=", false, RT.Call(c273, "normalize-space", RT.Axis(RT.Dot(c273), c273, "child", "name", "IBANID", "ram")), RT.S(""))) || RT.EBV(RT.Cmp("!=", false, RT.Call(c273, "normalize-space", RT.Axis(RT.Dot(c273), c273, "child", "name", "ProprietaryID", "ram")), RT.S(""))));
            }

            internal List<object> itm(EvalContext c274)
            {
                // Weaker than itl: an IBANID or ProprietaryID element only has to exist, even if
                // empty.
                return RT.B(RT.EBV(RT.Axis(RT.Dot(c274), c274, "child", "name", "IBANID", "ram")) || RT.EBV(RT.Axis(RT.Dot(c274), c274, "child", "name", "ProprietaryID", "ram")));
            }

            internal List<object> itn(EvalContext c275)
            {
                // Selects payment means nodes whose trimmed TypeCode is one of the listed codes,
                // per ito.
                return RT.Union(RT.Axis(RT.Axis(RT.Root(c275), c275, "descendant-or-self", "kind", "node", ""), c275, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new XFunc(this.ito)), RT.Empty());
            }

            internal List<object> ito(EvalContext c276)
            {
                // tokenize splits "30 58" on whitespace into "30" and "58"; RT.Some binds each
                // token to the variable "code" and succeeds if itp holds for any of them.
                return RT.Some(c276, "code"
                , RT.Call(c276, "tokenize", RT.S("30 58"), RT.S("\\s"))
                , new XFunc(this.itp));
            }

            internal List<object> itp(EvalContext c277)
            {
                // Reads the variable "code" bound by ito; normalize-space lets " 30 " match "30".
                return RT.Cmp("=", false, RT.Call(c277, "normalize-space", RT.Axis(RT.Dot(c277), c277, "child", "name", "TypeCode", "ram")), RT.Var(c277, "code"));
            }

            internal List<object> itq(EvalContext c278)
            {
                // Exclusive-or across the payee account: at least one of IBANID and ProprietaryID
                // must exist, but not both. With several accounts the existence checks look across
                // all of them together.
                return RT.B((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c278), c278, "child", "name", "PayeePartyCreditorFinancialAccount", "ram"), c278, "child", "name", "IBANID", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c278), c278, "child", "name", "PayeePartyCreditorFinancialAccount", "ram"), c278, "child", "name", "ProprietaryID", "ram"))) && RT.EBV(RT.Call(c278, "not", RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c278), c278, "child", "name", "PayeePartyCreditorFinancialAccount", "ram"), c278, "child", "name", "IBANID", "ram")) && RT.EBV(RT.Axis(RT.Axis(RT.Dot(c278), c278, "child", "name", "PayeePartyCreditorFinancialAccount", "ram"), c278, "child", "name", "ProprietaryID", "ram"))))));
            }

            internal List<object> itr(EvalContext c279)
            {
                // Selects every ApplicableHeaderTradeSettlement directly under a
                // SupplyChainTradeTransaction anywhere in the document.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c279), c279, "descendant-or-self", "kind", "node", ""), c279, "child", "name", "SupplyChainTradeTransaction", "rsm"), c279, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), RT.Empty());
            }

            internal List<object> its(EvalContext c280)
            {
                // Returns the ApplicableTradeTax children of the current settlement node.
                return RT.Axis(RT.Dot(c280), c280, "child", "name", "ApplicableTradeTax", "ram");
            }

            internal List<object> itt(EvalContext c281)
            {
                // Selects header-level CategoryCode nodes whose value is "AE", per itu; the same
                // pattern repeats below for "E", "G" and "K".
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c281), c281, "descendant-or-self", "kind", "node", ""), c281, "child", "name", "SupplyChainTradeTransaction", "rsm"), c281, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c281, "child", "name", "ApplicableTradeTax", "ram"), c281, "child", "name", "CategoryCode", "ram", new XFunc(this.itu)), RT.Empty());
            }

            internal List<object> itu(EvalContext c282)
            {
                return RT.Cmp("=", false, RT.Dot(c282), RT.S("AE"));
            }

            internal List<object> itw(EvalContext c283)
            {
                // The context is a CategoryCode, so the parent step reaches its
                // ApplicableTradeTax, and this compares that tax's CalculatedAmount with zero.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c283), c283, "parent", "kind", "node", ""), c283, "child", "name", "CalculatedAmount", "ram"), RT.I(decimal.Zero));
            }

            internal List<object> itx(EvalContext c284)
            {
                // Looks one level up, from CategoryCode to its ApplicableTradeTax, and requires an
                // ExemptionReason or an ExemptionReasonCode there.
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c284), c284, "parent", "kind", "node", ""), c284, "child", "name", "ExemptionReason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c284), c284, "parent", "kind", "node", ""), c284, "child", "name", "ExemptionReasonCode", "ram")));
            }

            internal List<object> ity(EvalContext c285)
            {
                // Same selection as itt, but itz keeps codes equal to "E".
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c285), c285, "descendant-or-self", "kind", "node", ""), c285, "child", "name", "SupplyChainTradeTransaction", "rsm"), c285, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c285, "child", "name", "ApplicableTradeTax", "ram"), c285, "child", "name", "CategoryCode", "ram", new XFunc(this.itz)), RT.Empty());
            }

            internal List<object> itz(EvalContext c286)
            {
                return RT.Cmp("=", false, RT.Dot(c286), RT.S("E"));
            }

            internal List<object> iua(EvalContext c287)
            {
                // Same zero-amount test on the parent tax as itw, used with the "E" selection.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c287), c287, "parent", "kind", "node", ""), c287, "child", "name", "CalculatedAmount", "ram"), RT.I(decimal.Zero));
            }

            internal List<object> iub(EvalContext c288)
            {
                // Same exemption-reason presence test as itx.
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c288), c288, "parent", "kind", "node", ""), c288, "child", "name", "ExemptionReason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c288), c288, "parent", "kind", "node", ""), c288, "child", "name", "ExemptionReasonCode", "ram")));
            }

            internal List<object> iuc(EvalContext c289)
            {
                // Same selection as itt, but iud keeps codes equal to "G".
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c289), c289, "descendant-or-self", "kind", "node", ""), c289, "child", "name", "SupplyChainTradeTransaction", "rsm"), c289, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c289, "child", "name", "ApplicableTradeTax", "ram"), c289, "child", "name", "CategoryCode", "ram", new XFunc(this.iud)), RT.Empty());
            }

            internal List<object> iud(EvalContext c290)
            {
                return RT.Cmp("=", false, RT.Dot(c290), RT.S("G"));
            }

            internal List<object> iue(EvalContext c291)
            {
                // Same zero-amount test on the parent tax as itw.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c291), c291, "parent", "kind", "node", ""), c291, "child", "name", "CalculatedAmount", "ram"), RT.I(decimal.Zero));
            }

            internal List<object> iuf(EvalContext c292)
            {
                // Same exemption-reason presence test as itx.
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c292), c292, "parent", "kind", "node", ""), c292, "child", "name", "ExemptionReason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c292), c292, "parent", "kind", "node", ""), c292, "child", "name", "ExemptionReasonCode", "ram")));
            }

            internal List<object> iug(EvalContext c293)
            {
                // Same selection as itt, but iuh keeps codes equal to "K".
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c293), c293, "descendant-or-self", "kind", "node", ""), c293, "child", "name", "SupplyChainTradeTransaction", "rsm"), c293, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c293, "child", "name", "ApplicableTradeTax", "ram"), c293, "child", "name", "CategoryCode", "ram", new XFunc(this.iuh)), RT.Empty());
            }

            internal List<object> iuh(EvalContext c294)
            {
                return RT.Cmp("=", false, RT.Dot(c294), RT.S("K"));
            }

            internal List<object> iuj(EvalContext c295)
            {
                // Same zero-amount test on the parent tax as itw.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c295), c295, "parent", "kind", "node", ""), c295, "child", "name", "CalculatedAmount", "ram"), RT.I(decimal.Zero));
            }

            internal List<object> iuk(EvalContext c296)
            {
                // Same exemption-reason presence test as itx.
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c296), c296, "parent", "kind", "node", ""), c296, "child", "name", "ExemptionReason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c296), c296, "parent", "kind", "node", ""), c296, "child", "name", "ExemptionReasonCode", "ram")));
            }

            internal List<object> iul(EvalContext c297)
            {
                // True when the header delivery has an actual delivery DateTimeString, or when the
                // node two levels above the context has a BillingSpecifiedPeriod with a
                // StartDateTime or an EndDateTime. The first path is absolute, the other two are
                // relative to the context.
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c297), c297, "child", "name", "CrossIndustryInvoice", "rsm"), c297, "child", "name", "SupplyChainTradeTransaction", "rsm"), c297, "child", "name", "ApplicableHeaderTradeDelivery", "ram"), c297, "child", "name", "ActualDeliverySupplyChainEvent", "ram"), c297, "child", "name", "OccurrenceDateTime", "ram"), c297, "child", "name", "DateTimeString", "udt")) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c297), c297, "parent", "kind", "node", ""), c297, "parent", "kind", "node", ""), c297, "child", "name", "BillingSpecifiedPeriod", "ram"), c297, "child", "name", "StartDateTime", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c297), c297, "parent", "kind", "node", ""), c297, "parent", "kind", "node", ""), c297, "child", "name", "BillingSpecifiedPeriod", "ram"), c297, "child", "name", "EndDateTime", "ram")));
            }

            internal List<object> ium(EvalContext c298)
            {
                // Returns the ship-to party's CountryID nodes from the header delivery, as a node
                // sequence rather than a boolean.
                return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c298), c298, "child", "name", "CrossIndustryInvoice", "rsm"), c298, "child", "name", "SupplyChainTradeTransaction", "rsm"), c298, "child", "name", "ApplicableHeaderTradeDelivery", "ram"), c298, "child", "name", "ShipToTradeParty", "ram"), c298, "child", "name", "PostalTradeAddress", "ram"), c298, "child", "name", "CountryID", "ram");
            }

            internal List<object> iun(EvalContext c299)
            {
                // Selects header-level ApplicableTradeTax nodes, each kept only if the iuo
                // predicate holds for it.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c299), c299, "descendant-or-self", "kind", "node", ""), c299, "child", "name", "SupplyChainTradeTransaction", "rsm"), c299, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c299, "child", "name", "ApplicableTradeTax", "ram", new XFunc(this.iuo)), RT.Empty());
            }
        }
    }
}
