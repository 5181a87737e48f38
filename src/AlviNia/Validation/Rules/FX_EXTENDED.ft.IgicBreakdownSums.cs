/*
 * Builds a chain of nested variable bindings for the tax category L breakdown checks, evaluated
 * from the invoice root. vjg, vjk, vjo, vjr, vju and vjx each bind one value with RT.ForEach and
 * hand control to the next; vka binds logisticChargeAmount and then evaluates vke. Each value is
 * either a charge total rounded to two decimals or a count of line items or allowance/charge
 * entries, chosen by a predicate method. The predicates read the variables rate, exempReasonCode
 * and exempReasonText, which must already be bound in the context. Predicate and projection
 * delegates are created on first use and cached in fields.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
namespace AlviNia.Validation.Rules
{
    partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Predicate for a node that has ChargeIndicator and CategoryTradeTax children. It is
            /// true only when Indicator equals false(), CategoryCode is 'L', and the rate read from
            /// CategoryTradeTax through vje equals the bound rate. Unlike vjh, it does not check
            /// the exemption code or text.
            /// </summary>
            internal List<object> vjd(EvalContext context)
            {
                // The tests are joined with C# &&, so the remaining axis walks are skipped once
                // one test fails. The bool result is then returned as the List<object> this
                // signature requires.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, okm ?? (okm = new XFunc(nps.vje)), null), RT.Var(context, "rate"))));
            }
            /// <summary>
            /// Projection used by vjd's filter step. It casts RateApplicablePercent to xs:decimal,
            /// so the comparison with rate is numeric rather than textual.
            /// </summary>
            internal List<object> vje(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Casts the context node's ActualAmount to xs:decimal. This is the same projection
            /// that vjj and vjn apply before summing.
            /// </summary>
            internal List<object> vjf(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null));
            }
            /// <summary>
            /// First link of the binding chain. It binds chargesAmountBT99 to the total
            /// ActualAmount of the header SpecifiedTradeAllowanceCharge entries accepted by vjh,
            /// then evaluates vjk with that binding in scope.
            /// </summary>
            internal List<object> vjg(EvalContext context)
            {
                // Rounding to two decimals is done as round(sum * 100) div 100, cast to
                // xs:decimal. For example, 12.3456 becomes 1234.56, rounds to 1235 and is bound as
                // 12.35. Because the path starts at the document root, the result does not depend
                // on the current node.
                return RT.ForEach((context), "chargesAmountBT99", RT.Call((context), "xs:decimal", RT.Arith("div", RT.Call((context), "round", RT.Arith("*", RT.Call((context), "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", okq ?? (okq = new XFunc(nps.vjh))), context, okr ?? (okr = new XFunc(nps.vjj)), null)), RT.I(100m))), RT.I(100m))), olw ?? (olw = new XFunc(nps.vjk)));
            }
            /// <summary>
            /// Selects charges whose Indicator equals true(), whose category is 'L' and whose rate
            /// equals the bound rate. The normalized ExemptionReasonCode and ExemptionReason must
            /// also equal exempReasonCode and exempReasonText.
            /// </summary>
            internal List<object> vjh(EvalContext context)
            {
                // normalize-space is applied only to the document values, so stray spaces in the
                // invoice still match; the variables are compared as bound. All five conditions
                // must hold.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, okp ?? (okp = new XFunc(nps.vji)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)), RT.Var(context, "exempReasonText"))));
            }
            /// <summary>
            /// Rate projection for vjh's filter step, with the same cast as vje.
            /// </summary>
            internal List<object> vji(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Amount projection mapped over the entries vjh keeps, giving the decimals that vjg
            /// sums.
            /// </summary>
            internal List<object> vjj(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null));
            }
            /// <summary>
            /// Binds chargesAmountBT99ini in the same way as vjg, but filters through vjl. Because
            /// vjl omits the exemption code and text tests, every 'L' charge at the rate counts.
            /// The body is vjo.
            /// </summary>
            internal List<object> vjk(EvalContext context)
            {
                // Uses the same rounding as vjg. For example, 0.004 becomes 0.4, rounds to 0 and
                // is bound as 0.
                return RT.ForEach((context), "chargesAmountBT99ini", RT.Call((context), "xs:decimal", RT.Arith("div", RT.Call((context), "round", RT.Arith("*", RT.Call((context), "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", okt ?? (okt = new XFunc(nps.vjl))), context, oku ?? (oku = new XFunc(nps.vjn)), null)), RT.I(100m))), RT.I(100m))), olv ?? (olv = new XFunc(nps.vjo)));
            }
            /// <summary>
            /// Charge predicate without exemption checks: Indicator must equal true(), CategoryCode
            /// must be 'L', and the rate must equal the bound rate.
            /// </summary>
            internal List<object> vjl(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, oks ?? (oks = new XFunc(nps.vjm)), null), RT.Var(context, "rate"))));
            }
            /// <summary>
            /// Rate projection for vjl's filter step.
            /// </summary>
            internal List<object> vjm(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Amount projection summed by vjk.
            /// </summary>
            internal List<object> vjn(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null));
            }
            /// <summary>
            /// Binds nbLineItems to the number of IncludedSupplyChainTradeLineItem elements
            /// accepted by vjp, then continues with vjr.
            /// </summary>
            internal List<object> vjo(EvalContext context)
            {
                // The count is taken over the whole transaction from the root, not the current
                // node. A count of 3 is bound as the decimal 3.
                return RT.ForEach((context), "nbLineItems", RT.Call((context), "xs:decimal", RT.Call((context), "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", okw ?? (okw = new XFunc(nps.vjp))))), olu ?? (olu = new XFunc(nps.vjr)));
            }
            /// <summary>
            /// Line predicate. The line must either have no
            /// AssociatedDocumentLineDocument/LineStatusReasonCode or have it equal to 'DETAIL'.
            /// Its SpecifiedLineTradeSettlement/ApplicableTradeTax must have category 'L', the
            /// bound rate, and, after normalize-space, the bound exemption code and text.
            /// </summary>
            internal List<object> vjp(EvalContext context)
            {
                // The parentheses around the not(...) || 'DETAIL' test matter. Without them, &&
                // binds tighter than ||, and any line lacking a status code would pass whatever
                // its tax data.
                return RT.B((RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, okv ?? (okv = new XFunc(nps.vjq)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)), RT.Var(context, "exempReasonText"))));
            }
            /// <summary>
            /// Rate projection for the line's ApplicableTradeTax in vjp.
            /// </summary>
            internal List<object> vjq(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Binds nbLineItemsini, the count of lines passing vjs, then continues with vju.
            /// </summary>
            internal List<object> vjr(EvalContext context)
            {
                return RT.ForEach((context), "nbLineItemsini", RT.Call((context), "xs:decimal", RT.Call((context), "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", oky ?? (oky = new XFunc(nps.vjs))))), olt ?? (olt = new XFunc(nps.vju)));
            }
            /// <summary>
            /// Applies the same status, category and rate tests as vjp but no exemption tests.
            /// Lines with any exemption code or text are therefore counted as long as category and
            /// rate match.
            /// </summary>
            internal List<object> vjs(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, okx ?? (okx = new XFunc(nps.vjt)), null), RT.Var(context, "rate"))));
            }
            /// <summary>
            /// Rate projection for vjs.
            /// </summary>
            internal List<object> vjt(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Binds nbAllowancesOrCharges to the count of header SpecifiedTradeAllowanceCharge
            /// entries passing vjv, then continues with vjx.
            /// </summary>
            internal List<object> vju(EvalContext context)
            {
                return RT.ForEach((context), "nbAllowancesOrCharges", RT.Call((context), "xs:decimal", RT.Call((context), "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", ola ?? (ola = new XFunc(nps.vjv))))), ols ?? (ols = new XFunc(nps.vjx)));
            }
            /// <summary>
            /// Unlike vjh and vjl, this predicate has no ChargeIndicator test. Allowances and
            /// charges are both counted when the category is 'L' and the rate, exemption code and
            /// text match.
            /// </summary>
            internal List<object> vjv(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, okz ?? (okz = new XFunc(nps.vjw)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)), RT.Var(context, "exempReasonText"))));
            }
            /// <summary>
            /// Rate projection for vjv.
            /// </summary>
            internal List<object> vjw(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Binds nbAllowancesOrChargesini by counting entries that pass vjy, which keeps only
            /// the category and rate tests. The body is vka.
            /// </summary>
            internal List<object> vjx(EvalContext context)
            {
                return RT.ForEach((context), "nbAllowancesOrChargesini", RT.Call((context), "xs:decimal", RT.Call((context), "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", olc ?? (olc = new XFunc(nps.vjy))))), olr ?? (olr = new XFunc(nps.vka)));
            }
            /// <summary>
            /// Same as vjv without the exemption code and text comparisons, so an entry's exemption
            /// data does not affect this count.
            /// </summary>
            internal List<object> vjy(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, olb ?? (olb = new XFunc(nps.vjz)), null), RT.Var(context, "rate"))));
            }
            /// <summary>
            /// Rate projection for vjy.
            /// </summary>
            internal List<object> vjz(EvalContext context)
            {
                return RT.Call((context), "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            /// <summary>
            /// Binds logisticChargeAmount to the rounded total over header
            /// SpecifiedLogisticsServiceCharge elements, filtered by vkb and projected by vkd. It
            /// then evaluates vke with all seven chained variables in scope.
            /// </summary>
            internal List<object> vka(EvalContext context)
            {
                // Rounded like the charge totals. For example, a total of 7.5 becomes 750, rounds
                // to 750 and is bound as 7.5.
                return RT.ForEach((context), "logisticChargeAmount", RT.Call((context), "xs:decimal", RT.Arith("div", RT.Call((context), "round", RT.Arith("*", RT.Call((context), "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", ole ?? (ole = new XFunc(nps.vkb))), context, olf ?? (olf = new XFunc(nps.vkd)), null)), RT.I(100m))), RT.I(100m))), olq ?? (olq = new XFunc(nps.vke)));
            }
        }
    }
}
