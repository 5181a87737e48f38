/*
 * Computes six rounded decimal totals for tax category "G" at the rate held in the variable $rate
 * and binds each to a named variable. The totals cover invoice line net amounts, header allowances
 * (charge indicator false) and header charges (charge indicator true), each once with the
 * exemption reason code and text filters and once without them (the "ini" variants). Each
 * totalling method ends with RT.ForEach, whose last argument is the next method, so the order is
 * uyr, uyw, uzb, uzf, uzj, uzn and then uzr. Later methods therefore run while the earlier
 * variables are still in scope. The other methods are predicates and value selectors those totals
 * use. Each XFunc field is created on first use and reused after that.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Sums the line net amounts of the qualifying lines under the exemption filters. The
			/// path runs from the document root through CrossIndustryInvoice and
			/// SupplyChainTradeTransaction, so anything outside that structure adds nothing to the
			/// total.
			/// </summary>
			internal List<object> uyr(EvalContext ctx)
			{
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				// The uys predicate drops lines whose status reason code is set to anything other
				// than DETAIL.
				List<object> lineItems = RT.Axis(transaction, ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]
				{
					oaf ?? (oaf = new XFunc(nps.uys))
				});
				// The uyt predicate is applied to each line's SpecifiedLineTradeSettlement, so a
				// line counts only if its own settlement tax matches category, rate and exemption.
				// Only the monetary summation under a matching settlement is kept.
				List<object> summations = RT.Axis(RT.Axis(lineItems, ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[]
				{
					oah ?? (oah = new XFunc(nps.uyt))
				}), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				// Maps each summation to its LineTotalAmount as xs:decimal through uyv, so that
				// sum works on numbers rather than text.
				List<object> amounts = RT.FilterStep(summations, ctx, oai ?? (oai = new XFunc(nps.uyv)), null);
				// Rounds to two decimals by multiplying by 100, rounding and dividing by 100. For
				// example, 10.004 + 20.125 = 30.129 becomes 3012.9, then 3013, then 30.13. The
				// outer xs:decimal keeps the result typed as a decimal for later comparisons.
				List<object> total = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
					{
						RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))
					}), RT.I(100m))
				});
				// Binds the total as calculatedAmountBT131 and continues into uyw while it is
				// bound.
				return RT.ForEach(ctx, "calculatedAmountBT131", total, ocf ?? (ocf = new XFunc(nps.uyw)));
			}

			/// <summary>
			/// Line filter for uyr: true when AssociatedDocumentLineDocument has no
			/// LineStatusReasonCode, or when that code equals "DETAIL".
			/// </summary>
			internal List<object> uys(EvalContext ctx)
			{
				// The not() branch lets lines with no status code through. The comparison branch
				// is checked only when a code is present, because || short-circuits.
				return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)
				})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
			}

			/// <summary>
			/// Settlement filter for uyr. All four conditions must hold: category "G", a numeric
			/// rate equal to $rate, and exemption code and text equal to $exempReasonCode and
			/// $exempReasonText. These variables must be bound before this runs.
			/// </summary>
			internal List<object> uyt(EvalContext ctx)
			{
				// && stops at the first failing check, so the rate and exemption lookups are
				// skipped for other categories. The rate is converted by uyu before the
				// comparison, so "20" and "20.00" are treated as equal. normalize-space strips
				// surrounding whitespace and collapses inner runs before comparing the exemption
				// values.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, oag ?? (oag = new XFunc(nps.uyu)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(ctx, "exempReasonText"))));
			}

			/// <summary>
			/// Converts RateApplicablePercent to xs:decimal so the rate is compared as a number.
			/// uyz, uzd, uzh, uzl and uzp do the same for their own callers.
			/// </summary>
			internal List<object> uyu(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Selects LineTotalAmount as xs:decimal for the summation in uyr. uza does the same
			/// for uyw.
			/// </summary>
			internal List<object> uyv(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)
				});
			}

			/// <summary>
			/// Same line total as uyr, with the same path and rounding. Here the settlement filter
			/// uyy checks only category and rate, so lines with any exemption code or text are
			/// included.
			/// </summary>
			internal List<object> uyw(EvalContext ctx)
			{
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				List<object> lineItems = RT.Axis(transaction, ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]
				{
					oaj ?? (oaj = new XFunc(nps.uyx))
				});
				List<object> summations = RT.Axis(RT.Axis(lineItems, ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[]
				{
					oal ?? (oal = new XFunc(nps.uyy))
				}), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				List<object> amounts = RT.FilterStep(summations, ctx, oam ?? (oam = new XFunc(nps.uza)), null);
				List<object> total = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
					{
						RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))
					}), RT.I(100m))
				});
				// Binds calculatedAmountBT131ini and moves on to the header allowance total in
				// uzb.
				return RT.ForEach(ctx, "calculatedAmountBT131ini", total, oce ?? (oce = new XFunc(nps.uzb)));
			}

			internal List<object> uyx(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)
				})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
			}

			/// <summary>
			/// Reduced settlement filter: category "G" and a numeric rate equal to $rate, with no
			/// exemption checks.
			/// </summary>
			internal List<object> uyy(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, oak ?? (oak = new XFunc(nps.uyz)), null), RT.Var(ctx, "rate"))));
			}

			internal List<object> uyz(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			internal List<object> uza(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)
				});
			}

			/// <summary>
			/// Sums header-level allowance amounts under ApplicableHeaderTradeSettlement.
			/// Line-level allowances are not on this path.
			/// </summary>
			internal List<object> uzb(EvalContext ctx)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
				{
					oao ?? (oao = new XFunc(nps.uzc))
				});
				// uze supplies each allowance's ActualAmount as xs:decimal for the sum. The
				// rounding that follows is the same two-decimal rounding used in uyr.
				List<object> amounts = RT.FilterStep(allowances, ctx, oap ?? (oap = new XFunc(nps.uze)), null);
				List<object> total = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
					{
						RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))
					}), RT.I(100m))
				});
				// Binds allowancesAmountBT92 and continues into uzf.
				return RT.ForEach(ctx, "allowancesAmountBT92", total, ocd ?? (ocd = new XFunc(nps.uzf)));
			}

			/// <summary>
			/// Allowance filter: ChargeIndicator/Indicator must equal false(). This separates
			/// allowances from charges, which share the SpecifiedTradeAllowanceCharge element.
			/// </summary>
			internal List<object> uzc(EvalContext ctx)
			{
				// The category, rate and exemption checks mirror uyt but read CategoryTradeTax
				// instead of ApplicableTradeTax. && short-circuiting skips the later lookups for
				// charges.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, oan ?? (oan = new XFunc(nps.uzd)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(ctx, "exempReasonText"))));
			}

			internal List<object> uzd(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Selects ActualAmount as xs:decimal. uzi and uzm do the same for the later allowance
			/// and charge totals.
			/// </summary>
			internal List<object> uze(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// Same allowance total as uzb, but its filter uzg drops the exemption conditions.
			/// </summary>
			internal List<object> uzf(EvalContext ctx)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
				{
					oar ?? (oar = new XFunc(nps.uzg))
				});
				List<object> amounts = RT.FilterStep(allowances, ctx, oas ?? (oas = new XFunc(nps.uzi)), null);
				List<object> total = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
					{
						RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))
					}), RT.I(100m))
				});
				// Binds allowancesAmountBT92ini and continues into the charge totals in uzj.
				return RT.ForEach(ctx, "allowancesAmountBT92ini", total, occ ?? (occ = new XFunc(nps.uzj)));
			}

			/// <summary>
			/// Allowance filter without exemption checks: indicator false, category "G" and rate
			/// equal to $rate.
			/// </summary>
			internal List<object> uzg(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, oaq ?? (oaq = new XFunc(nps.uzh)), null), RT.Var(ctx, "rate"))));
			}

			internal List<object> uzh(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			internal List<object> uzi(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// Sums header charges in the same way as uzb. The only difference is that the uzk
			/// filter requires the charge indicator to be true.
			/// </summary>
			internal List<object> uzj(EvalContext ctx)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
				{
					oau ?? (oau = new XFunc(nps.uzk))
				});
				List<object> amounts = RT.FilterStep(charges, ctx, oav ?? (oav = new XFunc(nps.uzm)), null);
				List<object> total = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
					{
						RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))
					}), RT.I(100m))
				});
				// Binds chargesAmountBT99 and continues into uzn.
				return RT.ForEach(ctx, "chargesAmountBT99", total, ocb ?? (ocb = new XFunc(nps.uzn)));
			}

			/// <summary>
			/// Charge filter with all five conditions: indicator true(), category "G", numeric rate
			/// equal to $rate, and normalized exemption code and text equal to the bound variables.
			/// </summary>
			internal List<object> uzk(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, oat ?? (oat = new XFunc(nps.uzl)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(ctx, "exempReasonText"))));
			}

			internal List<object> uzl(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			internal List<object> uzm(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// Last total in the chain: the charges sum under the reduced filter uzo.
			/// </summary>
			internal List<object> uzn(EvalContext ctx)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
				{
					oax ?? (oax = new XFunc(nps.uzo))
				});
				List<object> amounts = RT.FilterStep(charges, ctx, oay ?? (oay = new XFunc(nps.uzq)), null);
				List<object> total = RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
					{
						RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))
					}), RT.I(100m))
				});
				// Binds chargesAmountBT99ini and hands off to uzr with all six totals in scope.
				return RT.ForEach(ctx, "chargesAmountBT99ini", total, oca ?? (oca = new XFunc(nps.uzr)));
			}

			/// <summary>
			/// Charge filter without exemption checks: indicator true(), category "G" and rate
			/// equal to $rate.
			/// </summary>
			internal List<object> uzo(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, oaw ?? (oaw = new XFunc(nps.uzp)), null), RT.Var(ctx, "rate"))));
			}

			/// <summary>
			/// Rate selector for uzo. The numeric conversion keeps the comparison with $rate
			/// independent of how the number is written.
			/// </summary>
			internal List<object> uzp(EvalContext ctx)
			{
				return RT.Call(ctx, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}
		}
	}
}
