/*
 * Checks that basisAmount matches the net of line, allowance, charge and logistics amounts within
 * a rounding tolerance, counting only entries of tax category L whose rate and exemption reason
 * match the context values. vmh starts a chain of nested bindings through vml, vmp, vms, vmv and
 * vmz. Each step computes one total or count over the invoice and passes control to the next,
 * ending in CheckBasisAmountWithinTolerance, which reads all of them. The predicates choose which
 * nodes each step sums or counts, and the small helpers convert RateApplicablePercent or an amount
 * to xs:decimal. The context must already hold rate, exempReasonCode, exempReasonText, basisAmount
 * and calculatedAmountBT131 when vmh runs.
 */
using AlviNia;
using System.Runtime;
using System.Collections.Generic;
using System.Xml.XPath;
using AlviNia.Validation.Rules;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {
		internal sealed partial class ft {
			/// <summary>
			/// Binds allowancesAmountBT92, then hands on to vml. Each Bind step nests
			/// the next inside its ForEach, so every later step, and the final check, sees all
			/// earlier variables. Adding a step means splicing it into this chain.
			/// </summary>
			internal List<object> vmh(EvalContext context) {
				// The amount is rounded to two decimals by scaling: a sum of 12.345 becomes
				// 1234.5, round gives 1235, and dividing by 100 gives 12.35. With no matching
				// allowance, the sum of the empty sequence is 0, so the variable is 0 rather than
				// empty. Each XFunc delegate is created on first use and kept in its field, so
				// later evaluations reuse it.
				return RT.ForEach(context, "allowancesAmountBT92", RT.Call(context, "xs:decimal", new List<object>[] {RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {
RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {onv ?? (onv = new XFunc(nps.IsAllowanceOfCategory))}), context, onw ?? (onw = new XFunc(nps.vmk)), null)}), RT.I(100m))}), RT.I(100m))}), ooo ?? (ooo = new XFunc(nps.vml)));
			}
			
			/// <summary>
			/// Selects header allowance-charge entries whose indicator is false, whose tax category
			/// is L, and whose rate and both exemption fields equal the context values. All five
			/// tests must hold, and the &amp;&amp; chain stops at the first one that fails.
			/// </summary>
			internal List<object> IsAllowanceOfCategory(EvalContext context) {
				// normalize-space trims and collapses whitespace in ExemptionReasonCode and
				// ExemptionReason before comparing, so padded text still matches. A missing
				// element yields an empty string, which matches only an empty context value.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, onu ?? (onu = new XFunc(nps.vmj)), null), RT.Var(context, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
			}
			
			/// <summary>
			/// Reads each CategoryTradeTax rate as xs:decimal for the rate test, so a percent
			/// written as 7.00 equals a rate of 7.
			/// </summary>
			internal List<object> vmj(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			
			/// <summary>
			/// Maps each selected allowance to its ActualAmount as xs:decimal; these are the values
			/// summed in vmh.
			/// </summary>
			internal List<object> vmk(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			
			/// <summary>
			/// Binds chargesAmountBT99, rounded to cents as in vmh, and then continues to
			/// vmp.
			/// </summary>
			internal List<object> vml(EvalContext context) {
				// Its predicate differs from vmh's only in requiring the indicator to be true, so
				// one entry adds to at most one of the two sums. An empty selection again gives 0.
				return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", new List<object>[] {RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {
RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {ony ?? (ony = new XFunc(nps.IsChargeOfCategory))}), context, onz ?? (onz = new XFunc(nps.vmo)), null)}), RT.I(100m))}), RT.I(100m))}), oon ?? (oon = new XFunc(nps.vmp)));
			}
			
			/// <summary>
			/// Same tests as IsAllowanceOfCategory, except that the indicator is compared to true()
			/// instead of false().
			/// </summary>
			internal List<object> IsChargeOfCategory(EvalContext context) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, onx ?? (onx = new XFunc(nps.vmn)), null), RT.Var(context, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
			}
			
			/// <summary>
			/// Rate conversion used by IsChargeOfCategory, so that the comparison with rate is
			/// numeric.
			/// </summary>
			internal List<object> vmn(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			
			/// <summary>
			/// Maps each selected charge to its ActualAmount as xs:decimal for the sum in vml.
			/// </summary>
			internal List<object> vmo(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			
			/// <summary>
			/// Binds nbLineItems, the count of line items that pass IsLineItemOfCategory, and then
			/// continues to vms. The count is cast to xs:decimal so it can be added to the other
			/// counts in the tolerance. No matching line gives 0.
			/// </summary>
			internal List<object> vmp(EvalContext context) {
				return RT.ForEach(context, "nbLineItems", RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {oob ?? (oob = new XFunc(nps.IsLineItemOfCategory))})})}), oom ?? (oom = new XFunc(nps.vms)));
			}
			
			/// <summary>
			/// A line qualifies when it has no LineStatusReasonCode or that code is DETAIL. The
			/// parentheses make this OR a single test, which is then ANDed with the category, rate
			/// and exemption tests. These tests read
			/// SpecifiedLineTradeSettlement/ApplicableTradeTax rather than CategoryTradeTax.
			/// </summary>
			internal List<object> IsLineItemOfCategory(EvalContext context) {
				return RT.B((RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))
						|| RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ooa ?? (ooa = new XFunc(nps.vmr)), null), RT.Var(context, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
			}
			
			/// <summary>
			/// Converts the line-level rate to xs:decimal for the rate test in
			/// IsLineItemOfCategory.
			/// </summary>
			internal List<object> vmr(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			
			internal List<object> vms(EvalContext context) {
				// Binds nbAllowancesOrCharges and then continues to vmv. Its predicate has no
				// indicator test, so the count covers allowances and charges together. For
				// example, two matching allowances and one matching charge give 3.
				return RT.ForEach(context, "nbAllowancesOrCharges", RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {ood ?? (ood = new XFunc(nps.IsAllowanceChargeOfCategory))})})}), ool ?? (ool = new XFunc(nps.vmv)));
			}
			
			/// <summary>
			/// Uses the same tax tests as IsAllowanceOfCategory but without the ChargeIndicator
			/// check.
			/// </summary>
			internal List<object> IsAllowanceChargeOfCategory(EvalContext context) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ooc ?? (ooc = new XFunc(nps.vmu)), null), RT.Var(context, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
			}
			
			/// <summary>
			/// Rate conversion for IsAllowanceChargeOfCategory.
			/// </summary>
			internal List<object> vmu(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			
			/// <summary>
			/// Binds logisticChargeAmount, rounded to two decimals the same way as in vmh, and then
			/// continues to vmz. The amount comes from SpecifiedLogisticsServiceCharge entries,
			/// which hold their tax under AppliedTradeTax and their amount in AppliedAmount. That
			/// is why this step has its own predicate and its own amount helper, vmy.
			/// </summary>
			internal List<object> vmv(EvalContext context) {
				return RT.ForEach(context, "logisticChargeAmount", RT.Call(context, "xs:decimal", new List<object>[] {RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {
RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {oof ?? (oof = new XFunc(nps.IsLogisticChargeOfCategory))}), context, oog ?? (oog = new XFunc(nps.vmy)), null)}), RT.I(100m))}), RT.I(100m))}), ook ?? (ook = new XFunc(nps.vmz)));
			}
			
			/// <summary>
			/// Picks logistics charges of category L whose AppliedTradeTax rate and exemption
			/// fields equal the context values. Unlike the allowance-charge predicates, it has no
			/// indicator test.
			/// </summary>
			internal List<object> IsLogisticChargeOfCategory(EvalContext context) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ooe ?? (ooe = new XFunc(nps.vmx)), null), RT.Var(context, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
			}
			
			/// <summary>
			/// Converts the AppliedTradeTax rate to xs:decimal for the rate test in
			/// IsLogisticChargeOfCategory.
			/// </summary>
			internal List<object> vmx(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			
			/// <summary>
			/// Maps each selected logistics charge to its AppliedAmount as xs:decimal for the sum
			/// in vmv.
			/// </summary>
			internal List<object> vmy(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
			}
			
			/// <summary>
			/// Binds nblogisticCharge, the last variable in the chain, and hands on to
			/// CheckBasisAmountWithinTolerance. By that point all six chained variables are in
			/// scope.
			/// </summary>
			internal List<object> vmz(EvalContext context) {
				return RT.ForEach(context, "nblogisticCharge", RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {ooi ?? (ooi = new XFunc(nps.IsCountedLogisticChargeOfCategory))})})}), ooj ?? (ooj = new XFunc(nps.CheckBasisAmountWithinTolerance)));
			}
			
			/// <summary>
			/// Runs the same tests as IsLogisticChargeOfCategory but is a separate method with its
			/// own cached delegate, so changing one does not change the other. The count in vmz and
			/// the sum in vmv stay consistent only while both predicates agree.
			/// </summary>
			internal List<object> IsCountedLogisticChargeOfCategory(EvalContext context) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ooh ?? (ooh = new XFunc(nps.CountedLogisticChargeTaxRate)), null), RT.Var(context, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
			}
			
			/// <summary>
			/// Rate conversion for IsCountedLogisticChargeOfCategory.
			/// </summary>
			internal List<object> CountedLogisticChargeTaxRate(EvalContext context) {
				return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
			}
			
			/// <summary>
			/// Passes when |basisAmount − calculatedAmountBT131 + allowancesAmountBT92 −
			/// chargesAmountBT99 − logisticChargeAmount| is at most 0.01 times the total of the
			/// three counts. For example, 2 lines, 1 allowance-charge and 0 logistics charges allow
			/// 0.03. With basisAmount 100.00, calculatedAmountBT131 100.02 and every other amount
			/// 0, the difference is 0.02 and the check holds. If all counts are 0, the tolerance is
			/// 0 and an exact match is needed.
			/// </summary>
			internal List<object> CheckBasisAmountWithinTolerance(EvalContext context) {
				return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] {RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))}), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))));
			}
			
			/// <summary>
			/// Selects the ApplicableTradeTax children of ApplicableHeaderTradeSettlement elements
			/// at any depth, keeping those that pass IsCategoryM and then vnf. The union with an
			/// empty sequence adds no nodes.
			/// </summary>
			internal List<object> vnd(EvalContext context) {
				return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] {oov ?? (oov = new XFunc(nps.IsCategoryM)), oow ?? (oow = new XFunc(nps.vnf))}), RT.Empty()});
			}
			
			/// <summary>
			/// True for a tax node whose CategoryCode child equals M.
			/// </summary>
			internal List<object> IsCategoryM(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
			}
		}
	}
}
