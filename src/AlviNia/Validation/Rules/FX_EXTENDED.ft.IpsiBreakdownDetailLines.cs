/*
 * Evaluates the compiled XPath parts of a tax-breakdown amount check for category M on a Cross
 * Industry Invoice. A chain of methods starting at vpl binds one variable at a time through
 * RT.ForEach, and each passes control to the next cached delegate. The bound values build up in
 * the context in this order: rate, exemption text and code, basis amount, rounded sums of matching
 * line totals, allowances and charges, and line counts. Predicate methods pick nodes by tax
 * category and by a decimal rate equal to $rate. Each delegate is created once and stored in its
 * field, and vpk compares the amounts within a tolerance.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Predicate that is true when the context node's AppliedTradeTax has category M, a
			/// decimal rate equal to $rate, and normalized ExemptionReasonCode and ExemptionReason
			/// equal to $exempReasonCode and $exempReasonText. The &amp;&amp; chain stops at the
			/// first false test. All three variables must already be bound in ctx, or RT.Var has
			/// nothing to return.
			/// </summary>
			internal List<object> vpf(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, oqh ?? (oqh = new XFunc(nps.vpg)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Filter step used by vpf that converts RateApplicablePercent to xs:decimal, so a rate
			/// written as 20 and one written as 20.00 compare equal to $rate.
			/// </summary>
			internal List<object> vpg(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Counts the header SpecifiedLogisticsServiceCharge elements that vpi accepts
			/// (category M at $rate) and binds the count as $nblogisticChargeini. It then evaluates
			/// vpk with that variable in scope.
			/// </summary>
			internal List<object> vph(EvalContext ctx)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> logisticCharges = RT.Axis(headerSettlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { oqk ?? (oqk = new XFunc(nps.vpi)) });
				// With no matching charges, count returns 0, so vpk still gets a number to add.
				List<object> count = RT.Call(ctx, "count", new List<object>[] { logisticCharges });
				return RT.ForEach(ctx, "nblogisticChargeini", RT.Call(ctx, "xs:decimal", new List<object>[] { count }), oql ?? (oql = new XFunc(nps.vpk)));
			}

			/// <summary>
			/// Same category-M-and-rate test as vpf, without the exemption checks. It is applied to
			/// logistics charges in vph.
			/// </summary>
			internal List<object> vpi(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, oqj ?? (oqj = new XFunc(nps.vpj)), null), RT.Var(ctx, "rate"))));
			}

			internal List<object> vpj(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			internal List<object> vpk(EvalContext ctx)
			{
				// new decimal(1, 0, 0, false, 2) is the value 1 at scale 2, which is 0.01.
				return RT.B(RT.EBV(RT.Cmp("<=", true, RT.Call(ctx, "abs", new List<object>[]
				{
					RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131")), RT.Var(ctx, "allowancesAmountBT92")), RT.Var(ctx, "chargesAmountBT99")), RT.Var(ctx, "logisticChargeAmount"))
				}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItems"), RT.Var(ctx, "nbAllowancesOrCharges")), RT.Var(ctx, "nblogisticCharge"))))) || RT.EBV(RT.Cmp("<=", true, RT.Call(ctx, "abs", new List<object>[]
				{
					RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131ini")), RT.Var(ctx, "allowancesAmountBT92ini")), RT.Var(ctx, "chargesAmountBT99ini")), RT.Var(ctx, "logisticChargeAmountini"))
				}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItemsini"), RT.Var(ctx, "nbAllowancesOrChargesini")), RT.Var(ctx, "nblogisticChargeini"))))));
			}

			/// <summary>
			/// Start of the binding chain. It reads RateApplicablePercent from the current node as
			/// $rate. vpm, vpn and vpo then read their values from the same context node through
			/// RT.Dot.
			/// </summary>
			internal List<object> vpl(EvalContext ctx)
			{
				List<object> rate = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
				return RT.ForEach(ctx, "rate", rate, osm ?? (osm = new XFunc(nps.vpm)));
			}

			internal List<object> vpm(EvalContext ctx)
			{
				// normalize-space trims and collapses whitespace, so the later equality tests
				// ignore spacing. A missing ExemptionReason gives an empty string rather than an
				// empty sequence.
				List<object> reasonText = RT.Call(ctx, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReason", "ram", null)
				});
				return RT.ForEach(ctx, "exempReasonText", reasonText, osl ?? (osl = new XFunc(nps.vpn)));
			}

			internal List<object> vpn(EvalContext ctx)
			{
				List<object> reasonCode = RT.Call(ctx, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
				});
				return RT.ForEach(ctx, "exempReasonCode", reasonCode, osk ?? (osk = new XFunc(nps.vpo)));
			}

			internal List<object> vpo(EvalContext ctx)
			{
				// $basisAmount is the left-hand term of both differences in vpk.
				List<object> basisAmount = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount", "ram", null)
				});
				return RT.ForEach(ctx, "basisAmount", basisAmount, osj ?? (osj = new XFunc(nps.vpp)));
			}

			internal List<object> vpp(EvalContext ctx)
			{
				// The path is rebuilt from the document root, so it does not depend on the current
				// context node.
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				// vpq keeps lines that have no LineStatusReasonCode or whose code is DETAIL.
				List<object> lineItems = RT.Axis(transaction, ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { orf ?? (orf = new XFunc(nps.vpq)) });
				// vpr keeps only settlements whose line ApplicableTradeTax is category M at $rate.
				List<object> lineSettlements = RT.Axis(lineItems, ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { orh ?? (orh = new XFunc(nps.vpr)) });
				List<object> summations = RT.Axis(lineSettlements, ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				List<object> lineTotals = RT.FilterStep(summations, ctx, ori ?? (ori = new XFunc(nps.vpt)), null);
				// The code rounds to cents as round(sum * 100) div 100. Example: a sum of 12.345
				// becomes 1234.5, which XPath round takes up to 1235, giving 12.35.
				List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { lineTotals }), RT.I(100m)) }), RT.I(100m));
				return RT.ForEach(ctx, "calculatedAmountBT131ini", RT.Call(ctx, "xs:decimal", new List<object>[] { rounded }), osi ?? (osi = new XFunc(nps.vpu)));
			}

			internal List<object> vpq(EvalContext ctx)
			{
				// not(...) is true when the element is absent. The second test keeps lines coded
				// DETAIL, so a line with any other code is excluded.
				return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)
				})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
			}

			internal List<object> vpr(EvalContext ctx)
			{
				// Reads ApplicableTradeTax, the tax element on the line settlement, rather than
				// the AppliedTradeTax element that vpf reads.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, org ?? (org = new XFunc(nps.vps)), null), RT.Var(ctx, "rate"))));
			}

			internal List<object> vps(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Supplies each line's LineTotalAmount as xs:decimal so that sum adds decimals, not
			/// strings.
			/// </summary>
			internal List<object> vpt(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)
				});
			}

			/// <summary>
			/// Sums the header allowances that vpv accepts, rounds the total to cents, and binds it
			/// as $allowancesAmountBT92ini before moving on to vpy.
			/// </summary>
			internal List<object> vpu(EvalContext ctx)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> allowances = RT.Axis(headerSettlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ork ?? (ork = new XFunc(nps.vpv)) });
				List<object> amounts = RT.FilterStep(allowances, ctx, orl ?? (orl = new XFunc(nps.vpx)), null);
				List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m));
				return RT.ForEach(ctx, "allowancesAmountBT92ini", RT.Call(ctx, "xs:decimal", new List<object>[] { rounded }), osh ?? (osh = new XFunc(nps.vpy)));
			}

			internal List<object> vpv(EvalContext ctx)
			{
				// ChargeIndicator/Indicator is compared with the boolean false(), which is how
				// entries marked as allowances are picked.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, orj ?? (orj = new XFunc(nps.vpw)), null), RT.Var(ctx, "rate"))));
			}

			internal List<object> vpw(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Amount taken from each allowance for the sum in vpu.
			/// </summary>
			internal List<object> vpx(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// Binds $chargesAmountBT99, without the ini suffix, from the charges that vpz accepts.
			/// This is the value vpk's first variable set uses.
			/// </summary>
			internal List<object> vpy(EvalContext ctx)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> charges = RT.Axis(headerSettlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { orn ?? (orn = new XFunc(nps.vpz)) });
				List<object> amounts = RT.FilterStep(charges, ctx, oro ?? (oro = new XFunc(nps.vqb)), null);
				List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m));
				return RT.ForEach(ctx, "chargesAmountBT99", RT.Call(ctx, "xs:decimal", new List<object>[] { rounded }), osg ?? (osg = new XFunc(nps.vqc)));
			}

			internal List<object> vpz(EvalContext ctx)
			{
				// Accepts charges whose Indicator is true and whose CategoryTradeTax has code S,
				// the bound $rate, and exemption code and text equal to the bound variables. All
				// five tests must hold.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, orm ?? (orm = new XFunc(nps.vqa)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(ctx, "exempReasonText"))));
			}

			internal List<object> vqa(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			internal List<object> vqb(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// Binds $chargesAmountBT99ini from the charges that vqd accepts: Indicator true,
			/// category M, and rate equal to $rate, with no exemption tests. The sum is rounded
			/// like the other amounts.
			/// </summary>
			internal List<object> vqc(EvalContext ctx)
			{
				List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> charges = RT.Axis(headerSettlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { orq ?? (orq = new XFunc(nps.vqd)) });
				List<object> amounts = RT.FilterStep(charges, ctx, orr ?? (orr = new XFunc(nps.vqf)), null);
				List<object> rounded = RT.Arith("div", RT.Call(ctx, "round", new List<object>[] { RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m));
				return RT.ForEach(ctx, "chargesAmountBT99ini", RT.Call(ctx, "xs:decimal", new List<object>[] { rounded }), osf ?? (osf = new XFunc(nps.vqg)));
			}

			internal List<object> vqd(EvalContext ctx)
			{
				// Differs from vpv only in requiring Indicator to be true, which separates charges
				// from allowances.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, orp ?? (orp = new XFunc(nps.vqe)), null), RT.Var(ctx, "rate"))));
			}

			internal List<object> vqe(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			internal List<object> vqf(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// Counts the line items that vqh accepts and binds the count as a decimal,
			/// $nbLineItemsini, for the tolerance factor in vpk. Evaluation then continues in vqj.
			/// </summary>
			internal List<object> vqg(EvalContext ctx)
			{
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				List<object> lineItems = RT.Axis(transaction, ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ort ?? (ort = new XFunc(nps.vqh)) });
				List<object> count = RT.Call(ctx, "count", new List<object>[] { lineItems });
				return RT.ForEach(ctx, "nbLineItemsini", RT.Call(ctx, "xs:decimal", new List<object>[] { count }), ose ?? (ose = new XFunc(nps.vqj)));
			}
		}
	}
}
