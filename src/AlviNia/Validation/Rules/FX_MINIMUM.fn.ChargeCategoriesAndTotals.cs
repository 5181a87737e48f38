/*
 * Evaluates compiled XPath-style checks against an XML invoice document. Every method takes an
 * EvalContext and returns its result as a List<object> sequence. Each one walks axes with RT.Axis,
 * starting from either the current node (RT.Dot) or the document root (RT.Root). Some methods
 * select context nodes with descendant-or-self searches and narrow them with predicate methods.
 * Those predicates are wrapped in XFunc delegates that are created on first use and then reused.
 * Other methods test the current node or the whole document, and boolean tests are wrapped back
 * into a sequence with RT.B.
 */
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections.Generic;
namespace AlviNia.Validation.Rules {
    internal partial class FX_MINIMUM : CompiledRuleSet
     {
        internal sealed partial class fn {
            /// <summary>
            /// Predicate for a registration ID node: true when its schemeID attribute equals "VA".
            /// RT.Cmp with "=" compares sequences, so a node without the attribute yields an empty
            /// sequence and the comparison is false.
            /// </summary>
            internal List<object> grs(EvalContext c500) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c500), c500, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            /// <summary>
            /// Tests whether any RateApplicablePercent child of the current node equals numeric
            /// zero. The comparison is against a decimal, so a text value such as "0.00" also
            /// matches.
            /// </summary>
            internal List<object> grt(EvalContext c501) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c501), c501, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));}
            /// <summary>
            /// Selects every CategoryTradeTax whose CategoryCode is "G", taken from any
            /// SpecifiedTradeAllowanceCharge anywhere in the document that passes grv. The
            /// descendant-or-self step followed by the child step is the same as searching for the
            /// element at any depth. Taking the union with an empty sequence leaves the matches
            /// unchanged.
            /// </summary>
            internal List<object> gru(EvalContext c502) {return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(c502), c502, "descendant-or-self", "kind", "node", "", null), c502, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fnp ?? (fnp = new XFunc(fn.eud.grv))}), c502, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{fnq ?? (fnq = new XFunc(fn.eud.grw))}), RT.Empty()});}
            /// <summary>
            /// Predicate on an allowance or charge: its ChargeIndicator/Indicator text must equal
            /// the string "true". A value of "1" would not match, because this is a string
            /// comparison.
            /// </summary>
            internal List<object> grv(EvalContext c503) {return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c503), c503, "child", "name", "ChargeIndicator", "ram", null), c503, "child", "name", "Indicator", "udt", null), RT.S("true"));}
            /// <summary>
            /// Filters a CategoryTradeTax down to the one with CategoryCode "G" for the selector
            /// above.
            /// </summary>
            internal List<object> grw(EvalContext c504) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c504), c504, "child", "name", "CategoryCode", "ram", null), RT.S("G"));}
            /// <summary>
            /// True when either the seller or the seller's tax representative has a registration ID
            /// with schemeID "VA". C# short-circuit || skips the representative search when the
            /// seller already matches. An empty node sequence has an effective boolean value of
            /// false.
            /// </summary>
            internal List<object> grx(EvalContext c505) {return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c505), c505, "descendant-or-self", "kind", "node", "", null), c505, "child", "name", "SellerTradeParty", "ram", null), c505, "child", "name", "SpecifiedTaxRegistration", "ram", null), c505, "child", "name", "ID", "ram", new XFunc[]{fns ?? (fns = new XFunc(fn.eud.gry))}))||RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c505), c505, "descendant-or-self", "kind", "node", "", null), c505, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c505, "child", "name", "SpecifiedTaxRegistration", "ram", null), c505, "child", "name", "ID", "ram", new XFunc[]{fnt ?? (fnt = new XFunc(fn.eud.grz))})));}
            internal List<object> gry(EvalContext c506) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c506), c506, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            internal List<object> grz(EvalContext c507) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c507), c507, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            /// <summary>
            /// Same zero-rate test as grt, used with the "K" selector below.
            /// </summary>
            internal List<object> gsa(EvalContext c508) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c508), c508, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));}
            /// <summary>
            /// Same selection as gru, but it keeps only CategoryTradeTax entries with CategoryCode
            /// "K", using gsc and gsd as predicates.
            /// </summary>
            internal List<object> gsb(EvalContext c509) {return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(c509), c509, "descendant-or-self", "kind", "node", "", null), c509, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fnw ?? (fnw = new XFunc(fn.eud.gsc))}), c509, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{fnx ?? (fnx = new XFunc(fn.eud.gsd))}), RT.Empty()});}
            internal List<object> gsc(EvalContext c510) {return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c510), c510, "child", "name", "ChargeIndicator", "ram", null), c510, "child", "name", "Indicator", "udt", null), RT.S("true"));}
            internal List<object> gsd(EvalContext c511) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c511), c511, "child", "name", "CategoryCode", "ram", null), RT.S("K"));}
            /// <summary>
            /// Requires a "VA" registration for the seller or the seller's representative, and also
            /// for the buyer. The inner || is evaluated first, and &amp;&amp; then skips the buyer
            /// search if neither seller path matched.
            /// </summary>
            internal List<object> gse(EvalContext c512) {return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c512), c512, "descendant-or-self", "kind", "node", "", null), c512, "child", "name", "SellerTradeParty", "ram", null), c512, "child", "name", "SpecifiedTaxRegistration", "ram", null), c512, "child", "name", "ID", "ram", new XFunc[]{fnz ?? (fnz = new XFunc(fn.eud.gsf))}))||RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c512), c512, "descendant-or-self", "kind", "node", "", null), c512, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c512, "child", "name", "SpecifiedTaxRegistration", "ram", null), c512, "child", "name", "ID", "ram", new XFunc[]{foa ?? (foa = new XFunc(fn.eud.gsg))}))))&&RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c512), c512, "descendant-or-self", "kind", "node", "", null), c512, "child", "name", "BuyerTradeParty", "ram", null), c512, "child", "name", "SpecifiedTaxRegistration", "ram", null), c512, "child", "name", "ID", "ram", new XFunc[]{fob ?? (fob = new XFunc(fn.eud.gsh))})));}
            internal List<object> gsf(EvalContext c513) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c513), c513, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            internal List<object> gsg(EvalContext c514) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c514), c514, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            internal List<object> gsh(EvalContext c515) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c515), c515, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            /// <summary>
            /// Zero-rate test paired with the "O" selector gsj.
            /// </summary>
            internal List<object> gsi(EvalContext c516) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c516), c516, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));}
            /// <summary>
            /// Selects charge-side CategoryTradeTax entries with CategoryCode "O", filtered the
            /// same way as gru and gsb.
            /// </summary>
            internal List<object> gsj(EvalContext c517) {return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(c517), c517, "descendant-or-self", "kind", "node", "", null), c517, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{foe ?? (foe = new XFunc(fn.eud.gsk))}), c517, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{fof ?? (fof = new XFunc(fn.eud.gsl))}), RT.Empty()});}
            internal List<object> gsk(EvalContext c518) {return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c518), c518, "child", "name", "ChargeIndicator", "ram", null), c518, "child", "name", "Indicator", "udt", null), RT.S("true"));}
            internal List<object> gsl(EvalContext c519) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c519), c519, "child", "name", "CategoryCode", "ram", null), RT.S("O"));}
            /// <summary>
            /// Passes only when none of seller, seller representative or buyer has a "VA"
            /// registration ID. The seller paths are anchored at the root through
            /// CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement,
            /// while the buyer is searched at any depth. The first false not() stops the
            /// evaluation.
            /// </summary>
            internal List<object> gsm(EvalContext c520) {return RT.B(RT.EBV(RT.B(RT.EBV(RT.Call(c520, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c520), c520, "child", "name", "CrossIndustryInvoice", "rsm", null), c520, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c520, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c520, "child", "name", "SellerTradeParty", "ram", null), c520, "child", "name", "SpecifiedTaxRegistration", "ram", null), c520, "child", "name", "ID", "ram", new XFunc[]{foh ?? (foh = new XFunc(fn.eud.gsn))})}))&&RT.EBV(RT.Call(c520, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c520), c520, "child", "name", "CrossIndustryInvoice", "rsm", null), c520, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c520, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c520, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c520, "child", "name", "SpecifiedTaxRegistration", "ram", null), c520, "child", "name", "ID", "ram", new XFunc[]{foi ?? (foi = new XFunc(fn.eud.gso))})}))))&&RT.EBV(RT.Call(c520, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c520), c520, "descendant-or-self", "kind", "node", "", null), c520, "child", "name", "BuyerTradeParty", "ram", null), c520, "child", "name", "SpecifiedTaxRegistration", "ram", null), c520, "child", "name", "ID", "ram", new XFunc[]{foj ?? (foj = new XFunc(fn.eud.gsp))})})));}
            internal List<object> gsn(EvalContext c521) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c521), c521, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            internal List<object> gso(EvalContext c522) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c522), c522, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            internal List<object> gsp(EvalContext c523) {return RT.Cmp("=", false, RT.Axis(RT.Dot(c523), c523, "attribute", "name", "schemeID", "", null), RT.S("VA"));}
            /// <summary>
            /// Selects every SpecifiedTradeSettlementHeaderMonetarySummation in the document, so
            /// the amount tests below that use RT.Dot run relative to one of these nodes.
            /// </summary>
            internal List<object> gsq(EvalContext c524) {return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Root(c524), c524, "descendant-or-self", "kind", "node", "", null), c524, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), RT.Empty()});}
            /// <summary>
            /// Returns the TaxBasisTotalAmount children of the current node, or an empty sequence
            /// if there are none. gss and gst do the same for GrandTotalAmount and
            /// DuePayableAmount.
            /// </summary>
            internal List<object> gsr(EvalContext c525) {return RT.Axis(RT.Dot(c525), c525, "child", "name", "TaxBasisTotalAmount", "ram", null);}
            internal List<object> gss(EvalContext c526) {return RT.Axis(RT.Dot(c526), c526, "child", "name", "GrandTotalAmount", "ram", null);}
            internal List<object> gst(EvalContext c527) {return RT.Axis(RT.Dot(c527), c527, "child", "name", "DuePayableAmount", "ram", null);}
            /// <summary>
            /// Limits TaxBasisTotalAmount to at most two digits after the first '.'. For example,
            /// "123.456" gives "456", length 3, and fails. Text without a dot, such as "100", gives
            /// the empty string, length 0, and passes.
            /// </summary>
            internal List<object> gsu(EvalContext c528) {return RT.Cmp("<=", false, RT.Call(c528, "string-length", new List<object>[]{RT.Call(c528, "substring-after", new List<object>[]{RT.Axis(RT.Dot(c528), c528, "child", "name", "TaxBasisTotalAmount", "ram", null), RT.S(".")})}), RT.I(2m));}
            /// <summary>
            /// Passes when there is no TaxTotalAmount at all, or when at least one TaxTotalAmount
            /// satisfies gsw. A missing element is therefore not an error.
            /// </summary>
            internal List<object> gsv(EvalContext c529) {return RT.B(RT.EBV(RT.Call(c529, "not", new List<object>[]{RT.Axis(RT.Dot(c529), c529, "child", "name", "TaxTotalAmount", "ram", null)}))||RT.EBV(RT.Axis(RT.Dot(c529), c529, "child", "name", "TaxTotalAmount", "ram", new XFunc[]{foq ?? (foq = new XFunc(fn.eud.gsw))})));}
            /// <summary>
            /// An amount in the invoice currency must already be rounded to cents. For example,
            /// 12.345 times 100 is 1234.5, which rounds to 1235, and 12.35 does not equal 12.345,
            /// so the check fails; 12.34 survives the round trip. An amount whose currencyID
            /// differs from InvoiceCurrencyCode passes through the not() branch.
            /// </summary>
            internal List<object> gsw(EvalContext c530) {return RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c530), c530, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c530), c530, "child", "name", "CrossIndustryInvoice", "rsm", null), c530, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c530, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c530, "child", "name", "InvoiceCurrencyCode", "ram", null)))&&RT.EBV(RT.Cmp("=", false, RT.Dot(c530), RT.Arith("div", (RT.Call(c530, "round", new List<object>[]{RT.Arith("*", RT.Dot(c530), RT.I(100m))})), RT.I(100m))))))||RT.EBV(RT.Call(c530, "not", new List<object>[]{RT.Cmp("=", false, RT.Axis(RT.Dot(c530), c530, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c530), c530, "child", "name", "CrossIndustryInvoice", "rsm", null), c530, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c530, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c530, "child", "name", "InvoiceCurrencyCode", "ram", null))})));}
            /// <summary>
            /// Same two-decimal text check as gsu, applied to GrandTotalAmount.
            /// </summary>
            internal List<object> gsx(EvalContext c531) {return RT.Cmp("<=", false, RT.Call(c531, "string-length", new List<object>[]{RT.Call(c531, "substring-after", new List<object>[]{RT.Axis(RT.Dot(c531), c531, "child", "name", "GrandTotalAmount", "ram", null), RT.S(".")})}), RT.I(2m));}
            /// <summary>
            /// Same two-decimal text check, applied to DuePayableAmount.
            /// </summary>
            internal List<object> gsy(EvalContext c532) {return RT.Cmp("<=", false, RT.Call(c532, "string-length", new List<object>[]{RT.Call(c532, "substring-after", new List<object>[]{RT.Axis(RT.Dot(c532), c532, "child", "name", "DuePayableAmount", "ram", null), RT.S(".")})}), RT.I(2m));}
            /// <summary>
            /// Selects CategoryCode nodes equal to "E" under ApplicableTradeTax in the header
            /// settlement. The path steps below SupplyChainTradeTransaction are fixed, but that
            /// element can sit at any depth.
            /// </summary>
            internal List<object> gsz(EvalContext c533) {return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c533), c533, "descendant-or-self", "kind", "node", "", null), c533, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c533, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c533, "child", "name", "ApplicableTradeTax", "ram", null), c533, "child", "name", "CategoryCode", "ram", new XFunc[]{fov ?? (fov = new XFunc(fn.eud.gta))}), RT.Empty()});}
            /// <summary>
            /// Predicate comparing the CategoryCode node's own text with "E".
            /// </summary>
            internal List<object> gta(EvalContext c534) {return RT.Cmp("=", false, RT.Dot(c534), RT.S("E"));}
            /// <summary>
            /// Run on an "E" CategoryCode node: moves to its parent tax element and requires an
            /// ExemptionReason or ExemptionReasonCode sibling. The code is skipped if the reason
            /// text exists.
            /// </summary>
            internal List<object> gtb(EvalContext c535) {return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c535), c535, "parent", "kind", "node", "", null), c535, "child", "name", "ExemptionReason", "ram", null))||RT.EBV(RT.Axis(RT.Axis(RT.Dot(c535), c535, "parent", "kind", "node", "", null), c535, "child", "name", "ExemptionReasonCode", "ram", null)));}
            /// <summary>
            /// Same header-settlement CategoryCode selection as gsz, filtered to the value "G" by
            /// gtd.
            /// </summary>
            internal List<object> gtc(EvalContext c536) {return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c536), c536, "descendant-or-self", "kind", "node", "", null), c536, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c536, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c536, "child", "name", "ApplicableTradeTax", "ram", null), c536, "child", "name", "CategoryCode", "ram", new XFunc[]{foy ?? (foy = new XFunc(fn.eud.gtd))}), RT.Empty()});}
            /// <summary>
            /// Predicate comparing the CategoryCode node's text with "G".
            /// </summary>
            internal List<object> gtd(EvalContext c537) {return RT.Cmp("=", false, RT.Dot(c537), RT.S("G"));}}
     }
}
