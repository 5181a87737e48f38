/*
 * Checks that, for tax category S at one rate, the header basis amount agrees with the amounts it
 * is built from, within a rounding tolerance that grows with the number of contributing items. The
 * methods form a nested chain. vzh, vzl, vzp and vzz compute rounded sums, and vzt, vzw and wad
 * compute counts. Each binds its result to a named variable with RT.ForEach and passes control to
 * the next, until wag makes the final comparison using them. The small methods are predicates and
 * per-node extractors for RT.Axis and RT.FilterStep, while wah, wai and waj bind the rate and
 * exemption variables those predicates read.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
  internal partial class FX_EXTENDED : CompiledRuleSet {
    internal sealed partial class ft {
      /// <summary>
      /// Sums ActualAmount over header allowances whose ChargeIndicator is false, whose category is
      /// S and whose rate equals $rate. The sum is rounded to two decimals and bound as
      /// allowancesAmountBT92ini before control passes to vzl.
      /// </summary>
      internal List<object> vzh(EvalContext ctx) {
        // The path starts at the document root rather than the current node, so the result is the
        // same whichever node is being checked.
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        // Only entries passing vzi are kept, so other allowances and all charges never reach the
        // sum. The delegate is created on first use and cached in its field, so later evaluations
        // reuse it.
        List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pbb ?? (pbb = new XFunc(nps.vzi)) });
        // vzk runs with each kept entry as context, turning its ActualAmount into a decimal that
        // sum can add.
        List<object> total = RT.FilterStep(allowances, ctx, pbc ?? (pbc = new XFunc(nps.vzk)), null);
        // Multiplying by 100, rounding and dividing back keeps two decimals: a sum of 12.3456
        // becomes 1234.56, rounds to 1235 and yields 12.35. An empty selection sums to 0 in XPath,
        // so the bound value is 0 rather than empty.
        List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { total }), RT.I(100m)) }), RT.I(100m));
        List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { rounded });
        // The bound variable stays visible to vzl and everything it calls, including the final
        // test in wag.
        return RT.ForEach(ctx, "allowancesAmountBT92ini", amount, pby ?? (pby = new XFunc(nps.vzl)));
      }
      /// <summary>
      /// C# &amp;&amp; short-circuits here, so the category and rate tests run only for entries
      /// whose indicator compares equal to false().
      /// </summary>
      internal List<object> vzi(EvalContext ctx) {
        return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pba ?? (pba = new XFunc(nps.vzj)), null), RT.Var(ctx, "rate"))));
      }
      /// <summary>
      /// Casting the rate to decimal makes the comparison with $rate numeric, so 19 and 19.00 count
      /// as equal where a text comparison would not.
      /// </summary>
      internal List<object> vzj(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Yields the decimal ActualAmount of one entry; vzh adds these values.
      /// </summary>
      internal List<object> vzk(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) });
      }
      /// <summary>
      /// Repeats the vzh computation for charges whose ChargeIndicator is true. It also requires
      /// the bound exemption reason code and text, then binds the result as chargesAmountBT99 and
      /// continues with vzp.
      /// </summary>
      internal List<object> vzl(EvalContext ctx) {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pbe ?? (pbe = new XFunc(nps.vzm)) });
        List<object> total = RT.FilterStep(charges, ctx, pbf ?? (pbf = new XFunc(nps.vzo)), null);
        List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { total }), RT.I(100m)) }), RT.I(100m));
        List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { rounded });
        return RT.ForEach(ctx, "chargesAmountBT99", amount, pbx ?? (pbx = new XFunc(nps.vzp)));
      }
      internal List<object> vzm(EvalContext ctx) {
        // Both exemption fields are whitespace-normalised before they are compared, so extra
        // spaces in the document do not block a match. wai and waj store $exempReasonText and
        // $exempReasonCode normalised the same way.
        return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pbd ?? (pbd = new XFunc(nps.vzn)), null), RT.Var(ctx, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
      }
      /// <summary>
      /// Rate extraction identical to vzj. The next method, vzo, mirrors vzk.
      /// </summary>
      internal List<object> vzn(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      internal List<object> vzo(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) });
      }
      /// <summary>
      /// Sums the S-category charges at $rate without the exemption tests and binds the result as
      /// chargesAmountBT99ini. This is the charge total that wag subtracts.
      /// </summary>
      internal List<object> vzp(EvalContext ctx) {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pbh ?? (pbh = new XFunc(nps.vzq)) });
        List<object> total = RT.FilterStep(charges, ctx, pbi ?? (pbi = new XFunc(nps.vzs)), null);
        List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { total }), RT.I(100m)) }), RT.I(100m));
        List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { rounded });
        return RT.ForEach(ctx, "chargesAmountBT99ini", amount, pbw ?? (pbw = new XFunc(nps.vzt)));
      }
      internal List<object> vzq(EvalContext ctx) {
        // Same test as vzi except that the indicator must equal true(), which selects charges
        // instead of allowances.
        return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pbg ?? (pbg = new XFunc(nps.vzr)), null), RT.Var(ctx, "rate"))));
      }
      internal List<object> vzr(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      internal List<object> vzs(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) });
      }
      /// <summary>
      /// Counts line items taxed in category S at $rate and binds the count as nbLineItemsini. The
      /// count only affects the width of the tolerance in wag.
      /// </summary>
      internal List<object> vzt(EvalContext ctx) {
        List<object> transaction = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
        List<object> lineItems = RT.Axis(transaction, ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { pbk ?? (pbk = new XFunc(nps.vzu)) });
        // count returns an integer, and casting it to xs:decimal keeps the later tolerance
        // arithmetic in decimals.
        List<object> count = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Call(ctx, "count", new List<object>[] { lineItems }) });
        return RT.ForEach(ctx, "nbLineItemsini", count, pbv ?? (pbv = new XFunc(nps.vzw)));
      }
      internal List<object> vzu(EvalContext ctx) {
        // A line counts when it has no LineStatusReasonCode or when that code is DETAIL. Any other
        // status code excludes the line even if its tax matches.
        return RT.B((RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null) })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, pbj ?? (pbj = new XFunc(nps.vzv)), null), RT.Var(ctx, "rate"))));
      }
      internal List<object> vzv(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Counts header allowances and charges together at this rate. Because vzx ignores
      /// ChargeIndicator, both kinds add to nbAllowancesOrChargesini.
      /// </summary>
      internal List<object> vzw(EvalContext ctx) {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> allowancesOrCharges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pbm ?? (pbm = new XFunc(nps.vzx)) });
        List<object> count = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Call(ctx, "count", new List<object>[] { allowancesOrCharges }) });
        return RT.ForEach(ctx, "nbAllowancesOrChargesini", count, pbu ?? (pbu = new XFunc(nps.vzz)));
      }
      internal List<object> vzx(EvalContext ctx) {
        return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pbl ?? (pbl = new XFunc(nps.vzy)), null), RT.Var(ctx, "rate"))));
      }
      internal List<object> vzy(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Sums AppliedAmount over logistics service charges in category S at $rate and rounds it to
      /// two decimals like the other totals. The result is bound as logisticChargeAmountini.
      /// </summary>
      internal List<object> vzz(EvalContext ctx) {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> logisticCharges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { pbo ?? (pbo = new XFunc(nps.waa)) });
        List<object> total = RT.FilterStep(logisticCharges, ctx, pbp ?? (pbp = new XFunc(nps.wac)), null);
        List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { total }), RT.I(100m)) }), RT.I(100m));
        List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { rounded });
        return RT.ForEach(ctx, "logisticChargeAmountini", amount, pbt ?? (pbt = new XFunc(nps.wad)));
      }
      /// <summary>
      /// Logistics charges carry their tax in AppliedTradeTax rather than CategoryTradeTax, so this
      /// predicate reads that element.
      /// </summary>
      internal List<object> waa(EvalContext ctx) {
        return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, pbn ?? (pbn = new XFunc(nps.wab)), null), RT.Var(ctx, "rate"))));
      }
      internal List<object> wab(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Logistics charges hold their value in AppliedAmount, whereas allowances and charges use
      /// ActualAmount.
      /// </summary>
      internal List<object> wac(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedAmount", "ram", null) });
      }
      /// <summary>
      /// Counts the same logistics charges that vzz summed and binds the count as
      /// nblogisticChargeini. It then runs the final test in wag.
      /// </summary>
      internal List<object> wad(EvalContext ctx) {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> logisticCharges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { pbr ?? (pbr = new XFunc(nps.wae)) });
        List<object> count = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Call(ctx, "count", new List<object>[] { logisticCharges }) });
        return RT.ForEach(ctx, "nblogisticChargeini", count, pbs ?? (pbs = new XFunc(nps.wag)));
      }
      /// <summary>
      /// Same test as waa, applied here for counting.
      /// </summary>
      internal List<object> wae(EvalContext ctx) {
        return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, pbq ?? (pbq = new XFunc(nps.waf)), null), RT.Var(ctx, "rate"))));
      }
      internal List<object> waf(EvalContext ctx) {
        return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Computes basisAmount − calculatedAmountBT131ini + allowancesAmountBT92ini −
      /// chargesAmountBT99ini − logisticChargeAmountini and passes when its absolute value is at
      /// most 0.01 per counted item. With 3 lines and 1 allowance, basis 100.00, line total 110.00
      /// and allowances 10.03 give 0.03 against a tolerance of 0.04, so the check passes. With
      /// nothing counted, the tolerance is 0 and the difference must be exactly 0.
      /// </summary>
      internal List<object> wag(EvalContext ctx) {
        // basisAmount and calculatedAmountBT131ini are only read from the context here, so they
        // must already be bound when this method runs.
        return RT.Cmp("<=", true, RT.Call(ctx, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131ini")), RT.Var(ctx, "allowancesAmountBT92ini")), RT.Var(ctx, "chargesAmountBT99ini")), RT.Var(ctx, "logisticChargeAmountini")) }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItemsini"), RT.Var(ctx, "nbAllowancesOrChargesini")), RT.Var(ctx, "nblogisticChargeini"))));
      }
      /// <summary>
      /// Binds $rate from the current node's RateApplicablePercent as a decimal. wai then binds the
      /// exemption text and waj the exemption code, so wak and everything it calls see all three.
      /// </summary>
      internal List<object> wah(EvalContext ctx) {
        List<object> rate = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
        return RT.ForEach(ctx, "rate", rate, pdj ?? (pdj = new XFunc(nps.wai)));
      }
      internal List<object> wai(EvalContext ctx) {
        // Normalising here matches the normalize-space applied to each candidate in vzm, so both
        // sides of that comparison are treated alike.
        List<object> reasonText = RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReason", "ram", null) });
        return RT.ForEach(ctx, "exempReasonText", reasonText, pdi ?? (pdi = new XFunc(nps.waj)));
      }
      internal List<object> waj(EvalContext ctx) {
        List<object> reasonCode = RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReasonCode", "ram", null) });
        // exempReasonCode is bound last, after the text, and evaluation continues in wak.
        return RT.ForEach(ctx, "exempReasonCode", reasonCode, pdh ?? (pdh = new XFunc(nps.wak)));
      }
    }
  }
}
