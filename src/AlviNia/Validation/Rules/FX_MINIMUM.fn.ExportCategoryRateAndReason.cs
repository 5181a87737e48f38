/*
 * Evaluates an invoice check over CrossIndustryInvoice XML: header logistic charges and allowances
 * of tax category G are summed and rounded, combined with the line and charge totals into
 * calculatedAmount, and compared with basisAmount within a tolerance that grows with the number of
 * contributing items. Each value is bound by a method that computes it and hands it to RT.ForEach,
 * whose body delegate is the next method in the chain (gud, gug, guj, guk, gum, guo, guq, gur,
 * gus, gut, guu), so every later method can read every earlier variable through RT.Var. Predicate
 * and body delegates are created on first use and cached in fields such as fpw and fqm, so later
 * evaluations reuse the same delegate instances. lineAmount, chargeAmount and basisAmount are read
 * but never bound here, so they must already be in the context passed to gud. guv, guw, gux and
 * guy are separate expressions over the parent node and over header tax category codes.
 */
namespace AlviNia.Validation.Rules
{
	using System;
	using System.Collections.Generic;
	
	internal partial class FX_MINIMUM : CompiledRuleSet
	{
		internal sealed partial class fn
		{
			/// <summary>
			/// Binds logisticChargeAmount to the rounded sum of the header logistics service
			/// charges whose AppliedTradeTax/CategoryCode is 'G', then evaluates gug with that
			/// variable in scope.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gud(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "logisticChargeAmount";
				EvalContext castContext = context;
				string castFunction = "xs:decimal";
				List<Object>[] castArgs = new List<Object>[1];
				List<Object>[] castArgsSlot = castArgs;
				int castIndex = 0;
				string divOperator = "div";
				EvalContext roundContext = context;
				string roundFunction = "round";
				List<Object>[] roundArgs = new List<Object>[1];
				List<Object>[] roundArgsSlot = roundArgs;
				int roundIndex = 0;
				string multiplyOperator = "*";
				EvalContext sumContext = context;
				string sumFunction = "sum";
				List<Object>[] sumArgs = new List<Object>[1];
				List<Object>[] sumArgsSlot = sumArgs;
				int sumIndex = 0;
				// Child steps from the document root to the header settlement element; the charge
				// axis below is applied to this node sequence.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string testKind = "name";
				string localName = "SpecifiedLogisticsServiceCharge";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicatesSlot = predicates;
				int predicateIndex = 0;
				XFunc predicate;
				// The predicate delegate over eud.gue is built on the first call and stored in
				// fpw; later calls reuse the stored delegate instead of allocating a new one.
				if (fpw != null)
				{
					predicate = fpw;
				}
				else
				{
					predicate = new XFunc(eud.gue);
					fpw = predicate;
				}
				predicatesSlot[predicateIndex] = predicate;
				// Keeps only the SpecifiedLogisticsServiceCharge children that pass the category
				// 'G' predicate.
				List<object> charges = RT.Axis(settlement, axisContext, axisName, testKind, localName, prefix, predicates);
				EvalContext filterContext = context;
				XFunc amountStep;
				if (fpx != null)
				{
					amountStep = fpx;
				}
				else
				{
					amountStep = new XFunc(eud.guf);
					fpx = amountStep;
				}
				// For each kept charge, guf yields its AppliedAmount cast to decimal; that
				// sequence is the single argument to sum, and sum of an empty sequence is zero in
				// XPath.
				sumArgsSlot[sumIndex] = RT.FilterStep(charges, filterContext, amountStep, null);
				// Rounding to two decimals is done by scaling: sum * 100, then round, then div
				// 100. For example, a sum of 12.344 becomes 1234.4, rounds to 1234 and ends as
				// 12.34.
				roundArgsSlot[roundIndex] = RT.Arith(multiplyOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new System.Decimal(100)));
				// The rounded, scaled value divided by 100 is cast back to xs:decimal, so the
				// bound variable is a decimal and not a double.
				castArgsSlot[castIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new System.Decimal(100)));
				List<object> value = RT.Call(castContext, castFunction, castArgs);
				XFunc body;
				if (fqm != null)
				{
					body = fqm;
				}
				else
				{
					body = new XFunc(eud.gug);
					fqm = body;
				}
				// RT.ForEach binds logisticChargeAmount to value and runs the cached gug body with
				// it in scope; the body's result is the result of gud.
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Predicate for logistics charges: true when the charge's AppliedTradeTax/CategoryCode
			/// equals 'G', evaluated against the charge as context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gue(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			
			/// <summary>
			/// Step applied to each filtered logistics charge: its AppliedAmount child cast to
			/// xs:decimal.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guf(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<Object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
			}
			
			/// <summary>
			/// Binds allowanceAmount to the rounded sum of header allowances in tax category G,
			/// using the same sum, scale, round and div steps as gud, then evaluates guj.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gug(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "allowanceAmount";
				EvalContext castContext = context;
				string castFunction = "xs:decimal";
				List<Object>[] castArgs = new List<Object>[1];
				List<Object>[] castArgsSlot = castArgs;
				int castIndex = 0;
				string divOperator = "div";
				EvalContext roundContext = context;
				string roundFunction = "round";
				List<Object>[] roundArgs = new List<Object>[1];
				List<Object>[] roundArgsSlot = roundArgs;
				int roundIndex = 0;
				string multiplyOperator = "*";
				EvalContext sumContext = context;
				string sumFunction = "sum";
				List<Object>[] sumArgs = new List<Object>[1];
				List<Object>[] sumArgsSlot = sumArgs;
				int sumIndex = 0;
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string testKind = "name";
				// The same element name is counted again in gum, but there the filter does not
				// look at ChargeIndicator, so charges are counted as well as allowances.
				string localName = "SpecifiedTradeAllowanceCharge";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicatesSlot = predicates;
				int predicateIndex = 0;
				XFunc predicate;
				if (fpy != null)
				{
					predicate = fpy;
				}
				else
				{
					predicate = new XFunc(eud.guh);
					fpy = predicate;
				}
				predicatesSlot[predicateIndex] = predicate;
				// guh keeps only entries whose ChargeIndicator is false and whose category is 'G',
				// so charges in the same list do not reduce allowanceAmount.
				List<object> allowances = RT.Axis(settlement, axisContext, axisName, testKind, localName, prefix, predicates);
				EvalContext filterContext = context;
				XFunc amountStep;
				if (fpz != null)
				{
					amountStep = fpz;
				}
				else
				{
					amountStep = new XFunc(eud.gui);
					fpz = amountStep;
				}
				// gui maps each kept entry to its ActualAmount as decimal before summing.
				sumArgsSlot[sumIndex] = RT.FilterStep(allowances, filterContext, amountStep, null);
				roundArgsSlot[roundIndex] = RT.Arith(multiplyOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new System.Decimal(100)));
				// Same two-decimal rounding as in gud, for example 7.5049 times 100 is 750.49,
				// rounds to 750 and becomes 7.50.
				castArgsSlot[castIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new System.Decimal(100)));
				List<object> value = RT.Call(castContext, castFunction, castArgs);
				XFunc body;
				if (fql != null)
				{
					body = fql;
				}
				else
				{
					body = new XFunc(eud.guj);
					fql = body;
				}
				// allowanceAmount is bound in the scope that logisticChargeAmount already opened,
				// so guj sees both.
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Allowance filter: the tax category test runs only when ChargeIndicator/Indicator
			/// equals false(), so an entry failing the first test yields false without evaluating
			/// the second.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guh(EvalContext context)
			{
				bool isMatch;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<Object>[0]))))
					isMatch = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
				else
					isMatch = false;
				// Wraps the bool back into the sequence form that RT.Axis expects from predicates.
				return RT.B(isMatch);
			}
			
			/// <summary>
			/// Maps an allowance entry to its ActualAmount child cast to xs:decimal.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gui(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<Object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
			}
			
			/// <summary>
			/// Binds calculatedAmount and continues with guk.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guj(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "calculatedAmount";
				// calculatedAmount = lineAmount + chargeAmount + logisticChargeAmount -
				// allowanceAmount, cast to decimal. For example, 100 + 5 + 2.50 - 7.50 gives
				// 100.00.
				List<object> value = RT.Call(context, "xs:decimal", new List<Object>[]{RT.Arith("-", RT.Arith("+", RT.Arith("+", RT.Var(context, "lineAmount"), RT.Var(context, "chargeAmount")), RT.Var(context, "logisticChargeAmount")), RT.Var(context, "allowanceAmount"))});
				XFunc body;
				if (fqk != null)
				{
					body = fqk;
				}
				else
				{
					body = new XFunc(eud.guk);
					fqk = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Binds nbLineItems to the number of trade line items that pass gul, then continues
			/// with gum.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guk(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "nbLineItems";
				EvalContext castContext = context;
				string castFunction = "xs:decimal";
				List<Object>[] castArgs = new List<Object>[1];
				List<Object>[] castArgsSlot = castArgs;
				int castIndex = 0;
				EvalContext countContext = context;
				string countFunction = "count";
				List<Object>[] countArgs = new List<Object>[1];
				List<Object>[] countArgsSlot = countArgs;
				int countIndex = 0;
				// Line items are children of SupplyChainTradeTransaction, one level above the
				// header settlement used by the other counts.
				List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string testKind = "name";
				string localName = "IncludedSupplyChainTradeLineItem";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicatesSlot = predicates;
				int predicateIndex = 0;
				XFunc predicate;
				if (fqa != null)
				{
					predicate = fqa;
				}
				else
				{
					predicate = new XFunc(eud.gul);
					fqa = predicate;
				}
				predicatesSlot[predicateIndex] = predicate;
				// count over the filtered line items is cast to xs:decimal so it can be multiplied
				// with the decimal tolerance in gur.
				countArgsSlot[countIndex] = RT.Axis(transaction, axisContext, axisName, testKind, localName, prefix, predicates);
				castArgsSlot[castIndex] = RT.Call(countContext, countFunction, countArgs);
				List<object> value = RT.Call(castContext, castFunction, castArgs);
				XFunc body;
				if (fqj != null)
				{
					body = fqj;
				}
				else
				{
					body = new XFunc(eud.gum);
					fqj = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Line item filter: category 'G' on the line's trade tax, and either no
			/// LineStatusReasonCode or one equal to 'DETAIL'.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gul(EvalContext context)
			{
				bool isMatch;
				// If the category test fails, the status code is never read and the item is
				// excluded.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
				{
					bool statusMatches;
					// The branch is taken when not(LineStatusReasonCode) is false, that is when
					// the code exists; only then must it equal 'DETAIL'. An absent code sets
					// statusMatches to true.
					if (!(RT.EBV(RT.Call(context, "not", new List<Object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))))
						statusMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
					else
						statusMatches = true;
					// The bool is turned into a sequence and back to a bool, so the value is
					// unchanged.
					isMatch = RT.EBV(RT.B(statusMatches));
				}
				else
					isMatch = false;
				return RT.B(isMatch);
			}
			
			/// <summary>
			/// Binds nbAllowancesOrCharges to the number of header allowance and charge entries in
			/// tax category G, whatever their ChargeIndicator, then continues with guo.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gum(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "nbAllowancesOrCharges";
				EvalContext castContext = context;
				string castFunction = "xs:decimal";
				List<Object>[] castArgs = new List<Object>[1];
				List<Object>[] castArgsSlot = castArgs;
				int castIndex = 0;
				EvalContext countContext = context;
				string countFunction = "count";
				List<Object>[] countArgs = new List<Object>[1];
				List<Object>[] countArgsSlot = countArgs;
				int countIndex = 0;
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string testKind = "name";
				string localName = "SpecifiedTradeAllowanceCharge";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicatesSlot = predicates;
				int predicateIndex = 0;
				XFunc predicate;
				if (fqb != null)
				{
					predicate = fqb;
				}
				else
				{
					predicate = new XFunc(eud.gun);
					fqb = predicate;
				}
				predicatesSlot[predicateIndex] = predicate;
				// gun tests only CategoryTradeTax/CategoryCode, so this count can exceed the
				// number of entries summed into allowanceAmount.
				countArgsSlot[countIndex] = RT.Axis(settlement, axisContext, axisName, testKind, localName, prefix, predicates);
				castArgsSlot[castIndex] = RT.Call(countContext, countFunction, countArgs);
				List<object> value = RT.Call(castContext, castFunction, castArgs);
				XFunc body;
				if (fqi != null)
				{
					body = fqi;
				}
				else
				{
					body = new XFunc(eud.guo);
					fqi = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Predicate for allowance and charge entries: CategoryTradeTax/CategoryCode equals
			/// 'G'.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gun(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			
			/// <summary>
			/// Binds nbLogisticCharges to the count of category G logistics service charges, using
			/// the same filter as gud's sum, then continues with guq.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guo(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "nbLogisticCharges";
				EvalContext castContext = context;
				string castFunction = "xs:decimal";
				List<Object>[] castArgs = new List<Object>[1];
				List<Object>[] castArgsSlot = castArgs;
				int castIndex = 0;
				EvalContext countContext = context;
				string countFunction = "count";
				List<Object>[] countArgs = new List<Object>[1];
				List<Object>[] countArgsSlot = countArgs;
				int countIndex = 0;
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string testKind = "name";
				string localName = "SpecifiedLogisticsServiceCharge";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicatesSlot = predicates;
				int predicateIndex = 0;
				XFunc predicate;
				if (fqc != null)
				{
					predicate = fqc;
				}
				else
				{
					predicate = new XFunc(eud.gup);
					fqc = predicate;
				}
				predicatesSlot[predicateIndex] = predicate;
				countArgsSlot[countIndex] = RT.Axis(settlement, axisContext, axisName, testKind, localName, prefix, predicates);
				castArgsSlot[castIndex] = RT.Call(countContext, countFunction, countArgs);
				List<object> value = RT.Call(castContext, castFunction, castArgs);
				XFunc body;
				if (fqh != null)
				{
					body = fqh;
				}
				else
				{
					body = new XFunc(eud.guq);
					fqh = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Same predicate as gue, over a separate cached field so that the count and the sum
			/// each hold their own delegate.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gup(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			
			/// <summary>
			/// Binds tolerance to one cent and continues with gur.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guq(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "tolerance";
				// The decimal constructor with low part 1 and scale 2 gives 0.01, the allowed
				// rounding error for each counted item.
				List<object> value = RT.Call(context, "xs:decimal", new List<Object>[]{RT.D(new System.Decimal(1, 0, 0, false, (System.Byte)(2)))});
				XFunc body;
				if (fqg != null)
				{
					body = fqg;
				}
				else
				{
					body = new XFunc(eud.gur);
					fqg = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Binds maxTolerance to tolerance times the total item count. For example, 3 line
			/// items, 2 allowances or charges and 1 logistics charge give 0.01 * 6 = 0.06.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gur(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "maxTolerance";
				List<object> value = RT.Arith("*", RT.Var(context, "tolerance"), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nbLogisticCharges")));
				XFunc body;
				if (fqf != null)
				{
					body = fqf;
				}
				else
				{
					body = new XFunc(eud.gus);
					fqf = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Binds diff to basisAmount minus calculatedAmount as a decimal, then continues with
			/// gut.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gus(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "diff";
				// basisAmount is not bound anywhere in this chain, so it has to be present in the
				// context that gud received.
				List<object> value = RT.Call(context, "xs:decimal", new List<Object>[]{RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmount"))});
				XFunc body;
				if (fqe != null)
				{
					body = fqe;
				}
				else
				{
					body = new XFunc(eud.gut);
					fqe = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Binds abs to the absolute value of diff, then evaluates the final comparison in guu.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gut(EvalContext context)
			{
				EvalContext outerContext = context;
				string variableName = "abs";
				// Using the absolute value lets differences in either direction count against the
				// same limit. For example, basisAmount 100.00 against calculatedAmount 100.05
				// gives diff -0.05 and abs 0.05.
				List<object> value = RT.Call(context, "xs:decimal", new List<Object>[]{RT.Call(context, "abs", new List<Object>[]{RT.Var(context, "diff")})});
				XFunc body;
				if (fqd != null)
				{
					body = fqd;
				}
				else
				{
					body = new XFunc(eud.guu);
					fqd = body;
				}
				return RT.ForEach(outerContext, variableName, value, body);
			}
			
			/// <summary>
			/// Final test of the chain: abs &lt;= maxTolerance. With abs 0.05 and maxTolerance 0.06
			/// it yields true, and with abs 0.07 it yields false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guu(EvalContext context)
			{
				return RT.Cmp("<=", true, RT.Var(context, "abs"), RT.Var(context, "maxTolerance"));
			}
			
			/// <summary>
			/// Compares the CalculatedAmount child of the context node's parent with the integer 0.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guv(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(System.Decimal.Zero));
			}
			
			/// <summary>
			/// True when the context node's parent has an ExemptionReason child or, failing that,
			/// an ExemptionReasonCode child. An empty node sequence has a false effective boolean
			/// value.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guw(EvalContext context)
			{
				bool hasExemption;
				// ExemptionReasonCode is looked up only when ExemptionReason is absent, so this
				// acts as an or with short-circuit.
				if (!(RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null))))
					hasExemption = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null));
				else
					hasExemption = true;
				return RT.B(hasExemption);
			}
			
			/// <summary>
			/// Selects header ApplicableTradeTax/CategoryCode nodes whose value is 'K', found under
			/// a SupplyChainTradeTransaction at any depth below the root.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> gux(EvalContext context)
			{
				List<Object>[] unionArgs = new List<Object>[2];
				List<Object>[] unionArgsSlot = unionArgs;
				int unionIndex = 0;
				// descendant-or-self::node() from the root lets the SupplyChainTradeTransaction
				// step match at any depth rather than only under the root element.
				List<object> taxes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string testKind = "name";
				string localName = "CategoryCode";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicatesSlot = predicates;
				int predicateIndex = 0;
				XFunc predicate;
				if (fqt != null)
				{
					predicate = fqt;
				}
				else
				{
					predicate = new XFunc(eud.guy);
					fqt = predicate;
				}
				predicatesSlot[predicateIndex] = predicate;
				unionArgsSlot[unionIndex] = RT.Axis(taxes, axisContext, axisName, testKind, localName, prefix, predicates);
				// The second union operand is the empty sequence, so the union returns exactly the
				// filtered CategoryCode nodes.
				unionArgs[1] = RT.Empty();
				return RT.Union(unionArgs);
			}
			
			/// <summary>
			/// Predicate for gux: the context CategoryCode node compared with the string 'K'.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal List<object> guy(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Dot(context), RT.S("K"));
			}
		}
	}
}
