/*
 * Computes, one variable at a time, a chain of nested bindings over a cross-industry invoice XML
 * document. Each method evaluates one expression and hands the result to RT.ForEach, which binds
 * it by name and runs the next method. The first three links read exemption reason text, reason
 * code and basis amount from children of the current context node. The later links start from the
 * document root and total or count line items, header allowances and charges, and logistics
 * charges whose tax category is G (or S with matching exemption reason, for one charge sum) and
 * whose decimal rate equals the rate variable. None of these methods bind rate, so it must already
 * be in scope, and the chain order must be kept because later filters read earlier variables.
 */
namespace AlviNia.Validation.Rules;
using System.Collections.Generic;
using System.Xml.XPath;

internal partial class FX_MINIMUM : CompiledRuleSet {
    internal sealed partial class fn {
        /// <summary>
        /// First link: binds exempReasonText to the whitespace-normalized text of the context
        /// node's ExemptionReason child, then runs gar with it in scope.
        /// </summary>
        internal List<object> gaq(EvalContext context) {
            // With no ExemptionReason child, normalize-space of the empty sequence gives the empty
            // string. The variable is still bound, and gbc then matches only charges whose own
            // reason is also absent or blank.
            List<object> reasonText = RT.Call(context, "normalize-space", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null) });
            // The delegate is built on the first call and cached in the field by ??=, so repeated
            // evaluations reuse one XFunc; every later link uses the same pattern.
            return RT.ForEach(context, "exempReasonText", reasonText, exr ??= new XFunc(eud.gar));
        }

        /// <summary>
        /// Second link of the chain. Each Bind method binds one variable and passes control to the
        /// next, so their order is the order in which variables come into scope.
        /// gbc reads exempReasonCode and exempReasonText, so both must be
        /// bound before gbb runs.
        /// </summary>
        internal List<object> gar(EvalContext context) {
            // Normalized the same way as the reason text, so stray spaces around the code do not
            // break the comparison in gbc, which normalizes its side too.
            List<object> reasonCode = RT.Call(context, "normalize-space", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null) });
            return RT.ForEach(context, "exempReasonCode", reasonCode, exq ??= new XFunc(eud.gas));
        }

        /// <summary>
        /// Binds basisAmount from the context node's BasisAmount child cast to xs:decimal, then
        /// continues with gat. Under XPath rules the cast fails on text that is not a decimal
        /// number, such as an empty element.
        /// </summary>
        internal List<object> gas(EvalContext context) {
            List<object> basisAmount = RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null) });
            return RT.ForEach(context, "basisAmount", basisAmount, exo ??= new XFunc(eud.gat));
        }

        /// <summary>
        /// Totals LineTotalAmount over the invoice lines whose line tax is category G at the
        /// current rate, binds it as calculatedAmountBT131ini, then runs gax.
        /// </summary>
        internal List<object> gat(EvalContext context) {
            List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
            // The gau predicate is applied to each SpecifiedLineTradeSettlement, so a line counts
            // only when its settlement has a G tax entry whose decimal rate equals rate.
            List<object> settlements = RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { ewl ??= new XFunc(eud.gau) });
            List<object> summations = RT.Axis(settlements, context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
            // FilterStep maps each summation node through gaw, giving one decimal per line instead
            // of a node, so sum adds numbers.
            List<object> amounts = RT.FilterStep(summations, context, ewm ??= new XFunc(eud.gaw), null);
            // Rounds to two decimals. For example, amounts 10.005 and 2.10 sum to 12.105; times
            // 100 is 1210.5, round gives 1211, and div 100 gives 12.11. With no matching lines,
            // sum returns 0, so the total is 0 rather than empty.
            List<object> rounded = RT.Arith("div", RT.Call(context, "round", new[] { RT.Arith("*", RT.Call(context, "sum", new[] { amounts }), RT.I(100m)) }), RT.I(100m));
            // The final cast keeps the bound value typed as xs:decimal.
            List<object> total = RT.Call(context, "xs:decimal", new[] { rounded });
            return RT.ForEach(context, "calculatedAmountBT131ini", total, exn ??= new XFunc(eud.gax));
        }

        internal List<object> gau(EvalContext context) {
            // Both tests must hold. The second maps each ApplicableTradeTax through gav, so the
            // rate is compared as a decimal and 19 and 19.00 in the document give the same value.
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ewk ??= new XFunc(eud.gav), null), RT.Var(context, "rate")));
            return RT.B(matches);
        }

        /// <summary>
        /// Casts a tax entry's RateApplicablePercent to xs:decimal. gaz, gbd, gbh, gbl, gbo and gbr
        /// do the same for their own filters and must stay in step with it.
        /// </summary>
        internal List<object> gav(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// Amount extractor for gat: each summation node yields its LineTotalAmount as a decimal.
        /// </summary>
        internal List<object> gaw(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
        }

        /// <summary>
        /// Sums ActualAmount over header allowances (indicator false) with tax category G at the
        /// current rate, binds allowancesAmountBT92ini, then runs gbb.
        /// </summary>
        internal List<object> gax(EvalContext context) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            // Allowances and charges share the SpecifiedTradeAllowanceCharge element name, so
            // gay's indicator test is what keeps only allowances here.
            List<object> allowances = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ewo ??= new XFunc(eud.gay) });
            List<object> amounts = RT.FilterStep(allowances, context, ewp ??= new XFunc(eud.gba), null);
            // Same two-decimal rounding as in gat; with no matching allowances the result is 0.
            List<object> rounded = RT.Arith("div", RT.Call(context, "round", new[] { RT.Arith("*", RT.Call(context, "sum", new[] { amounts }), RT.I(100m)) }), RT.I(100m));
            List<object> total = RT.Call(context, "xs:decimal", new[] { rounded });
            return RT.ForEach(context, "allowancesAmountBT92ini", total, exm ??= new XFunc(eud.gbb));
        }

        /// <summary>
        /// Predicate for gax. The three conditions are joined by C# &amp;&amp;, so the category and
        /// rate tests are skipped once the indicator test fails.
        /// </summary>
        internal List<object> gay(EvalContext context) {
            // Indicator is compared with the boolean false(). An allowance, unlike a charge, is
            // picked by this value. Changing it to true() would make this filter identical to
            // gbg.
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
                && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ewn ??= new XFunc(eud.gaz), null), RT.Var(context, "rate")));
            return RT.B(matches);
        }

        /// <summary>
        /// Rate extractor for gay's third test, applied to each CategoryTradeTax of the entry.
        /// </summary>
        internal List<object> gaz(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// Amount extractor for gax: FilterStep applies it to each kept allowance, taking
        /// ActualAmount as a decimal.
        /// </summary>
        internal List<object> gba(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
        }

        /// <summary>
        /// Sums the header charges (indicator true) in category S at the current rate whose
        /// exemption reason code and text equal the ones bound by gar and gaq. The result is bound
        /// as chargesAmountBT99, then gbf runs.
        /// </summary>
        internal List<object> gbb(EvalContext context) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            // This is the only sum in the chain whose filter requires category S rather than G.
            List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ewr ??= new XFunc(eud.gbc) });
            List<object> amounts = RT.FilterStep(charges, context, ews ??= new XFunc(eud.gbe), null);
            // Rounded to cents like the other sums; for example, 3.333 + 3.333 = 6.666, times 100
            // is 666.6, which rounds to 667, giving 6.67.
            List<object> rounded = RT.Arith("div", RT.Call(context, "round", new[] { RT.Arith("*", RT.Call(context, "sum", new[] { amounts }), RT.I(100m)) }), RT.I(100m));
            List<object> total = RT.Call(context, "xs:decimal", new[] { rounded });
            return RT.ForEach(context, "chargesAmountBT99", total, exl ??= new XFunc(eud.gbf));
        }

        /// <summary>
        /// A charge is kept only if all five tests pass. The reason comparisons normalize the
        /// entry's own text, so an entry lacking ExemptionReasonCode matches only when
        /// exempReasonCode is the empty string.
        /// </summary>
        internal List<object> gbc(EvalContext context) {
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
                && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ewq ??= new XFunc(eud.gbd), null), RT.Var(context, "rate")))
                && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")))
                && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
            return RT.B(matches);
        }

        /// <summary>
        /// Rate extractor for gbc's third test.
        /// </summary>
        internal List<object> gbd(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// ActualAmount of each charge kept by gbc, as a decimal for the sum in gbb.
        /// </summary>
        internal List<object> gbe(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
        }

        /// <summary>
        /// Like gbb, but sums category G charges with no exemption reason test. The result is bound
        /// as chargesAmountBT99ini before gbj runs.
        /// </summary>
        internal List<object> gbf(EvalContext context) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            // gbg keeps charges (indicator true) in category G at the current rate.
            List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ewu ??= new XFunc(eud.gbg) });
            List<object> amounts = RT.FilterStep(charges, context, ewv ??= new XFunc(eud.gbi), null);
            List<object> rounded = RT.Arith("div", RT.Call(context, "round", new[] { RT.Arith("*", RT.Call(context, "sum", new[] { amounts }), RT.I(100m)) }), RT.I(100m));
            List<object> total = RT.Call(context, "xs:decimal", new[] { rounded });
            return RT.ForEach(context, "chargesAmountBT99ini", total, exk ??= new XFunc(eud.gbj));
        }

        /// <summary>
        /// Mirror of gay with the indicator set to true, so the two filters split the G entries at
        /// the current rate into allowances and charges.
        /// </summary>
        internal List<object> gbg(EvalContext context) {
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
                && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ewt ??= new XFunc(eud.gbh), null), RT.Var(context, "rate")));
            return RT.B(matches);
        }

        /// <summary>
        /// Rate extractor for gbg.
        /// </summary>
        internal List<object> gbh(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// Amount extractor for gbf, reading ActualAmount as a decimal.
        /// </summary>
        internal List<object> gbi(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
        }

        /// <summary>
        /// Counts the line items whose line tax is category G at the current rate, binds the count
        /// as nbLineItemsini, then runs gbm.
        /// </summary>
        internal List<object> gbj(EvalContext context) {
            List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
            List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ewx ??= new XFunc(eud.gbk) });
            // count returns an integer, and the cast makes it a decimal: three matching lines give
            // 3, and none give 0.
            List<object> count = RT.Call(context, "xs:decimal", new[] { RT.Call(context, "count", new[] { lineItems }) });
            return RT.ForEach(context, "nbLineItemsini", count, exj ??= new XFunc(eud.gbm));
        }

        /// <summary>
        /// Predicate applied by gbj to each IncludedSupplyChainTradeLineItem.
        /// </summary>
        internal List<object> gbk(EvalContext context) {
            // Reaches the tax category through the line settlement from the line item itself. This
            // is a deeper path than gau, but it must select the same lines, so
            // the two filters should be changed together.
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, eww ??= new XFunc(eud.gbl), null), RT.Var(context, "rate")));
            return RT.B(matches);
        }

        /// <summary>
        /// Rate extractor for gbk.
        /// </summary>
        internal List<object> gbl(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// Counts header allowance and charge entries of either kind in category G at the current
        /// rate, binding nbAllowancesOrChargesini before gbp runs.
        /// </summary>
        internal List<object> gbm(EvalContext context) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            // gbn has no ChargeIndicator test, so entries kept by gay and by gbg are both counted
            // here.
            List<object> allowancesOrCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ewz ??= new XFunc(eud.gbn) });
            List<object> count = RT.Call(context, "xs:decimal", new[] { RT.Call(context, "count", new[] { allowancesOrCharges }) });
            return RT.ForEach(context, "nbAllowancesOrChargesini", count, exi ??= new XFunc(eud.gbp));
        }

        /// <summary>
        /// Same category and rate tests as gay and gbg, without the indicator condition.
        /// </summary>
        internal List<object> gbn(EvalContext context) {
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ewy ??= new XFunc(eud.gbo), null), RT.Var(context, "rate")));
            return RT.B(matches);
        }

        /// <summary>
        /// Rate extractor for gbn.
        /// </summary>
        internal List<object> gbo(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// Sums AppliedAmount over SpecifiedLogisticsServiceCharge entries whose AppliedTradeTax is
        /// category G at the current rate, binds logisticChargeAmountini, and hands control to gbt.
        /// </summary>
        internal List<object> gbp(EvalContext context) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            // Logistics charges carry their tax under AppliedTradeTax, not CategoryTradeTax, which
            // is why gbq uses a different element name from gay and gbg.
            List<object> logisticsCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { exb ??= new XFunc(eud.gbq) });
            List<object> amounts = RT.FilterStep(logisticsCharges, context, exc ??= new XFunc(eud.gbs), null);
            // Same rounding: 5.004 + 5.004 = 10.008, times 100 is 1000.8, round gives 1001, and
            // div 100 gives 10.01.
            List<object> rounded = RT.Arith("div", RT.Call(context, "round", new[] { RT.Arith("*", RT.Call(context, "sum", new[] { amounts }), RT.I(100m)) }), RT.I(100m));
            List<object> total = RT.Call(context, "xs:decimal", new[] { rounded });
            return RT.ForEach(context, "logisticChargeAmountini", total, exh ??= new XFunc(eud.gbt));
        }

        /// <summary>
        /// Predicate for gbp, with the same two tests as gbn applied to AppliedTradeTax.
        /// </summary>
        internal List<object> gbq(EvalContext context) {
            bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, exa ??= new XFunc(eud.gbr), null), RT.Var(context, "rate")));
            return RT.B(matches);
        }

        /// <summary>
        /// Rate extractor for gbq.
        /// </summary>
        internal List<object> gbr(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
        }

        /// <summary>
        /// Takes AppliedAmount of each kept logistics charge as a decimal for the sum in gbp.
        /// </summary>
        internal List<object> gbs(EvalContext context) {
            return RT.Call(context, "xs:decimal", new[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
        }
    }
}
