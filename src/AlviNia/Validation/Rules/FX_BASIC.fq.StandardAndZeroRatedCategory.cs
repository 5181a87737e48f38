/*
 * Evaluates compiled XPath-style checks over a CrossIndustryInvoice XML tree. Each method takes an
 * EvalContext whose context item is the node under test, and it returns a sequence as
 * List<object>. The main check, lqh, rebuilds the expected basis for tax category Z from line
 * totals plus charges minus allowances, then compares it with the parent's BasisAmount within one
 * unit. Small helpers supply the node filters and per-node decimal conversions that lqh passes as
 * XFunc delegates; each delegate is created on first use, kept in a field and reused afterwards.
 * The other methods test the parent's CalculatedAmount, its exemption elements and its rate, or
 * select header category codes equal to S.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Returns true when the expected Z basis E meets BasisAmount - 1 &lt;= E and
            /// BasisAmount + 1 &gt; E, so E lies in [BasisAmount - 1, BasisAmount + 1). BasisAmount
            /// is read from the context node's parent. Each of the three sums in E is multiplied by
            /// 10 twice, rounded and divided by 100, which keeps two places: 12.344 becomes 1234.4,
            /// then 1234, then 12.34. Both comparisons rebuild all three sums with their own cached
            /// delegates, so any change to one half must be copied to the other.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqh(EvalContext c25) {
                // The first sum adds LineTotalAmount under each trade line whose settlement passes
                // lqi. The second adds header charges that pass lqk, using the amounts from lql.
                // The third sum is subtracted and covers header allowances that pass lqn, using
                // the amounts from lqo.
                return RT.B(RT.EBV(RT.Cmp("<=", false,
                        RT.Arith("-", RT.Axis(RT.Axis(RT.Dot(c25), c25, "parent", "kind", "node", "", null), c25, "child", "name", "BasisAmount", "ram", null), RT.I(1m)),
                        RT.Arith("-",
                            RT.Arith("+",
                                RT.Arith("div", RT.Call(c25, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c25, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c25, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { jqc ?? (jqc = new XFunc(jpd.lqi)) }), c25, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c25, jqd ?? (jqd = new XFunc(jpd.lqj)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m)),
                                RT.Arith("div", RT.Call(c25, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c25, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c25, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { jqe ?? (jqe = new XFunc(jpd.lqk)) }), c25, jqg ?? (jqg = new XFunc(jpd.lql)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m))),
                            RT.Arith("div", RT.Call(c25, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c25, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c25, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { jqh ?? (jqh = new XFunc(jpd.lqn)) }), c25, jqj ?? (jqj = new XFunc(jpd.lqo)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m)))))
                    && RT.EBV(RT.Cmp(">", false,
                        RT.Arith("+", RT.Axis(RT.Axis(RT.Dot(c25), c25, "parent", "kind", "node", "", null), c25, "child", "name", "BasisAmount", "ram", null), RT.I(1m)),
                        RT.Arith("-",
                            RT.Arith("+",
                                RT.Arith("div", RT.Call(c25, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c25, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c25, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { jqk ?? (jqk = new XFunc(jpd.lqq)) }), c25, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c25, jql ?? (jql = new XFunc(jpd.lqr)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m)),
                                RT.Arith("div", RT.Call(c25, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c25, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c25, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { jqm ?? (jqm = new XFunc(jpd.lqs)) }), c25, jqo ?? (jqo = new XFunc(jpd.lqt)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m))),
                            RT.Arith("div", RT.Call(c25, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c25, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c25, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { jqp ?? (jqp = new XFunc(jpd.lqv)) }), c25, jqr ?? (jqr = new XFunc(jpd.lqw)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m))))));
            }
            /// <summary>
            /// Line settlement filter for lqh: true when ApplicableTradeTax/CategoryCode equals the
            /// string Z, so lines in other categories stay out of the line total sum.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqi(EvalContext c26) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c26), c26, "child", "name", "ApplicableTradeTax", "ram", null), c26, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            /// <summary>
            /// Converts the summation node's LineTotalAmount to xs:decimal, so the sum in lqh adds
            /// numbers rather than node text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqj(EvalContext c27) {
                return RT.Call(c27, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c27), c27, "child", "name", "LineTotalAmount", "ram", null) });
            }
            /// <summary>
            /// Charge filter: the Indicator text is cast to xs:boolean and compared with true(),
            /// and CategoryTradeTax/CategoryCode must also equal Z. Both tests must hold, so a Z
            /// allowance or a charge in another category is left out.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqk(EvalContext c28) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(c28), c28, "child", "name", "ChargeIndicator", "ram", null), c28, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(c28, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c28), c28, "child", "name", "CategoryTradeTax", "ram", null), c28, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))));
            }
            /// <summary>
            /// Keeps only the first ActualAmount child through the numeric predicate from lqm,
            /// which XPath reads as a position, and converts it to xs:decimal for summing. An entry
            /// with several ActualAmount elements therefore adds just its first one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lql(EvalContext c29) {
                return RT.Call(c29, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c29), c29, "child", "name", "ActualAmount", "ram", new XFunc[] { jqf ?? (jqf = new XFunc(jpd.lqm)) }) });
            }
            /// <summary>
            /// Constant 1 used as the positional predicate in lql.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqm(EvalContext c30) {
                return RT.I(1m);
            }
            /// <summary>
            /// Same shape as lqk, but the cast Indicator is compared with false(), which selects Z
            /// allowances whose amounts lqh subtracts.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqn(EvalContext c31) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(c31), c31, "child", "name", "ChargeIndicator", "ram", null), c31, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(c31, "false", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c31), c31, "child", "name", "CategoryTradeTax", "ram", null), c31, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))));
            }
            /// <summary>
            /// Decimal value of the first ActualAmount of each Z allowance, fed to the subtracted
            /// sum in the first comparison.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqo(EvalContext c32) {
                return RT.Call(c32, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c32), c32, "child", "name", "ActualAmount", "ram", new XFunc[] { jqi ?? (jqi = new XFunc(jpd.lqp)) }) });
            }
            /// <summary>
            /// Constant 1 used as the positional predicate in lqo.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqp(EvalContext c33) {
                return RT.I(1m);
            }
            /// <summary>
            /// Copy of lqi for the second comparison. Both must test the same category code, or the
            /// two bounds in lqh would check different totals.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqq(EvalContext c34) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c34), c34, "child", "name", "ApplicableTradeTax", "ram", null), c34, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            /// <summary>
            /// Copy of lqj for the second comparison in lqh.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqr(EvalContext c35) {
                return RT.Call(c35, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c35), c35, "child", "name", "LineTotalAmount", "ram", null) });
            }
            /// <summary>
            /// Copy of lqk for the second comparison: it selects Z charges through a true()
            /// Indicator and a Z category code.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqs(EvalContext c36) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(c36), c36, "child", "name", "ChargeIndicator", "ram", null), c36, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(c36, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c36), c36, "child", "name", "CategoryTradeTax", "ram", null), c36, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))));
            }
            /// <summary>
            /// Copy of lql for the second comparison: it takes the first ActualAmount, through lqu,
            /// as a decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqt(EvalContext c37) {
                return RT.Call(c37, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c37), c37, "child", "name", "ActualAmount", "ram", new XFunc[] { jqn ?? (jqn = new XFunc(jpd.lqu)) }) });
            }
            /// <summary>
            /// Constant 1 used as the positional predicate in lqt.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqu(EvalContext c38) {
                return RT.I(1m);
            }
            /// <summary>
            /// Copy of lqn for the second comparison: it selects Z allowances whose amounts are
            /// subtracted.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqv(EvalContext c39) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "ChargeIndicator", "ram", null), c39, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(c39, "false", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "CategoryTradeTax", "ram", null), c39, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))));
            }
            /// <summary>
            /// Copy of lqo for the second comparison: it gives the decimal value of the first
            /// ActualAmount of each Z allowance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqw(EvalContext c40) {
                return RT.Call(c40, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c40), c40, "child", "name", "ActualAmount", "ram", new XFunc[] { jqq ?? (jqq = new XFunc(jpd.lqx)) }) });
            }
            /// <summary>
            /// Constant 1 used as the positional predicate in lqw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqx(EvalContext c41) {
                return RT.I(1m);
            }
            /// <summary>
            /// Compares the parent's CalculatedAmount with the number 0 built by RT.I, not with a
            /// string.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqy(EvalContext c42) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c42), c42, "parent", "kind", "node", "", null), c42, "child", "name", "CalculatedAmount", "ram", null), RT.I(0m));
            }
            /// <summary>
            /// True only when the parent has neither an ExemptionReason nor an ExemptionReasonCode
            /// child. not() of an empty selection is true, so the presence of either element makes
            /// the result false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lqz(EvalContext c43) {
                return RT.B(RT.EBV(RT.Call(c43, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c43), c43, "parent", "kind", "node", "", null), c43, "child", "name", "ExemptionReason", "ram", null) })) && RT.EBV(RT.Call(c43, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c43), c43, "parent", "kind", "node", "", null), c43, "child", "name", "ExemptionReasonCode", "ram", null) })));
            }
            /// <summary>
            /// Starts from the root and walks descendant-or-self, so it finds
            /// ApplicableHeaderTradeSettlement/ApplicableTradeTax/CategoryCode anywhere in the
            /// document. It keeps only the nodes that lrb matches to S. The union with an empty
            /// sequence leaves that set unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lra(EvalContext c44) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c44), c44, "descendant-or-self", "kind", "node", "", null), c44, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c44, "child", "name", "ApplicableTradeTax", "ram", null), c44, "child", "name", "CategoryCode", "ram", new XFunc[] { jqv ?? (jqv = new XFunc(jpd.lrb)) }), RT.Empty() });
            }
            /// <summary>
            /// Filter for lra: compares the CategoryCode node itself with the string S.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lrb(EvalContext c45) {
                return RT.Cmp("=", false, RT.Dot(c45), RT.S("S"));
            }
            /// <summary>
            /// Checks the parent's CalculatedAmount against E = round(|BasisAmount| *
            /// RateApplicablePercent) div 100, requiring |Calc| - 1 &lt; E and |Calc| + 1 &gt; E.
            /// Rounding comes before the division, so E is in hundredths. For Basis 100.05 and Rate
            /// 19, the product 1900.95 rounds to 1901 and E is 19.01; a CalculatedAmount of 19.01
            /// then passes because 18.01 &lt; 19.01 &lt; 20.01. Taking absolute values lets
            /// negative amounts pass the same way.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lrc(EvalContext c46) {
                return RT.B(RT.EBV(RT.Cmp("<", false, RT.Arith("-", RT.Call(c46, "abs", new List<object>[] { RT.Call(c46, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c46), c46, "parent", "kind", "node", "", null), c46, "child", "name", "CalculatedAmount", "ram", null) }) }), RT.I(1m)), RT.Arith("div", RT.Call(c46, "round", new List<object>[] { RT.Arith("*", RT.Call(c46, "abs", new List<object>[] { RT.Call(c46, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c46), c46, "parent", "kind", "node", "", null), c46, "child", "name", "BasisAmount", "ram", null) }) }), RT.Axis(RT.Axis(RT.Dot(c46), c46, "parent", "kind", "node", "", null), c46, "child", "name", "RateApplicablePercent", "ram", null)) }), RT.I(100m))))
                    && RT.EBV(RT.Cmp(">", false, RT.Arith("+", RT.Call(c46, "abs", new List<object>[] { RT.Call(c46, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c46), c46, "parent", "kind", "node", "", null), c46, "child", "name", "CalculatedAmount", "ram", null) }) }), RT.I(1m)), RT.Arith("div", RT.Call(c46, "round", new List<object>[] { RT.Arith("*", RT.Call(c46, "abs", new List<object>[] { RT.Call(c46, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c46), c46, "parent", "kind", "node", "", null), c46, "child", "name", "BasisAmount", "ram", null) }) }), RT.Axis(RT.Axis(RT.Dot(c46), c46, "parent", "kind", "node", "", null), c46, "child", "name", "RateApplicablePercent", "ram", null)) }), RT.I(100m)))));
            }
            /// <summary>
            /// Same test as lqz, kept as a separate method: true only when the parent has neither
            /// ExemptionReason nor ExemptionReasonCode.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lrd(EvalContext c47) {
                return RT.B(RT.EBV(RT.Call(c47, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c47), c47, "parent", "kind", "node", "", null), c47, "child", "name", "ExemptionReason", "ram", null) })) && RT.EBV(RT.Call(c47, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c47), c47, "parent", "kind", "node", "", null), c47, "child", "name", "ExemptionReasonCode", "ram", null) })));
            }
            /// <summary>
            /// Quantified check: every RateApplicablePercent of the parent, converted by lrf and
            /// bound to rate, must satisfy lrg. In XPath terms, every over an empty sequence is
            /// true, so a parent without that element passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lre(EvalContext c48) {
                return RT.Every(c48, "rate", RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(c48), c48, "parent", "kind", "node", "", null), c48, "child", "name", "RateApplicablePercent", "ram", null), c48, jqz ?? (jqz = new XFunc(jpd.lrf)), null), jrj ?? (jrj = new XFunc(jpd.lrg)));
            }
            /// <summary>
            /// Converts the context RateApplicablePercent node to xs:decimal, so lre hands a number
            /// rather than text to lrg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> lrf(EvalContext c59) {
                return RT.Call(c59, "xs:decimal", new List<object>[] { RT.Dot(c59) });
            }
        }
    }
}
