/*
 * Totals and counts document items that share a standard-rated tax category (code "S") at the rate
 * held in $rate, binding each result to a named variable and evaluating the next step inside that
 * binding. Control runs as a chain: vxh binds allowancesAmountBT92 and continues into vxl, then
 * vxp, vxt, vxx, vya and vyd, each adding one variable, so later steps see every earlier binding.
 * Steps without the "ini" suffix also require the exemption reason code and text to equal
 * $exempReasonCode and $exempReasonText, while the "ini" steps check only indicator, category and
 * rate. Predicates and value selectors are passed as XFunc delegates cached in fields on first
 * use. $rate, $exempReasonCode and $exempReasonText must already be bound in the context.
 */
using System.Collections.Generic;
using System.Xml.XPath;


namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {
		internal sealed partial class ft {

			/// <summary>
			/// Sums ActualAmount over the header-level allowances (ChargeIndicator false) that pass
			/// vxi, rounds the sum to two decimals, binds it as allowancesAmountBT92 and evaluates
			/// vxl with that binding in scope.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxh(EvalContext context) {
				// The path starts at the document root, not at the context item, so the result
				// does not depend on which node the caller is positioned on.
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// vxi is applied as a predicate to each SpecifiedTradeAllowanceCharge. The
				// delegate is built on the first call and reused from oyy afterwards.
				List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oyy ?? (oyy = new XFunc(nps.vxi)) });
				// Each kept allowance is mapped through vxk to its ActualAmount as xs:decimal, so
				// the amounts are added as decimals rather than compared or joined as text.
				List<object> amounts = RT.FilterStep(allowances, context, oyz ?? (oyz = new XFunc(nps.vxk)), null);
				// Multiplying by 100 before rounding keeps two decimal places. For example,
				// amounts 10.004 and 2.10 sum to 12.104, times 100 gives 1210.4, and that rounds
				// to 1210. Under XPath sum, an empty selection gives 0.
				List<object> cents = RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) });
				// Dividing by 100 restores the scale, so 1210 becomes 12.10. The xs:decimal cast
				// keeps the result a decimal for later comparisons.
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", cents, RT.I(100m)) });
				// total holds a single value, so vxl runs once with $allowancesAmountBT92 bound to
				// it.
				return RT.ForEach(context, "allowancesAmountBT92", total, pan ?? (pan = new XFunc(nps.vxl)));
			}

			/// <summary>
			/// Predicate for vxh, evaluated with each SpecifiedTradeAllowanceCharge as the context
			/// item. It yields true only when the indicator, category, rate, exemption code and
			/// exemption text checks all hold.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxi(EvalContext context) {
				// "=" compares node sequences, so a check passes if any selected Indicator or
				// CategoryCode equals the other side. If the element is absent, its check is
				// false.
				bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				// Because of &&, the later checks are skipped once matches is false. The rate is
				// compared numerically through vxj, so a RateApplicablePercent of "19.00" matches
				// a $rate of 19.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, oyx ?? (oyx = new XFunc(nps.vxj)), null), RT.Var(context, "rate")));
				// normalize-space trims and collapses whitespace, so a code written with
				// surrounding spaces still equals $exempReasonCode.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
				// The free-text ExemptionReason is normalised in the same way before it is
				// compared with $exempReasonText.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
				return RT.B(matches);
			}

			/// <summary>
			/// Converts the RateApplicablePercent child of the current CategoryTradeTax to
			/// xs:decimal for the rate check in vxi.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxj(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Converts the current allowance's ActualAmount to xs:decimal. vxh uses this as the
			/// value it sums.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxk(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
			}

			/// <summary>
			/// Computes the same rounded total as vxh but filters with vxm, which ignores the
			/// exemption fields, and binds the result as allowancesAmountBT92ini before continuing
			/// with vxp. When every matching allowance also carries the expected exemption values,
			/// both totals are equal. Otherwise this one can include extra allowances.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxl(EvalContext context) {
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// vxm is cached in ozb, separately from the oyy predicate used by vxh.
				List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ozb ?? (ozb = new XFunc(nps.vxm)) });
				List<object> amounts = RT.FilterStep(allowances, context, ozc ?? (ozc = new XFunc(nps.vxo)), null);
				List<object> cents = RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) });
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", cents, RT.I(100m)) });
				// Runs vxp once inside this binding, so both $allowancesAmountBT92 and
				// $allowancesAmountBT92ini are in scope there.
				return RT.ForEach(context, "allowancesAmountBT92ini", total, pam ?? (pam = new XFunc(nps.vxp)));
			}

			/// <summary>
			/// Allowance predicate for vxl. It requires ChargeIndicator false, category S and a
			/// rate numerically equal to $rate, with no exemption checks.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxm(EvalContext context) {
				bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				// vxn does the decimal conversion of RateApplicablePercent for this comparison.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, oza ?? (oza = new XFunc(nps.vxn)), null), RT.Var(context, "rate")));
				return RT.B(matches);
			}

			/// <summary>
			/// Decimal rate selector used only by vxm.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxn(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Decimal amount selector that vxl sums.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxo(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
			}

			/// <summary>
			/// Sums the charges (ChargeIndicator true) that pass vxq and rounds the sum to two
			/// decimals the same way vxh does. It binds the result as chargesAmountBT99 and
			/// continues with vxt.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxp(EvalContext context) {
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// Only the predicate differs from the selection in vxh: vxq tests the indicator
				// against true instead of false.
				List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oze ?? (oze = new XFunc(nps.vxq)) });
				List<object> amounts = RT.FilterStep(charges, context, ozf ?? (ozf = new XFunc(nps.vxs)), null);
				List<object> cents = RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) });
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", cents, RT.I(100m)) });
				// Runs vxt once, with both allowance totals and $chargesAmountBT99 in scope.
				return RT.ForEach(context, "chargesAmountBT99", total, pal ?? (pal = new XFunc(nps.vxt)));
			}

			/// <summary>
			/// Charge predicate with the same four checks as vxi, except that Indicator must equal
			/// true.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxq(EvalContext context) {
				bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ozd ?? (ozd = new XFunc(nps.vxr)), null), RT.Var(context, "rate")));
				// The exemption comparisons match those in vxi, so a charge and an allowance with
				// the same tax data are split only by the indicator.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
				return RT.B(matches);
			}

			/// <summary>
			/// Decimal rate selector for the charge predicate vxq.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxr(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Decimal amount selector that vxp sums.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxs(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
			}

			/// <summary>
			/// Computes the charge total without exemption checks (filtering with vxu), binds it as
			/// chargesAmountBT99ini, then continues with vxx.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxt(EvalContext context) {
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ozh ?? (ozh = new XFunc(nps.vxu)) });
				List<object> amounts = RT.FilterStep(charges, context, ozi ?? (ozi = new XFunc(nps.vxw)), null);
				List<object> cents = RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) });
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", cents, RT.I(100m)) });
				// pak caches the continuation, so the vxx delegate is created once and then
				// reused.
				return RT.ForEach(context, "chargesAmountBT99ini", total, pak ?? (pak = new XFunc(nps.vxx)));
			}

			/// <summary>
			/// Charge predicate for vxt. It requires Indicator true, category S and the numeric
			/// rate match, with no exemption checks.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxu(EvalContext context) {
				bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ozg ?? (ozg = new XFunc(nps.vxv)), null), RT.Var(context, "rate")));
				return RT.B(matches);
			}

			/// <summary>
			/// Decimal rate selector used by vxu.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxv(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Decimal amount selector that vxt sums.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxw(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
			}

			/// <summary>
			/// Counts the line items that pass vxy, binds the count as nbLineItems and continues
			/// with vya. Unlike the totals, it selects IncludedSupplyChainTradeLineItem directly
			/// under SupplyChainTradeTransaction, not under the header settlement.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxx(EvalContext context) {
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ozk ?? (ozk = new XFunc(nps.vxy)) });
				// The count of filtered lines is cast to xs:decimal. For example, three qualifying
				// lines out of five give 3, and no qualifying lines give 0.
				List<object> count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { lineItems }) });
				return RT.ForEach(context, "nbLineItems", count, paj ?? (paj = new XFunc(nps.vya)));
			}

			/// <summary>
			/// Line predicate. A line must either have no LineStatusReasonCode or have it equal
			/// "DETAIL", and its own ApplicableTradeTax must be category S at $rate with the
			/// expected exemption code and text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxy(EvalContext context) {
				// Because of ||, a line without a LineStatusReasonCode is accepted without
				// evaluating the DETAIL comparison. A line whose only code is something else fails
				// here.
				bool matches = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) }))
					|| RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				// The tax checks read the line's own
				// SpecifiedLineTradeSettlement/ApplicableTradeTax, not the header settlement.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				// vxz converts the line's RateApplicablePercent to decimal, so the comparison with
				// $rate is numeric.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ozj ?? (ozj = new XFunc(nps.vxz)), null), RT.Var(context, "rate")));
				// Both exemption fields are whitespace-normalised before they are compared, as in
				// the allowance and charge predicates.
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
				return RT.B(matches);
			}

			/// <summary>
			/// Decimal rate selector for the line predicate vxy.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vxz(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Computes the same count as vxx but filters with vyb, which drops the exemption
			/// checks. It binds the result as nbLineItemsini before moving on to vyd.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vya(EvalContext context) {
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ozm ?? (ozm = new XFunc(nps.vyb)) });
				List<object> count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { lineItems }) });
				// Runs vyd once, with both line counts in scope.
				return RT.ForEach(context, "nbLineItemsini", count, pai ?? (pai = new XFunc(nps.vyd)));
			}

			/// <summary>
			/// Line predicate for vya. It uses the same status, category and rate rules as vxy,
			/// without comparing exemption code or text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vyb(EvalContext context) {
				bool matches = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) }))
					|| RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				matches = RT.EBV(RT.B(matches))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ozl ?? (ozl = new XFunc(nps.vyc)), null), RT.Var(context, "rate")));
				return RT.B(matches);
			}

			/// <summary>
			/// Decimal rate selector for vyb.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vyc(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Counts the header-level SpecifiedTradeAllowanceCharge elements that pass vye, binds
			/// the count as nbAllowancesOrCharges and continues with vyg.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> vyd(EvalContext context) {
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ozo ?? (ozo = new XFunc(nps.vye)) });
				// The count is cast to xs:decimal, so it has the same type as the line-item
				// counts.
				List<object> count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { allowancesOrCharges }) });
				// vyg runs once, with all seven variables bound by this chain in scope.
				return RT.ForEach(context, "nbAllowancesOrCharges", count, pah ?? (pah = new XFunc(nps.vyg)));
			}
		}
	}
}
