/*
 * Evaluates XPath-style checks over a cross-industry invoice tree through the RT helpers, each
 * method taking an EvalContext whose current node anchors relative axes. The main check rounds
 * three sums to two decimals: line totals, header charges and header allowances, all for tax
 * category G. It then tests whether lines plus charges minus allowances lies within one unit of a
 * sibling BasisAmount. Predicate and mapping methods reach RT.Axis and RT.FilterStep as XFunc
 * delegates, built on first use and cached in fields through the ?? assignment pattern. The
 * remaining methods test a sibling CalculatedAmount for zero, check for an exemption reason or
 * code, and select header tax category codes equal to K.
 */
using System;
using System.Collections.Generic;
namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
		internal sealed partial class fq
		{
			/// <summary>
			/// Returns a boolean sequence that is true only when BasisAmount - 1 &lt;= total &lt;
			/// BasisAmount + 1, where total is G line totals plus G charges minus G allowances.
			/// With BasisAmount 100.00, a total of 99.00 passes and 101.00 fails, because the upper
			/// comparison is strict.
			/// </summary>
			internal List<object> mgh(EvalContext context)
			{
				List<object> lowerBound = RT.Arith("-", BasisAmount(context), RT.I(Decimal.One));
				// Walks line item, then line settlement filtered to tax category G, then monetary
				// summation, and maps each summation to its LineTotalAmount as xs:decimal before
				// the rounded sum.
				List<object> lineTotals = RoundedSum(context, RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(Transaction(context), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { kga ?? (kga = new XFunc(jpd.LowerLineTaxCategoryIsG)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, kgb ?? (kgb = new XFunc(jpd.LowerLineTotalAsDecimal)), null));
				// Keeps only header allowance/charge entries that are charges of category G,
				// taking one decimal amount from each.
				List<object> charges = RoundedSum(context, RT.FilterStep(RT.Axis(HeaderSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { kgc ?? (kgc = new XFunc(jpd.LowerIsChargeOfCategoryG)) }), context, kge ?? (kge = new XFunc(jpd.LowerChargeAmountAsDecimal)), null));
				List<object> allowances = RoundedSum(context, RT.FilterStep(RT.Axis(HeaderSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { kgf ?? (kgf = new XFunc(jpd.LowerIsAllowanceOfCategoryG)) }), context, kgh ?? (kgh = new XFunc(jpd.LowerAllowanceAmountAsDecimal)), null));
				bool inRange;
				// The upper bound is evaluated only when this lower test holds, so a failure here
				// skips the second set of sums entirely.
				if (RT.EBV(RT.Cmp("<=", false, lowerBound, RT.Arith("-", RT.Arith("+", lineTotals, charges), allowances))))
				{
					List<object> upperBound = RT.Arith("+", BasisAmount(context), RT.I(Decimal.One));
					// The three sums are rebuilt here with their own cached delegates instead of
					// reusing the values computed above.
					List<object> upperLineTotals = RoundedSum(context, RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(Transaction(context), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { kgi ?? (kgi = new XFunc(jpd.UpperLineTaxCategoryIsG)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, kgj ?? (kgj = new XFunc(jpd.UpperLineTotalAsDecimal)), null));
					List<object> upperCharges = RoundedSum(context, RT.FilterStep(RT.Axis(HeaderSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { kgk ?? (kgk = new XFunc(jpd.UpperIsChargeOfCategoryG)) }), context, kgm ?? (kgm = new XFunc(jpd.UpperChargeAmountAsDecimal)), null));
					List<object> upperAllowances = RoundedSum(context, RT.FilterStep(RT.Axis(HeaderSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { kgn ?? (kgn = new XFunc(jpd.UpperIsAllowanceOfCategoryG)) }), context, kgp ?? (kgp = new XFunc(jpd.UpperAllowanceAmountAsDecimal)), null));
					inRange = RT.EBV(RT.Cmp(">", false, upperBound, RT.Arith("-", RT.Arith("+", upperLineTotals, upperCharges), upperAllowances)));
				}
				else
				{
					inRange = false;
				}
				return RT.B(inRange);
			}

			private static List<object> BasisAmount(EvalContext context)
			{
				// Goes up to the context node's parent and takes its BasisAmount children, so the
				// rule's context node must sit beside BasisAmount.
				return RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null);
			}

			private static List<object> Transaction(EvalContext context)
			{
				// Starts at the document root and requires CrossIndustryInvoice directly under it;
				// rsm and ram are passed as the prefixes of each step's name.
				return RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
			}

			private static List<object> HeaderSettlement(EvalContext context)
			{
				return RT.Axis(Transaction(context), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
			}

			private static List<object> RoundedSum(EvalContext context, List<object> amounts)
			{
				// Multiplying by 10 twice, rounding, then dividing by 100 rounds the sum to two
				// decimals: 12.344 becomes 1234.4, rounds to 1234, and divides back to 12.34.
				List<object> scaled = RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(new Decimal(10L))), RT.I(new Decimal(10L)));
				return RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(new Decimal(100L)));
			}

			internal List<object> LowerLineTaxCategoryIsG(EvalContext context)
			{
				// The "=" comparison is existential, so a settlement matches if any CategoryCode
				// under any of its ApplicableTradeTax children equals G.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}

			internal List<object> LowerLineTotalAsDecimal(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
			}

			internal List<object> LowerIsChargeOfCategoryG(EvalContext context)
			{
				bool matches;
				// An entry counts as a charge only when its indicator equals true(); the category
				// is checked only after that.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))))
				{
					matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
				}
				else
				{
					matches = false;
				}
				return RT.B(matches);
			}

			internal List<object> LowerChargeAmountAsDecimal(EvalContext context)
			{
				// The predicate evaluates to the number 1, which acts as a position, so only the
				// first ActualAmount child is converted and any later one is ignored.
				List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { kgd ?? (kgd = new XFunc(jpd.LowerChargePosition)) });
				return RT.Call(context, "xs:decimal", new List<object>[] { amount });
			}

			internal List<object> LowerChargePosition(EvalContext context)
			{
				// The constant 1 serves as a positional predicate, not as a boolean.
				return RT.I(Decimal.One);
			}

			internal List<object> LowerIsAllowanceOfCategoryG(EvalContext context)
			{
				bool matches;
				// Mirrors the charge test but requires the indicator to equal false(), so each
				// entry is counted as either an allowance or a charge.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0]))))
				{
					matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
				}
				else
				{
					matches = false;
				}
				return RT.B(matches);
			}

			internal List<object> LowerAllowanceAmountAsDecimal(EvalContext context)
			{
				// As with charges, only the first ActualAmount of each allowance contributes.
				List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { kgg ?? (kgg = new XFunc(jpd.LowerAllowancePosition)) });
				return RT.Call(context, "xs:decimal", new List<object>[] { amount });
			}

			internal List<object> LowerAllowancePosition(EvalContext context)
			{
				return RT.I(Decimal.One);
			}

			internal List<object> UpperLineTaxCategoryIsG(EvalContext context)
			{
				// Same test as the lower line filter, kept as a separate delegate for the upper
				// half of the range check.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}

			internal List<object> UpperLineTotalAsDecimal(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
			}

			internal List<object> UpperIsChargeOfCategoryG(EvalContext context)
			{
				bool matches;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))))
				{
					matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
				}
				else
				{
					matches = false;
				}
				return RT.B(matches);
			}

			internal List<object> UpperChargeAmountAsDecimal(EvalContext context)
			{
				// Picks the first ActualAmount through its own positional delegate.
				List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { kgl ?? (kgl = new XFunc(jpd.UpperChargePosition)) });
				return RT.Call(context, "xs:decimal", new List<object>[] { amount });
			}

			internal List<object> UpperChargePosition(EvalContext context)
			{
				return RT.I(Decimal.One);
			}

			internal List<object> UpperIsAllowanceOfCategoryG(EvalContext context)
			{
				bool matches;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0]))))
				{
					matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
				}
				else
				{
					matches = false;
				}
				return RT.B(matches);
			}

			internal List<object> UpperAllowanceAmountAsDecimal(EvalContext context)
			{
				// Picks the first ActualAmount of each allowance for the upper sum.
				List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { kgo ?? (kgo = new XFunc(jpd.UpperAllowancePosition)) });
				return RT.Call(context, "xs:decimal", new List<object>[] { amount });
			}

			internal List<object> UpperAllowancePosition(EvalContext context)
			{
				return RT.I(Decimal.One);
			}

			internal List<object> mgy(EvalContext context)
			{
				// True when any CalculatedAmount beside the context node equals 0; with no
				// CalculatedAmount present, the comparison yields false.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(Decimal.Zero));
			}

			internal List<object> mgz(EvalContext context)
			{
				bool hasReason;
				// The effective boolean value of a node sequence is true when it is non-empty, so
				// any ExemptionReason sibling suffices and ExemptionReasonCode is looked up only
				// when none exists.
				if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null)))
				{
					hasReason = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null));
				}
				else
				{
					hasReason = true;
				}
				return RT.B(hasReason);
			}

			internal List<object> mha(EvalContext context)
			{
				// Searching descendant-or-self from the root finds SupplyChainTradeTransaction at
				// any depth, unlike Transaction(), which requires a fixed path under
				// CrossIndustryInvoice.
				List<object> taxes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
				// Keeps only header tax category codes whose value is K.
				List<object> categoryK = RT.Axis(taxes, context, "child", "name", "CategoryCode", "ram", new XFunc[] { kgt ?? (kgt = new XFunc(jpd.IsCategoryK)) });
				// The union with RT.Empty() adds no nodes, so the result is just the K codes, or
				// an empty sequence when there are none.
				return RT.Union(new List<object>[] { categoryK, RT.Empty() });
			}

			internal List<object> IsCategoryK(EvalContext context)
			{
				// Compares the current CategoryCode node's value with the string K.
				return RT.Cmp("=", false, RT.Dot(context), RT.S("K"));
			}
		}
	}
}
