/*
 * Computes figures for zero-rated (category Z) tax at one rate and exemption reason. It totals the
 * matching header allowances, charges and logistics service charges, and counts the matching line
 * items and allowance/charge entries. The methods form a chain: wfn binds allowancesAmountBT92,
 * then calls WithChargesAmount, which binds chargesAmountBT99 and calls WithLineItemCount. The
 * chain continues through nbLineItems, nbAllowancesOrCharges, logisticChargeAmount and
 * nblogisticCharge, so each later step runs where the earlier values are bound. Every filter
 * compares against the variables rate, exempReasonCode and exempReasonText read from ctx, so those
 * must be bound before wfn is evaluated. Each XFunc field is created on its first use and then
 * reused.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// True when the context element has no
			/// AssociatedDocumentLineDocument/LineStatusReasonCode, or has one equal to DETAIL. A
			/// line with any other status code gives false.
			/// </summary>
			internal List<object> wfj(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null) }))
					|| RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
			}

			/// <summary>
			/// Applies the same four tax conditions that the line-item filter uses. Here the
			/// context element holds ApplicableTradeTax directly, not under
			/// SpecifiedLineTradeSettlement.
			/// </summary>
			internal List<object> wfk(EvalContext ctx)
			{
				// All four tests must hold. The && short-circuits, so once the category is not Z
				// the rate and reason lookups are skipped. normalize-space trims and collapses
				// inner whitespace, so an exemption text of ' a  b ' matches a variable holding 'a
				// b'.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, phd ?? (phd = new XFunc(nps.TaxRatePercent)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Used as the filter step over ApplicableTradeTax in wfk. Converting
			/// RateApplicablePercent to xs:decimal makes the comparison with rate numeric, not
			/// textual.
			/// </summary>
			internal List<object> TaxRatePercent(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Gives the context element's LineTotalAmount as a number, so it can be summed or
			/// compared numerically rather than as text.
			/// </summary>
			internal List<object> wfm(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null) });
			}

			/// <summary>
			/// First step of the chain: takes the rounded total of the matching allowances and
			/// passes it on as allowancesAmountBT92.
			/// </summary>
			internal List<object> wfn(EvalContext ctx)
			{
				// The path starts at the document root, so the result does not depend on where ctx
				// is positioned. Only header SpecifiedTradeAllowanceCharge entries that pass
				// IsMatchingZeroRatedAllowance are kept.
				List<object> allowances = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { phh ?? (phh = new XFunc(nps.IsMatchingZeroRatedAllowance)) });
				// Rounds to two decimals as round(sum × 100) div 100. For example, ActualAmounts
				// 10.005 and 2.5 sum to 12.505; times 100 gives 1250.5, round gives 1251, and
				// dividing gives 12.51. With no matching entries the sum is 0, so the bound value
				// is 0, not empty.
				List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { RT.FilterStep(allowances, ctx, phi ?? (phi = new XFunc(nps.wfq)), null) }), RT.I(100m)) }), RT.I(100m)) });
				// WithChargesAmount is the body, so every later variable is computed inside the
				// scope where allowancesAmountBT92 is visible.
				return RT.ForEach(ctx, "allowancesAmountBT92", amount, pia ?? (pia = new XFunc(nps.WithChargesAmount)));
			}

			/// <summary>
			/// Allowance filter: ChargeIndicator/Indicator must equal false(). CategoryTradeTax
			/// must have code Z, the given rate, and the given exemption code and text after
			/// whitespace normalisation.
			/// </summary>
			internal List<object> IsMatchingZeroRatedAllowance(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, phg ?? (phg = new XFunc(nps.AllowanceTaxRatePercent)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Filter step applied to each CategoryTradeTax of an allowance. It reads the same
			/// value as the other rate helpers but is cached in its own field, phg.
			/// </summary>
			internal List<object> AllowanceTaxRatePercent(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Per-entry value fed to the sum in wfn. Allowances contribute their ActualAmount.
			/// </summary>
			internal List<object> wfq(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) });
			}

			/// <summary>
			/// Second step of the chain: the same computation as wfn, but over charges, and the
			/// result is bound as chargesAmountBT99.
			/// </summary>
			internal List<object> WithChargesAmount(EvalContext ctx)
			{
				// IsMatchingZeroRatedCharge differs from the allowance filter only in requiring
				// the indicator to equal true().
				List<object> charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { phk ?? (phk = new XFunc(nps.IsMatchingZeroRatedCharge)) });
				// Uses the same round(sum × 100) div 100 rounding as wfn, here over ActualAmount
				// through wfu.
				List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { RT.FilterStep(charges, ctx, phl ?? (phl = new XFunc(nps.wfu)), null) }), RT.I(100m)) }), RT.I(100m)) });
				// Continues into WithLineItemCount with both header totals in scope.
				return RT.ForEach(ctx, "chargesAmountBT99", amount, phz ?? (phz = new XFunc(nps.WithLineItemCount)));
			}

			/// <summary>
			/// Charge counterpart of IsMatchingZeroRatedAllowance. An entry with no Indicator
			/// matches neither filter, because an = comparison against an empty sequence is false.
			/// </summary>
			internal List<object> IsMatchingZeroRatedCharge(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, phj ?? (phj = new XFunc(nps.ChargeTaxRatePercent)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Filter step over CategoryTradeTax for charges, cached in phj.
			/// </summary>
			internal List<object> ChargeTaxRatePercent(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Per-entry value summed in WithChargesAmount.
			/// </summary>
			internal List<object> wfu(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) });
			}

			/// <summary>
			/// Third step of the chain: counts the matching trade line items and binds the count as
			/// nbLineItems.
			/// </summary>
			internal List<object> WithLineItemCount(EvalContext ctx)
			{
				// Line items are read directly under SupplyChainTradeTransaction, not under the
				// header settlement, and IsMatchingZeroRatedLineItem filters them.
				List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { phn ?? (phn = new XFunc(nps.IsMatchingZeroRatedLineItem)) });
				// count yields an integer; wrapping it in xs:decimal gives it the same type as the
				// amounts bound earlier. With no matching lines the value is 0.
				List<object> count = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Call(ctx, "count", new List<object>[] { lineItems }) });
				return RT.ForEach(ctx, "nbLineItems", count, phy ?? (phy = new XFunc(nps.WithAllowanceOrChargeCount)));
			}

			/// <summary>
			/// Unlike the header filters, reads the tax from
			/// SpecifiedLineTradeSettlement/ApplicableTradeTax, one level deeper, and also checks
			/// the line status.
			/// </summary>
			internal List<object> IsMatchingZeroRatedLineItem(EvalContext ctx)
			{
				// A line takes part only if it has no LineStatusReasonCode at all or the code
				// equals DETAIL. A line with any other status code is left out even when its tax
				// data matches. This is the same test as wfj, written inline.
				return RT.B((RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null) }))
					|| RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, phm ?? (phm = new XFunc(nps.LineItemTaxRatePercent)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Filter step over each line's ApplicableTradeTax, cached in phm.
			/// </summary>
			internal List<object> LineItemTaxRatePercent(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Fourth step of the chain: counts the header allowance/charge entries whose tax
			/// matches, whatever their indicator, and binds the count as nbAllowancesOrCharges.
			/// </summary>
			internal List<object> WithAllowanceOrChargeCount(EvalContext ctx)
			{
				// Walks the same header SpecifiedTradeAllowanceCharge entries as wfn and
				// WithChargesAmount, but with a filter that does not look at the indicator.
				List<object> allowancesOrCharges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { php ?? (php = new XFunc(nps.IsMatchingZeroRatedAllowanceOrCharge)) });
				List<object> count = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Call(ctx, "count", new List<object>[] { allowancesOrCharges }) });
				return RT.ForEach(ctx, "nbAllowancesOrCharges", count, phx ?? (phx = new XFunc(nps.WithLogisticChargeAmount)));
			}

			/// <summary>
			/// Has no ChargeIndicator test, so entries that either the allowance filter or the
			/// charge filter would accept are counted together. Otherwise the conditions match
			/// those two filters.
			/// </summary>
			internal List<object> IsMatchingZeroRatedAllowanceOrCharge(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pho ?? (pho = new XFunc(nps.AllowanceOrChargeTaxRatePercent)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Filter step over CategoryTradeTax for the combined count, cached in pho.
			/// </summary>
			internal List<object> AllowanceOrChargeTaxRatePercent(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Fifth step of the chain: takes the rounded total of the matching
			/// SpecifiedLogisticsServiceCharge entries and binds it as logisticChargeAmount.
			/// </summary>
			internal List<object> WithLogisticChargeAmount(EvalContext ctx)
			{
				List<object> logisticCharges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { phr ?? (phr = new XFunc(nps.IsMatchingZeroRatedLogisticCharge)) });
				// Uses the same two-decimal rounding as the other totals, but each entry
				// contributes AppliedAmount through wge, not ActualAmount.
				List<object> amount = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { RT.FilterStep(logisticCharges, ctx, phs ?? (phs = new XFunc(nps.wge)), null) }), RT.I(100m)) }), RT.I(100m)) });
				return RT.ForEach(ctx, "logisticChargeAmount", amount, phw ?? (phw = new XFunc(nps.WithLogisticChargeCount)));
			}

			/// <summary>
			/// Logistics charges are tested on AppliedTradeTax, not CategoryTradeTax, and no
			/// indicator is checked; only category, rate and reason must match.
			/// </summary>
			internal List<object> IsMatchingZeroRatedLogisticCharge(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, phq ?? (phq = new XFunc(nps.LogisticChargeTaxRatePercent)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Filter step over AppliedTradeTax, cached in phq.
			/// </summary>
			internal List<object> LogisticChargeTaxRatePercent(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// Per-entry value for the logistics total; the element read here is AppliedAmount.
			/// </summary>
			internal List<object> wge(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedAmount", "ram", null) });
			}

			/// <summary>
			/// Final step in this chain: counts the logistics service charges that pass wgg and
			/// binds the count as nblogisticCharge.
			/// </summary>
			internal List<object> WithLogisticChargeCount(EvalContext ctx)
			{
				List<object> logisticCharges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { phu ?? (phu = new XFunc(nps.wgg)) });
				List<object> count = RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Call(ctx, "count", new List<object>[] { logisticCharges }) });
				// wgi runs inside every binding made above, so it can read all six variables
				// together with rate and the two exemption variables.
				return RT.ForEach(ctx, "nblogisticCharge", count, phv ?? (phv = new XFunc(nps.wgi)));
			}
		}
	}
}
