/*
 * Evaluates a compiled, XPath-style invoice check built from RT helper calls that walk "rsm",
 * "ram" and "udt" elements. vih selects header ApplicableTradeTax entries with category 'L' and
 * type 'VAT'. With one such entry as context, vik starts a chain of nested ForEach bindings: rate,
 * exemption text and code, basis amount, then rounded totals of line items and allowances that
 * match those values, continuing into vjg. vid binds a count of matching logistics charges and
 * hands off to vig, which compares the bound amounts within a tolerance. Each predicate delegate
 * is created on first use and cached in a field, so later evaluations reuse it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Predicate on a logistics charge that evaluates the same test as vie, with its rate
            /// delegate cached in ojh instead of ojk. It holds only when the AppliedTradeTax
            /// category is 'K', its decimal rate equals $rate, and its normalized exemption code
            /// and text equal $exempReasonCode and $exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> via(EvalContext c504)
            {
                bool f;
                // First test of an and-chain; each later test runs only if the one before passed,
                // so a category other than 'K' returns false without reading the rate or exemption
                // fields.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c504), c504, "child", "name", "AppliedTradeTax", "ram", null), c504, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c504), c504, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext d = c504;
                    XFunc e;
                    // The rate delegate is created once and kept in ojh; later calls reuse it.
                    if (ojh != null)
                        e = ojh;
                    else
                    {
                        e = new XFunc(nps.vib);
                        ojh = e;
                    }
                    // FilterStep applies vib to each AppliedTradeTax node, giving its
                    // RateApplicablePercent as a decimal, which is then compared with the $rate
                    // already bound in the context.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c504, "rate")));
                }
                else
                    f = false;
                bool g;
                // Exemption code and text are compared after normalize-space, which trims the ends
                // and collapses inner runs of whitespace, so "  E1 " matches a bound "E1".
                if (RT.EBV(RT.B(f)))
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c504, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c504), c504, "child", "name", "AppliedTradeTax", "ram", null), c504, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c504, "exempReasonCode")));
                else
                    g = false;
                bool h;
                if (RT.EBV(RT.B(g)))
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c504, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c504), c504, "child", "name", "AppliedTradeTax", "ram", null), c504, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c504, "exempReasonText")));
                else
                    h = false;
                return RT.B(h);
            }

            /// <summary>
            /// Step used by via: reads the context node's RateApplicablePercent child and converts
            /// it to xs:decimal, so it compares numerically with $rate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vib(EvalContext c505)
            {
                return RT.Call(c505, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c505), c505, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Converts the context node's AppliedAmount child to xs:decimal. It has the same shape
            /// as the rate steps, but reads the amount element instead.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vic(EvalContext c506)
            {
                return RT.Call(c506, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c506), c506, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Binds nblogisticCharge to the number of header SpecifiedLogisticsServiceCharge
            /// elements that pass vie, as a decimal, and then evaluates vig with that binding in
            /// place.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vid(EvalContext c500)
            {
                // The path goes down from the document root through CrossIndustryInvoice,
                // SupplyChainTradeTransaction and ApplicableHeaderTradeSettlement. The count is
                // wrapped in xs:decimal so it can enter vig's decimal tolerance arithmetic.
                return RT.ForEach(
                    c500, "nblogisticCharge",
                    RT.Call(c500, "xs:decimal", new List<object>[] { RT.Call(
                        c500, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c500), c500, "child", "name", "CrossIndustryInvoice", "rsm", null), c500, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c500, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c500, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ojl ?? (ojl = new XFunc(nps.vie)) }) }) }),
                    ojm ?? (ojm = new XFunc(nps.vig)));
            }

            /// <summary>
            /// Filter for logistics charges counted by vid. It needs $rate, $exempReasonCode and
            /// $exempReasonText to be bound in the context already, because it compares the
            /// charge's AppliedTradeTax against them.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vie(EvalContext c502)
            {
                bool f;
                // Category code 'K' is the first gate; the rate and exemption checks below run
                // only when it matches.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c502), c502, "child", "name", "AppliedTradeTax", "ram", null), c502, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c502), c502, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext d = c502;
                    XFunc e;
                    if (ojk != null)
                        e = ojk;
                    else
                    {
                        e = new XFunc(nps.vif);
                        ojk = e;
                    }
                    // rate comparison: the vif step yields each AppliedTradeTax rate as a decimal,
                    // and the result is tested with '=' against $rate.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c502, "rate")));
                }
                else
                    f = false;
                bool g;
                // Runs only when category and rate matched; a missing ExemptionReasonCode
                // normalizes to an empty string, so it matches only an empty $exempReasonCode.
                if (RT.EBV(RT.B(f)))
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c502, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c502), c502, "child", "name", "AppliedTradeTax", "ram", null), c502, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c502, "exempReasonCode")));
                else
                    g = false;
                bool h;
                if (RT.EBV(RT.B(g)))
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c502, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c502), c502, "child", "name", "AppliedTradeTax", "ram", null), c502, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c502, "exempReasonText")));
                else
                    h = false;
                return RT.B(h);
            }

            /// <summary>
            /// Rate step for vie, kept separate from vib so that each filter caches its own
            /// delegate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vif(EvalContext c503)
            {
                return RT.Call(c503, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c503), c503, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Final comparison for the breakdown. It reads eight variables, and all of them must
            /// be bound before it runs: basisAmount, calculatedAmountBT131 and allowancesAmountBT92
            /// come from vin, vio and viy, and nblogisticCharge comes from vid.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vig(EvalContext c501)
            {
                return RT.Cmp(
                    "<=", true, RT.Call(c501, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c501, "basisAmount"), RT.Var(c501, "calculatedAmountBT131")), RT.Var(c501, "allowancesAmountBT92")), RT.Var(c501, "chargesAmountBT99")), RT.Var(c501, "logisticChargeAmount")) }), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(c501, "nbLineItems"), RT.Var(c501, "nbAllowancesOrCharges")), RT.Var(c501, "nblogisticCharge"))));
            }

            /// <summary>
            /// Selects every ram:ApplicableTradeTax directly under any
            /// ram:ApplicableHeaderTradeSettlement in the document, keeping only those that pass
            /// both vii and vij. Because of the descendant-or-self step, the settlement may sit at
            /// any depth.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vih(EvalContext c521)
            {
                // The union with an empty sequence adds no nodes; the result is just the filtered
                // path.
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(c521), c521, "descendant-or-self", "kind", "node", "", null), c521, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c521, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { ojy ?? (ojy = new XFunc(nps.vii)), ojz ?? (ojz = new XFunc(nps.vij)) }),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Keeps tax entries whose CategoryCode equals 'L', compared as an exact string.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vii(EvalContext c522) => RT.Cmp("=", false, RT.Axis(RT.Dot(c522), c522, "child", "name", "CategoryCode", "ram", null), RT.S("L"));

            /// <summary>
            /// TypeCode is upper-cased before the comparison, so "vat" and "Vat" both match 'VAT'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vij(EvalContext c523) => RT.Cmp("=", false, RT.Call(c523, "upper-case", new List<object>[] { RT.Axis(RT.Dot(c523), c523, "child", "name", "TypeCode", "ram", null) }), RT.S("VAT"));

            /// <summary>
            /// Start of the binding chain, run with a header tax entry as context. It binds $rate
            /// to that entry's RateApplicablePercent as a decimal, then continues in vil.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vik(EvalContext c524)
            {
                return RT.ForEach(
                    c524, "rate",
                    RT.Call(c524, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c524), c524, "child", "name", "RateApplicablePercent", "ram", null) }),
                    ome ?? (ome = new XFunc(nps.vil)));
            }

            /// <summary>
            /// Binds $exempReasonText to the entry's normalized ExemptionReason, then continues in
            /// vim. Binding it here keeps it visible to every filter further down the chain.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vil(EvalContext c525)
            {
                return RT.ForEach(
                    c525, "exempReasonText",
                    RT.Call(c525, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c525), c525, "child", "name", "ExemptionReason", "ram", null) }),
                    omd ?? (omd = new XFunc(nps.vim)));
            }

            /// <summary>
            /// Binds $exempReasonCode to the entry's normalized ExemptionReasonCode, then continues
            /// in vin.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vim(EvalContext c526)
            {
                return RT.ForEach(
                    c526, "exempReasonCode",
                    RT.Call(c526, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c526), c526, "child", "name", "ExemptionReasonCode", "ram", null) }),
                    omc ?? (omc = new XFunc(nps.vin)));
            }

            /// <summary>
            /// Binds $basisAmount to the entry's BasisAmount as a decimal. It is the left-hand
            /// amount in vig's balance, and the chain continues in vio.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vin(EvalContext c527)
            {
                return RT.ForEach(
                    c527, "basisAmount",
                    RT.Call(c527, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c527), c527, "child", "name", "BasisAmount", "ram", null) }),
                    omb ?? (omb = new XFunc(nps.vio)));
            }

            /// <summary>
            /// Binds $calculatedAmountBT131 to the sum of LineTotalAmount over the line items that
            /// pass vip and viq, rounded to two decimals, then continues in vit.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vio(EvalContext c528)
            {
                // Rounding to cents is done by multiplying by 100, rounding, and dividing by 100.
                // For example, a sum of 10.004 becomes 1000.4, rounds to 1000, and gives 10.00.
                // The result is wrapped in xs:decimal again.
                return RT.ForEach(
                    c528, "calculatedAmountBT131",
                    RT.Call(
                        c528, "xs:decimal", new List<object>[] { RT.Arith(
                            "div",
                            RT.Call(
                                c528, "round", new List<object>[] { RT.Arith(
                                    "*",
                                    RT.Call(
                                        c528, "sum", new List<object>[] { RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(RT.Axis(RT.Root(c528), c528, "child", "name", "CrossIndustryInvoice", "rsm", null), c528, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                                                        c528, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { okb ?? (okb = new XFunc(nps.vip)) }),
                                                    c528, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { okd ?? (okd = new XFunc(nps.viq)) }),
                                                c528, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null),
                                            c528, oke ?? (oke = new XFunc(nps.vis)), null) }),
                                    RT.I(new decimal(100L))) }),
                            RT.I(new decimal(100L))) }),
                    oma ?? (oma = new XFunc(nps.vit)));
            }

            /// <summary>
            /// Line-item filter. A line is kept when it has no
            /// AssociatedDocumentLineDocument/LineStatusReasonCode at all, or when that code equals
            /// 'DETAIL'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vip(EvalContext c577)
            {
                bool a;
                // The not() call tests whether the code is absent. If a code is present, it must
                // be 'DETAIL'; if it is absent, the line is accepted outright.
                if (!RT.EBV(RT.Call(c577, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c577), c577, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c577, "child", "name", "LineStatusReasonCode", "ram", null) })))
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c577), c577, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c577, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                else
                    a = true;
                return RT.B(a);
            }

            /// <summary>
            /// Line-settlement filter for vio. The line's ApplicableTradeTax must be category 'L',
            /// its rate must equal $rate, and its exemption code and text must equal the bound
            /// values. The tests run in that order and stop at the first failure.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> viq(EvalContext c578)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c578), c578, "child", "name", "ApplicableTradeTax", "ram", null), c578, "child", "name", "CategoryCode", "ram", null), RT.S("L"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c578), c578, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c578;
                    XFunc e;
                    if (okc != null)
                        e = okc;
                    else
                    {
                        e = new XFunc(nps.vir);
                        okc = e;
                    }
                    // okc caches the vir delegate. The rate is read per ApplicableTradeTax node
                    // and compared with $rate.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c578, "rate")));
                }
                else
                    f = false;
                bool g;
                // Checking the exemption fields here means that lines sharing a rate but carrying
                // a different exemption reason are left out of calculatedAmountBT131.
                if (RT.EBV(RT.B(f)))
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c578, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c578), c578, "child", "name", "ApplicableTradeTax", "ram", null), c578, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c578, "exempReasonCode")));
                else
                    g = false;
                bool h;
                if (RT.EBV(RT.B(g)))
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c578, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c578), c578, "child", "name", "ApplicableTradeTax", "ram", null), c578, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c578, "exempReasonText")));
                else
                    h = false;
                return RT.B(h);
            }

            /// <summary>
            /// Rate step for viq: turns RateApplicablePercent into xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vir(EvalContext c579)
            {
                return RT.Call(c579, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c579), c579, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Amount step for vio: each line's LineTotalAmount as a decimal, which the caller
            /// sums.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vis(EvalContext c580)
            {
                return RT.Call(c580, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c580), c580, "child", "name", "LineTotalAmount", "ram", null) });
            }

            /// <summary>
            /// Binds $calculatedAmountBT131ini in the same way as vio, except that its settlement
            /// filter viv does not compare exemption fields. The chain then continues in viy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vit(EvalContext c529)
            {
                // The path, the rounding to two decimals and the LineTotalAmount step match vio's.
                // Only the cached delegates (okf, okh, oki) and the predicates they wrap differ.
                return RT.ForEach(
                    c529, "calculatedAmountBT131ini",
                    RT.Call(
                        c529, "xs:decimal", new List<object>[] { RT.Arith(
                            "div",
                            RT.Call(
                                c529, "round", new List<object>[] { RT.Arith(
                                    "*",
                                    RT.Call(
                                        c529, "sum", new List<object>[] { RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(RT.Axis(RT.Root(c529), c529, "child", "name", "CrossIndustryInvoice", "rsm", null), c529, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                                                        c529, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { okf ?? (okf = new XFunc(nps.viu)) }),
                                                    c529, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { okh ?? (okh = new XFunc(nps.viv)) }),
                                                c529, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null),
                                            c529, oki ?? (oki = new XFunc(nps.vix)), null) }),
                                    RT.I(new decimal(100L))) }),
                            RT.I(new decimal(100L))) }),
                    olz ?? (olz = new XFunc(nps.viy)));
            }

            /// <summary>
            /// Same line-status test as vip: the line is accepted when there is no
            /// LineStatusReasonCode or when the code is 'DETAIL'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> viu(EvalContext c573)
            {
                bool a;
                if (!RT.EBV(RT.Call(c573, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c573), c573, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c573, "child", "name", "LineStatusReasonCode", "ram", null) })))
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c573), c573, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c573, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                else
                    a = true;
                return RT.B(a);
            }

            /// <summary>
            /// Settlement filter for vit. It checks only category 'L' and the rate against $rate,
            /// so lines whose exemption reason differs are still counted.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> viv(EvalContext c574)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c574), c574, "child", "name", "ApplicableTradeTax", "ram", null), c574, "child", "name", "CategoryCode", "ram", null), RT.S("L"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c574), c574, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c574;
                    XFunc e;
                    if (okg != null)
                        e = okg;
                    else
                    {
                        e = new XFunc(nps.viw);
                        okg = e;
                    }
                    // okg caches the viw delegate. Nothing follows the rate comparison, so its
                    // result is the whole predicate.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c574, "rate")));
                }
                else
                    f = false;
                return RT.B(f);
            }

            /// <summary>
            /// Rate step for viv: turns RateApplicablePercent into xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> viw(EvalContext c575)
            {
                return RT.Call(c575, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c575), c575, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Amount step for vit: each line's LineTotalAmount as a decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vix(EvalContext c576)
            {
                return RT.Call(c576, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c576), c576, "child", "name", "LineTotalAmount", "ram", null) });
            }

            /// <summary>
            /// Binds $allowancesAmountBT92 to the rounded sum of ActualAmount over the header
            /// SpecifiedTradeAllowanceCharge entries that pass viz, then continues in vjc.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> viy(EvalContext c530)
            {
                // Same cents rounding as vio: round(sum × 100) div 100, converted to decimal.
                return RT.ForEach(
                    c530, "allowancesAmountBT92",
                    RT.Call(
                        c530, "xs:decimal", new List<object>[] { RT.Arith(
                            "div",
                            RT.Call(
                                c530, "round", new List<object>[] { RT.Arith(
                                    "*",
                                    RT.Call(
                                        c530, "sum", new List<object>[] { RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(RT.Axis(RT.Axis(RT.Root(c530), c530, "child", "name", "CrossIndustryInvoice", "rsm", null), c530, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c530, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                                                c530, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { okk ?? (okk = new XFunc(nps.viz)) }),
                                            c530, okl ?? (okl = new XFunc(nps.vjb)), null) }),
                                    RT.I(new decimal(100L))) }),
                            RT.I(new decimal(100L))) }),
                    oly ?? (oly = new XFunc(nps.vjc)));
            }

            /// <summary>
            /// Allowance filter. ChargeIndicator/Indicator must equal false(); then
            /// CategoryTradeTax must be category 'L', with a rate equal to $rate and exemption code
            /// and text equal to the bound values. Each test runs only if the previous one passed.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> viz(EvalContext c570)
            {
                bool a;
                // Comparing with the false() function rather than a string makes only entries
                // flagged as allowances pass. Entries marked as charges return false here.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c570), c570, "child", "name", "ChargeIndicator", "ram", null), c570, "child", "name", "Indicator", "udt", null), RT.Call(c570, "false", new List<object>[] { }))))
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c570), c570, "child", "name", "CategoryTradeTax", "ram", null), c570, "child", "name", "CategoryCode", "ram", null), RT.S("L")));
                else
                    a = false;
                bool g;
                if (RT.EBV(RT.B(a)))
                {
                    string b = "=";
                    bool c = false;
                    List<object> d = RT.Axis(RT.Dot(c570), c570, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c570;
                    XFunc f;
                    if (okj != null)
                        f = okj;
                    else
                    {
                        f = new XFunc(nps.vja);
                        okj = f;
                    }
                    // okj caches the vja delegate, which reads the rate from CategoryTradeTax;
                    // allowances carry their tax there instead of under ApplicableTradeTax.
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c570, "rate")));
                }
                else
                    g = false;
                bool h;
                // Exemption code and text come from CategoryTradeTax and are normalized before
                // they are compared with the bound values.
                if (RT.EBV(RT.B(g)))
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c570, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c570), c570, "child", "name", "CategoryTradeTax", "ram", null), c570, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c570, "exempReasonCode")));
                else
                    h = false;
                bool i;
                if (RT.EBV(RT.B(h)))
                    i = RT.EBV(RT.Cmp("=", false, RT.Call(c570, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c570), c570, "child", "name", "CategoryTradeTax", "ram", null), c570, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c570, "exempReasonText")));
                else
                    i = false;
                return RT.B(i);
            }

            /// <summary>
            /// Rate step for viz: turns CategoryTradeTax/RateApplicablePercent into xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vja(EvalContext c571)
            {
                return RT.Call(c571, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c571), c571, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Amount step for viy: each allowance's ActualAmount as a decimal, which the caller
            /// sums.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vjb(EvalContext c572)
            {
                return RT.Call(
                    c572, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c572), c572, "child", "name", "ActualAmount", "ram", null)
                }
                );
            }

            /// <summary>
            /// Binds $allowancesAmountBT92ini with the same path and rounding as viy, but filters
            /// through vjd and takes amounts through vjf, then continues in vjg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vjc(EvalContext c531)
            {
                return RT.ForEach(
                    c531, "allowancesAmountBT92ini",
                    RT.Call(
                        c531, "xs:decimal", new List<object>[] { RT.Arith(
                            "div",
                            RT.Call(
                                c531, "round", new List<object>[] { RT.Arith(
                                    "*",
                                    RT.Call(
                                        c531, "sum", new List<object>[] { RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(RT.Axis(RT.Axis(RT.Root(c531), c531, "child", "name", "CrossIndustryInvoice", "rsm", null), c531, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c531, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                                                c531, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { okn ?? (okn = new XFunc(nps.vjd)) }),
                                            c531, oko ?? (oko = new XFunc(nps.vjf)), null) }),
                                    RT.I(new decimal(100L))) }),
                            RT.I(new decimal(100L))) }),
                    olx ?? (olx = new XFunc(nps.vjg)));
            }
        }
    }
}
