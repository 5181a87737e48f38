/*
 * Evaluates XPath-style expressions against a cross-industry invoice XML document to gather
 * per-rate totals for tax category "M". vng starts a nested chain of variable bindings (rate,
 * exemption text, exemption code, basis amount), each bound through RT.ForEach. Each method binds
 * one variable and hands the rest of the evaluation to the next method, so later methods can read
 * earlier bindings with RT.Var. Those bindings then drive sums taken from the document root: line
 * totals of qualifying trade lines, plus header allowance and charge amounts. Each sum is rounded
 * to two decimals and bound in turn, and the "ini" variants match on category and rate alone.
 * Predicate methods such as vnl, vnm and vnv filter nodes, while small methods such as vno and vnx
 * yield the decimal amounts that get summed.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Schema;
    using System.Runtime.CompilerServices;
    using XmlNode = System.Xml.XmlNode;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            
            /// <summary>
            /// Upper-casing the TypeCode before comparing makes the test case-insensitive, so a
            /// TypeCode of "vat" or "Vat" matches "VAT" as well.
            /// </summary>
            internal List<object> vnf(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call((context), "upper-case", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }
            
            /// <summary>
            /// Outermost binding of the chain: binds the context node's RateApplicablePercent,
            /// converted to xs:decimal, as $rate and evaluates vnh with that binding in place. The
            /// filters in vnm, vnr, vnv, vnz and vod compare $rate against rates converted the same
            /// way, so "20" and "20.00" count as equal.
            /// </summary>
            internal List<object> vng(EvalContext context)
            {
                // The delegate for vnh is created on the first call and kept in orc, and later
                // evaluations reuse it; every other ?? assignment in this class follows the same
                // pattern.
                return RT.ForEach(((context)), "rate", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "RateApplicablePercent", "ram", null)}), orc ?? (orc = new XFunc(nps.vnh)));
            }
            
            /// <summary>
            /// Binds the whitespace-normalized ExemptionReason as $exempReasonText and continues
            /// into vni. Candidate nodes are normalized the same way before comparison, so " a  b "
            /// and "a b" both become "a b" and fall into the same group.
            /// </summary>
            internal List<object> vnh(EvalContext context)
            {
                return RT.ForEach(((context)), "exempReasonText", RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "ExemptionReason", "ram", null)}), orb ?? (orb = new XFunc(nps.vni)));
            }
            
            /// <summary>
            /// Binds $exempReasonCode the same way and continues into vnj. The sums from vnk onward
            /// run inside all of these bindings and read $rate, $exempReasonCode and
            /// $exempReasonText by name, so each binding must stay ahead of them.
            /// </summary>
            internal List<object> vni(EvalContext context)
            {
                return RT.ForEach(((context)), "exempReasonCode", RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "ExemptionReasonCode", "ram", null)}), ora ?? (ora = new XFunc(nps.vnj)));
            }
            
            /// <summary>
            /// $basisAmount is the last value read relative to the context node, because every sum
            /// that follows starts again from the document root.
            /// </summary>
            internal List<object> vnj(EvalContext context)
            {
                return RT.ForEach(((context)), "basisAmount", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "BasisAmount", "ram", null)}), oqz ?? (oqz = new XFunc(nps.vnk)));
            }
            
            /// <summary>
            /// Binds $calculatedAmountBT131 to the line-total sum of trade lines that pass vnl,
            /// taken through settlements that pass vnm, rounded to two decimals, and then continues
            /// into vnp.
            /// </summary>
            internal List<object> vnk(EvalContext context)
            {
                // The path starts at RT.Root, so every line item in the invoice is considered
                // wherever evaluation began. Multiplying by 100, rounding and dividing by 100
                // keeps two decimals: a sum of 123.456 becomes 12345.6, rounds to 12346 and
                // divides back to 123.46.
                return RT.ForEach(((context)), "calculatedAmountBT131", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Arith("div", RT.Call((context), "round", new List<object>[] {
                                                RT.Arith("*", RT.Call((context), "sum", new List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), (context), "child", "name", "CrossIndustryInvoice", "rsm", null), (context), "child", "name", "SupplyChainTradeTransaction", "rsm", null), (context), "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                                ooy ?? (ooy = new XFunc(nps.vnl))}), (context), "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {
                                                opa ?? (opa = new XFunc(nps.vnm))}), (context), "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), (context), opb ?? (opb = new XFunc(nps.vno)), null)}), RT.I(100M))}), RT.I(100M))}), oqy ?? (oqy = new XFunc(nps.vnp)));
            }
            
            /// <summary>
            /// Keeps a line item when it has no
            /// AssociatedDocumentLineDocument/LineStatusReasonCode, or when that code equals
            /// "DETAIL"; any other status code drops the line from the sum. The not() branch is
            /// needed because a missing code never compares equal to "DETAIL", so without it lines
            /// without a status would be excluded.
            /// </summary>
            internal List<object> vnl(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Call((context), "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "AssociatedDocumentLineDocument", "ram", null), (context), "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "AssociatedDocumentLineDocument", "ram", null), (context), "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// All four tests must hold: category "M", a decimal rate equal to $rate, and a
            /// normalized exemption code and text equal to the bound values. The tests are joined
            /// with &amp;&amp;, so evaluation stops at the first one that fails.
            /// </summary>
            internal List<object> vnm(EvalContext context)
            {
                // normalize-space of a missing element yields the empty string, so a settlement
                // without ExemptionReasonCode matches only when the bound $exempReasonCode is also
                // empty, and the same holds for the reason text.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ApplicableTradeTax", "ram", null), (context), "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), (context), "child", "name", "ApplicableTradeTax", "ram", null), (context), ooz ?? (ooz = new XFunc(nps.vnn)), null), RT.Var((context), "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ApplicableTradeTax", "ram", null), (context), "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var((context), "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ApplicableTradeTax", "ram", null), (context), "child", "name", "ExemptionReason", "ram", null)}), RT.Var((context), "exempReasonText"))));
            }
            
            /// <summary>
            /// Turns the tax's RateApplicablePercent into a decimal so that the comparison with
            /// $rate in vnm is by numeric value rather than by text.
            /// </summary>
            internal List<object> vnn(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Yields each summation node's LineTotalAmount as a decimal; these are the values that
            /// sum() adds in vnk.
            /// </summary>
            internal List<object> vno(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $calculatedAmountBT131ini and continues into vnu. The path is the same as
            /// vnk's, but settlements are filtered by vnr, which checks only category and rate.
            /// </summary>
            internal List<object> vnp(EvalContext context)
            {
                // Apart from rounding, this total minus $calculatedAmountBT131 equals the total of
                // category "M" lines at this rate whose exemption code or text differs from the
                // bound values.
                return RT.ForEach(((context)), "calculatedAmountBT131ini", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Arith("div", RT.Call((context), "round", new List<object>[] {
                                                RT.Arith("*", RT.Call((context), "sum", new List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), (context), "child", "name", "CrossIndustryInvoice", "rsm", null), (context), "child", "name", "SupplyChainTradeTransaction", "rsm", null), (context), "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                                opc ?? (opc = new XFunc(nps.vnq))}), (context), "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {
                                                ope ?? (ope = new XFunc(nps.vnr))}), (context), "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), (context), opf ?? (opf = new XFunc(nps.vnt)), null)}), RT.I(100M))}), RT.I(100M))}),
                    oqx ?? (oqx = new XFunc(nps.vnu)));
            }
            
            /// <summary>
            /// Same status filter as vnl: a line passes when it has no LineStatusReasonCode or the
            /// code is "DETAIL".
            /// </summary>
            internal List<object> vnq(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Call((context), "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "AssociatedDocumentLineDocument", "ram", null), (context), "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "AssociatedDocumentLineDocument", "ram", null), (context), "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// Drops vnm's two exemption tests, so a settlement at the bound rate and category "M"
            /// passes whatever exemption code or reason text it carries.
            /// </summary>
            internal List<object> vnr(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ApplicableTradeTax", "ram", null), (context), "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), (context), "child", "name", "ApplicableTradeTax", "ram", null), (context), opd ?? (opd = new XFunc(nps.vns)), null), RT.Var((context), "rate"))));
            }
            
            /// <summary>
            /// Decimal rate used by vnr for its comparison with $rate.
            /// </summary>
            internal List<object> vns(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Line amount summed for the "ini" line total.
            /// </summary>
            internal List<object> vnt(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $allowancesAmountBT92 to the ActualAmount sum of header-level
            /// SpecifiedTradeAllowanceCharge entries that pass vnv, rounded to two decimals as in
            /// vnk, and then continues into vny.
            /// </summary>
            internal List<object> vnu(EvalContext context)
            {
                // This path goes through ApplicableHeaderTradeSettlement instead of line items, so
                // no line-status filter applies; only the allowance/charge entries themselves are
                // tested.
                return RT.ForEach(((context)), "allowancesAmountBT92", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Arith("div", RT.Call((context), "round", new List<object>[] {
                                                RT.Arith("*", RT.Call((context), "sum", new List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), (context), "child", "name", "CrossIndustryInvoice", "rsm", null), (context), "child", "name", "SupplyChainTradeTransaction", "rsm", null), (context), "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), (context), "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                oph ?? (oph = new XFunc(nps.vnv))}), (context), opi ?? (opi = new XFunc(nps.vnx)), null)}), RT.I(100M))}), RT.I(100M))}), oqw ?? (oqw = new XFunc(nps.vny)));
            }
            
            /// <summary>
            /// Keeps entries whose ChargeIndicator/Indicator equals false(), whose CategoryTradeTax
            /// has category "M" and a decimal rate equal to $rate, and whose normalized exemption
            /// code and text match the bound values. It differs from vod only in comparing against
            /// false() instead of true().
            /// </summary>
            internal List<object> vnv(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ChargeIndicator", "ram", null), (context), "child", "name", "Indicator", "udt", null), RT.Call((context), "false", new List<object>[] {
                                }))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), opg ?? (opg = new XFunc(nps.vnw)), null), RT.Var((context), "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var((context), "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "ExemptionReason", "ram", null)}), RT.Var((context), "exempReasonText"))));
            }
            
            /// <summary>
            /// Decimal rate of the entry's CategoryTradeTax, compared with $rate in vnv.
            /// </summary>
            internal List<object> vnw(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Yields each selected entry's ActualAmount as a decimal for the allowance sum.
            /// </summary>
            internal List<object> vnx(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $allowancesAmountBT92ini in the same way as vnu but filters entries with vnz,
            /// which ignores the exemption values, and then continues into voc.
            /// </summary>
            internal List<object> vny(EvalContext context)
            {
                return RT.ForEach(((context)), "allowancesAmountBT92ini", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Arith("div", RT.Call((context), "round", new List<object>[] {
                                                RT.Arith("*", RT.Call((context), "sum", new List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), (context), "child", "name", "CrossIndustryInvoice", "rsm", null), (context), "child", "name", "SupplyChainTradeTransaction", "rsm", null), (context), "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), (context), "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                opk ?? (opk = new XFunc(nps.vnz))}), (context), opl ?? (opl = new XFunc(nps.vob)), null)}), RT.I(100M))}), RT.I(100M))}),
                    oqv ?? (oqv = new XFunc(nps.voc)));
            }
            
            /// <summary>
            /// Same indicator, category and rate tests as vnv, without the exemption code and text
            /// comparisons.
            /// </summary>
            internal List<object> vnz(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ChargeIndicator", "ram", null), (context), "child", "name", "Indicator", "udt", null), RT.Call((context), "false", new List<object>[] {
                                }))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), opj ?? (opj = new XFunc(nps.voa)), null), RT.Var((context), "rate"))));
            }
            
            /// <summary>
            /// Decimal rate used by vnz for its comparison with $rate.
            /// </summary>
            internal List<object> voa(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// ActualAmount as a decimal, summed for $allowancesAmountBT92ini.
            /// </summary>
            internal List<object> vob(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $chargesAmountBT99 to the rounded ActualAmount sum of header entries that pass
            /// vod, and then continues into vog with all earlier bindings still in scope.
            /// </summary>
            internal List<object> voc(EvalContext context)
            {
                // The rounding works as in vnk: a sum of 10.005 becomes 1000.5 before rounding, so
                // the result depends on how round treats the half.
                return RT.ForEach(((context)), "chargesAmountBT99", RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Arith("div", RT.Call((context), "round", new List<object>[] {
                                                RT.Arith("*", RT.Call((context), "sum", new List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), (context), "child", "name", "CrossIndustryInvoice", "rsm", null), (context), "child", "name", "SupplyChainTradeTransaction", "rsm", null), (context), "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), (context), "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                opn ?? (opn = new XFunc(nps.vod))}), (context), opo ?? (opo = new XFunc(nps.vof)), null)}), RT.I(100M))}), RT.I(100M))}), oqu ?? (oqu = new XFunc(nps.vog)));
            }
            
            /// <summary>
            /// Keeps entries whose indicator equals true(), applying the same category, rate and
            /// exemption tests as vnv.
            /// </summary>
            internal List<object> vod(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "ChargeIndicator", "ram", null), (context), "child", "name", "Indicator", "udt", null), RT.Call((context), "true", new List<object>[] {
                                }))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), opm ?? (opm = new XFunc(nps.voe)), null), RT.Var((context), "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var((context), "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call((context), "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), (context), "child", "name", "CategoryTradeTax", "ram", null), (context), "child", "name", "ExemptionReason", "ram", null)}), RT.Var((context), "exempReasonText"))));
            }
            
            /// <summary>
            /// Decimal rate used by vod for its comparison with $rate.
            /// </summary>
            internal List<object> voe(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// ActualAmount as a decimal, summed for $chargesAmountBT99.
            /// </summary>
            internal List<object> vof(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), (context), "child", "name", "ActualAmount", "ram", null)});
            }
        }
    }
}
