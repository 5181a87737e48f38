/*
 * Computes, over a Cross Industry Invoice document, the totals and counts used to check a
 * zero-rated ('Z') tax breakdown: rounded sums of document-level allowances and charges, and
 * counts of matching line items and of allowances or charges. Each binding method walks from the
 * document root, keeps nodes whose predicate method accepts them, then sums or counts the result.
 * It binds that value under a name through RT.ForEach and hands control to the next binding
 * method: gmb, gmf, gmj, gmn, gmq, gmt, gmw, then gmz. Predicates compare against $rate,
 * $exempReasonCode and $exempReasonText from the evaluation context. Each delegate is created on
 * first use and cached in a field.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    using System.CodeDom;
    using System.Xml.Xsl;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;

    internal partial class FX_MINIMUM : CompiledRuleSet
    {
		internal sealed partial class fn
		{
			/// <summary>
			/// Reads the ActualAmount child of the context node as xs:decimal.
			/// </summary>
			[SpecialName]
			internal List<object> gma(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmb(EvalContext context)
			{
				// Walks
				// root/CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeSettlement;
				// if any step is absent the sequence is empty, so the later sum yields 0 instead
				// of failing.
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// gmc keeps only allowances (indicator false) in category 'Z' at $rate; exemption
				// reason fields are not checked here.
				List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fhr ?? (fhr = new XFunc(eud.gmc))});
				// gme maps each kept allowance to its ActualAmount as a decimal, so the sum adds
				// numbers rather than text.
				List<object> amounts = RT.FilterStep(allowances, context, fhs ?? (fhs = new XFunc(eud.gme)), (XFunc[]) null);
				// Rounds the total to two decimals as round(sum * 100) div 100; for a sum of
				// 12.345 this gives 1234.5, which round takes to 1235, and the result is 12.35.
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{amounts}), RT.I(100m))}), RT.I(100m));
				// Binds the rounded total as allowancesAmountBT92ini and evaluates gmf within that
				// binding.
				return RT.ForEach(context, "allowancesAmountBT92ini", RT.Call(context, "xs:decimal", new List<object>[]{rounded}), fjb ?? (fjb = new XFunc(eud.gmf)));
			}
			[SpecialName]
			internal List<object> gmc(EvalContext context)
			{
				// Requires ChargeIndicator/Indicator to equal false() and
				// CategoryTradeTax/CategoryCode to equal 'Z'; a missing element makes its
				// comparison false.
				bool isZeroRated = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
				// Because of the && chain, the rate test runs only after the first test passes.
				// The percentage goes through gmd, so it is compared as a decimal and not as text.
				bool matchesRate = RT.EBV(RT.B(isZeroRated))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fhq ?? (fhq = new XFunc(eud.gmd)), (XFunc[]) null), RT.Var(context, "rate")));
				// RT.B wraps the boolean in the sequence form that the axis step expects back from
				// a predicate.
				return RT.B(matchesRate);
			}
			[SpecialName]
			internal List<object> gmd(EvalContext context)
			{
				// Filter step for gmc that turns a CategoryTradeTax node into its
				// RateApplicablePercent as xs:decimal.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			[SpecialName]
			internal List<object> gme(EvalContext context)
			{
				// Maps an allowance to its ActualAmount as a decimal for the sum in gmb.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmf(EvalContext context)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// Selects charges through gmg, which adds exemption reason code and text checks to
				// the category and rate tests.
				List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fhu ?? (fhu = new XFunc(eud.gmg))});
				List<object> amounts = RT.FilterStep(charges, context, fhv ?? (fhv = new XFunc(eud.gmi)), (XFunc[]) null);
				// Uses the same two-decimal rounding as gmb, so a sum of 7.004 becomes 700.4,
				// rounds to 700, and the result is 7.
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{amounts}), RT.I(100m))}), RT.I(100m));
				// Binds the rounded charge total as chargesAmountBT99 and continues with gmj.
				return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", new List<object>[]{rounded}), fja ?? (fja = new XFunc(eud.gmj)));
			}
			[SpecialName]
			internal List<object> gmg(EvalContext context)
			{
				// Same as gmc except the indicator must equal true(), so only charges pass.
				bool isZeroRated = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
				bool matchesRate = RT.EBV(RT.B(isZeroRated))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fht ?? (fht = new XFunc(eud.gmh)), (XFunc[]) null), RT.Var(context, "rate")));
				// normalize-space trims and collapses whitespace before the comparison, so "  Not
				// subject " matches "Not subject"; an absent element normalizes to the empty
				// string.
				bool matchesReasonCode = RT.EBV(RT.B(matchesRate))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
				// The reason text is tested only after the code has matched; a node passes only if
				// all four tests hold.
				bool matchesReasonText = RT.EBV(RT.B(matchesReasonCode))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
				return RT.B(matchesReasonText);
			}
			[SpecialName]
			internal List<object> gmh(EvalContext context)
			{
				// Rate filter step for gmg, the same conversion as gmd.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmi(EvalContext context)
			{
				// Amount mapping for the charges kept by gmg.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmj(EvalContext context)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// Selects charges through gmk, which tests only indicator, category and rate.
				// Charges that differ only in exemption reason are therefore counted here but not
				// in chargesAmountBT99.
				List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fhx ?? (fhx = new XFunc(eud.gmk))});
				List<object> amounts = RT.FilterStep(charges, context, fhy ?? (fhy = new XFunc(eud.gmm)), (XFunc[]) null);
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{amounts}), RT.I(100m))}), RT.I(100m));
				// Binds the rounded total as chargesAmountBT99ini and continues with gmn.
				return RT.ForEach(context, "chargesAmountBT99ini", RT.Call(context, "xs:decimal", new List<object>[]{rounded}), fiz ?? (fiz = new XFunc(eud.gmn)));
			}
			[SpecialName]
			internal List<object> gmk(EvalContext context)
			{
				// Charge test without exemption reason checks: indicator true(), category 'Z', and
				// then the rate.
				bool isZeroRated = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
				bool matchesRate = RT.EBV(RT.B(isZeroRated))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fhw ?? (fhw = new XFunc(eud.gml)), (XFunc[]) null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			[SpecialName]
			internal List<object> gml(EvalContext context)
			{
				// Rate filter step for gmk.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmm(EvalContext context)
			{
				// Amount mapping for the charges kept by gmk.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmn(EvalContext context)
			{
				// Line items sit directly under SupplyChainTradeTransaction, not under the header
				// settlement used by the allowance and charge steps.
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				// gmo reads each line's SpecifiedLineTradeSettlement/ApplicableTradeTax; there is
				// no charge indicator at line level.
				List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{fia ?? (fia = new XFunc(eud.gmo))});
				// count returns 0 when no line matches, and the value is converted to xs:decimal
				// so it has the same type as the amounts bound earlier.
				List<object> count = RT.Call(context, "count", new List<object>[]{lineItems});
				// Binds the number of matching line items as nbLineItems and continues with gmq.
				return RT.ForEach(context, "nbLineItems", RT.Call(context, "xs:decimal", new List<object>[]{count}), fiy ?? (fiy = new XFunc(eud.gmq)));
			}
			[SpecialName]
			internal List<object> gmo(EvalContext context)
			{
				// The category must be 'Z', and the line tax percentage, read through gmp, must
				// equal $rate.
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, fhz ?? (fhz = new XFunc(eud.gmp)), (XFunc[]) null), RT.Var(context, "rate")));
				// Compares the line's normalized ExemptionReasonCode with $exempReasonCode only
				// after the category and rate match.
				bool matchesReasonCode = RT.EBV(RT.B(matchesRate))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
				// Adds the normalized ExemptionReason text test, so all four conditions must hold
				// for the line to be counted.
				bool matchesReasonText = RT.EBV(RT.B(matchesReasonCode))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
				return RT.B(matchesReasonText);
			}
			[SpecialName]
			internal List<object> gmp(EvalContext context)
			{
				// Rate filter step for the line tax in gmo.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmq(EvalContext context)
			{
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				// Uses gmr, which drops the exemption reason tests, so this count is at least as
				// large as nbLineItems.
				List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{fic ?? (fic = new XFunc(eud.gmr))});
				List<object> count = RT.Call(context, "count", new List<object>[]{lineItems});
				// Binds the result as nbLineItemsini and continues with gmt.
				return RT.ForEach(context, "nbLineItemsini", RT.Call(context, "xs:decimal", new List<object>[]{count}), fix ?? (fix = new XFunc(eud.gmt)));
			}
			[SpecialName]
			internal List<object> gmr(EvalContext context)
			{
				// Line-level test on category 'Z' and the rate from gms only.
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, fib ?? (fib = new XFunc(eud.gms)), (XFunc[]) null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			[SpecialName]
			internal List<object> gms(EvalContext context)
			{
				// Rate filter step for gmr.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmt(EvalContext context)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// gmu does not look at ChargeIndicator, so allowances and charges in category 'Z'
				// both count.
				List<object> allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fie ?? (fie = new XFunc(eud.gmu))});
				List<object> count = RT.Call(context, "count", new List<object>[]{allowancesOrCharges});
				// Binds the count as nbAllowancesOrCharges and continues with gmw.
				return RT.ForEach(context, "nbAllowancesOrCharges", RT.Call(context, "xs:decimal", new List<object>[]{count}), fiw ?? (fiw = new XFunc(eud.gmw)));
			}
			[SpecialName]
			internal List<object> gmu(EvalContext context)
			{
				// Header-level category and rate test, the same as in gmc but without the
				// indicator condition.
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fid ?? (fid = new XFunc(eud.gmv)), (XFunc[]) null), RT.Var(context, "rate")));
				// Then compares the normalized exemption reason code with $exempReasonCode.
				bool matchesReasonCode = RT.EBV(RT.B(matchesRate))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
				// Finally compares the normalized reason text; a node is counted only if all three
				// checks pass.
				bool matchesReasonText = RT.EBV(RT.B(matchesReasonCode))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
				return RT.B(matchesReasonText);
			}
			[SpecialName]
			internal List<object> gmv(EvalContext context)
			{
				// Rate filter step for gmu.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			[SpecialName]
			internal List<object> gmw(EvalContext context)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// gmx keeps allowances and charges that match on category and rate alone, ignoring
				// the exemption reason.
				List<object> allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fig ?? (fig = new XFunc(eud.gmx))});
				List<object> count = RT.Call(context, "count", new List<object>[]{allowancesOrCharges});
				// Binds the count as nbAllowancesOrChargesini and evaluates gmz with all the
				// preceding bindings in place.
				return RT.ForEach(context, "nbAllowancesOrChargesini", RT.Call(context, "xs:decimal", new List<object>[]{count}), fiv ?? (fiv = new XFunc(eud.gmz)));
			}
			[SpecialName]
			internal List<object> gmx(EvalContext context)
			{
				// Category 'Z' and rate test with no indicator or reason conditions.
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fif ?? (fif = new XFunc(eud.gmy)), (XFunc[]) null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			[SpecialName]
			internal List<object> gmy(EvalContext context)
			{
				// Rate filter step for gmx, converting RateApplicablePercent to xs:decimal.
				return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
		}
	}
}
