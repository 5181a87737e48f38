/*
 * Evaluates compiled XPath-style expressions over a cross-industry invoice to check one rule: that
 * each header VAT breakdown with category Z has a basis amount that matches the line, allowance
 * and charge totals with the same rate and exemption reason. wbn selects the breakdown nodes. From
 * each one, a chain of RT.ForEach bindings (wbq, wbr, wbs, wbt, wbu, wbz, wce) binds the rate, the
 * exemption text and code, the basis amount and recomputed totals, one variable per step. Each
 * step hands control on to the next step's delegate, and the variables stay visible to the later
 * predicates through the EvalContext. The predicate and step delegates are created on first use
 * from ft.nps and cached in fields of ft, so later evaluations reuse them. wbj and wbm compute the
 * logistics-charge count and the final tolerance test.
 */
namespace AlviNia.Validation.Rules
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	
	
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		
		internal sealed partial class ft
		{
			/// <summary>
			/// Predicate for a logistics service charge: true only when its AppliedTradeTax has
			/// category S, a decimal rate equal to $rate, and a trimmed exemption reason code and
			/// reason text equal to $exempReasonCode and $exempReasonText. The nested if/else steps
			/// evaluate these as a short-circuit "and", so a later test runs only when every
			/// earlier one held.
			/// </summary>
			[SpecialName()]
			internal List<object> wbg(EvalContext c1003)
			{
				bool firstArg2;
				// The category test comes first; if it fails, the rate and both exemption
				// comparisons are never evaluated.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1003), c1003, "child", "name", "AppliedTradeTax", "ram", null), c1003, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
				{					string firstArg3 = "=";
					bool secondArg3 = false;
					List<object> secondArg4 = RT.Axis(RT.Dot(c1003), c1003, "child", "name", "AppliedTradeTax", "ram", null);
					EvalContext thirdArg2 = c1003;
					XFunc fourthArg2;
					// The wbh delegate is built once on first use and stored in ft.pct, so later
					// calls to this predicate reuse the same XFunc.
					if (ft.pct != null)
					{
						fourthArg2 = ft.pct;
					}
					else
					{
						fourthArg2 = new XFunc(ft.nps.wbh);
						ft.pct = fourthArg2;
					}
					// RT.FilterStep applies wbh to each AppliedTradeTax node, and the resulting
					// decimals are compared with the $rate bound by wbq. A match on any of the
					// values makes the comparison true.
					firstArg2 = RT.EBV(RT.Cmp(firstArg3, secondArg3, RT.FilterStep(secondArg4, thirdArg2, fourthArg2, null), RT.Var(c1003, "rate")));
				}
				else
				{
					firstArg2 = false;
				}
				bool firstArg1;
				if (RT.EBV(RT.B(firstArg2)))
				{					firstArg1 = RT.EBV(RT.Cmp("=", false, RT.Call(c1003, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1003), c1003, "child", "name", "AppliedTradeTax", "ram", null), c1003, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c1003, "exempReasonCode")));
				}
				else
				{
					firstArg1 = false;
				}
				bool firstArg0;
				if (RT.EBV(RT.B(firstArg1)))
				{					firstArg0 = RT.EBV(RT.Cmp("=", false, RT.Call(c1003, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1003), c1003, "child", "name", "AppliedTradeTax", "ram", null), c1003, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c1003, "exempReasonText")));
				}
				else
				{
					firstArg0 = false;
				}
				// The chained boolean is wrapped back into a sequence because XFunc predicates
				// return List<object>.
				return RT.B(firstArg0);
			}
			
			/// <summary>
			/// Step expression used by wbg: reads the context node's RateApplicablePercent as
			/// xs:decimal, so the rate compares numerically with $rate. With a numeric comparison,
			/// 20 and 20.00 are equal.
			/// </summary>
			[SpecialName()]
			internal List<object> wbh(EvalContext c1004)
			{
				return RT.Call(c1004, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1004), c1004, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// Reads the context node's AppliedAmount as xs:decimal; it has the same shape as the
			/// other amount readers here.
			/// </summary>
			[SpecialName()]
			internal List<object> wbi(EvalContext c1005)
			{
				return RT.Call(c1005, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1005), c1005, "child", "name", "AppliedAmount", "ram", null) });
			}
			
			/// <summary>
			/// Binds $nblogisticCharge to the number of header SpecifiedLogisticsServiceCharge
			/// elements that pass wbk, converted to xs:decimal. It then evaluates wbm, which needs
			/// this count for its tolerance. For example, two matching charges bind 2.
			/// </summary>
			[SpecialName()]
			internal List<object> wbj(EvalContext c999)
			{
				EvalContext firstArg0 = c999;
				string secondArg0 = "nblogisticCharge";
				EvalContext firstArg1 = c999;
				string secondArg1 = "xs:decimal";
				List<object>[] decimalArgs = new List<object>[1];
				List<object>[] thirdArg1 = decimalArgs;
				int decimalIndex = 0;
				EvalContext firstArg2 = c999;
				string secondArg2 = "count";
				List<object>[] countArgs = new List<object>[1];
				List<object>[] thirdArg2 = countArgs;
				int countIndex = 0;
				// Fixed absolute path from the document root, so the count only covers charges
				// under the invoice's own header settlement, whatever node the context is on.
				List<object> firstArg3 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c999), c999, "child", "name", "CrossIndustryInvoice", "rsm", null), c999, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c999, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext secondArg3 = c999;
				string thirdArg3 = "child";
				string fourthArg0 = "name";
				string fifthArg0 = "SpecifiedLogisticsServiceCharge";
				string sixthArg0 = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] seventhArg0 = predicates;
				int predicateIndex = 0;
				XFunc eighthArg0;
				// wbk filters the charges, and its delegate is cached in ft.pcx.
				if (ft.pcx != null)
				{
					eighthArg0 = ft.pcx;
				}
				else
				{
					eighthArg0 = new XFunc(ft.nps.wbk);
					ft.pcx = eighthArg0;
				}
				// The argument arrays are filled from the inside out: the predicate, then the axis
				// result for count, then the count for xs:decimal. Each RT.Call must see a filled
				// array.
				seventhArg0[predicateIndex] = eighthArg0;
				thirdArg2[countIndex] = RT.Axis(firstArg3, secondArg3, thirdArg3, fourthArg0, fifthArg0, sixthArg0, predicates);
				thirdArg1[decimalIndex] = RT.Call(firstArg2, secondArg2, countArgs);
				List<object> chargeCount = RT.Call(firstArg1, secondArg1, decimalArgs);
				XFunc thirdArg0;
				// wbm is the body evaluated with $nblogisticCharge in scope; its delegate is
				// cached in ft.pcy.
				if (ft.pcy != null)
				{
					thirdArg0 = ft.pcy;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wbm);
					ft.pcy = thirdArg0;
				}
				return RT.ForEach(firstArg0, secondArg0, chargeCount, thirdArg0);
			}
			
			/// <summary>
			/// Same test as wbg (category S, matching rate, exemption code and text on
			/// AppliedTradeTax), but it uses its own cached delegates pcw and wbl. wbj uses it to
			/// pick the logistics charges that are counted.
			/// </summary>
			[SpecialName()]
			internal List<object> wbk(EvalContext c1001)
			{
				bool firstArg2;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1001), c1001, "child", "name", "AppliedTradeTax", "ram", null), c1001, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
				{					string firstArg3 = "=";
					bool secondArg3 = false;
					List<object> secondArg4 = RT.Axis(RT.Dot(c1001), c1001, "child", "name", "AppliedTradeTax", "ram", null);
					EvalContext thirdArg2 = c1001;
					XFunc fourthArg2;
					if (ft.pcw != null)
					{
						fourthArg2 = ft.pcw;
					}
					else
					{
						fourthArg2 = new XFunc(ft.nps.wbl);
						ft.pcw = fourthArg2;
					}
					firstArg2 = RT.EBV(RT.Cmp(firstArg3, secondArg3, RT.FilterStep(secondArg4, thirdArg2, fourthArg2, null), RT.Var(c1001, "rate")));
				}
				else
				{
					firstArg2 = false;
				}
				bool firstArg1;
				if (RT.EBV(RT.B(firstArg2)))
				{					firstArg1 = RT.EBV(RT.Cmp("=", false, RT.Call(c1001, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1001), c1001, "child", "name", "AppliedTradeTax", "ram", null), c1001, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c1001, "exempReasonCode")));
				}
				else
				{
					firstArg1 = false;
				}
				bool firstArg0;
				if (RT.EBV(RT.B(firstArg1)))
				{					firstArg0 = RT.EBV(RT.Cmp("=", false, RT.Call(c1001, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1001), c1001, "child", "name", "AppliedTradeTax", "ram", null), c1001, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c1001, "exempReasonText")));
				}
				else
				{
					firstArg0 = false;
				}
				return RT.B(firstArg0);
			}
			
			/// <summary>
			/// Rate reader for wbk's FilterStep; it is the same as wbh but cached separately in
			/// ft.pcw.
			/// </summary>
			[SpecialName()]
			internal List<object> wbl(EvalContext c1002)
			{
				return RT.Call(c1002, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1002), c1002, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			[SpecialName()]
			internal List<object> wbm(EvalContext c1000)
			{
				// new decimal(1, 0, 0, false, 2) is 1 scaled by 10^-2, that is 0.01.
				return RT.Cmp("<=", true, RT.Call(c1000, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c1000, "basisAmount"), RT.Var(c1000, "calculatedAmountBT131")), RT.Var(c1000, "allowancesAmountBT92")), RT.Var(c1000, "chargesAmountBT99")), RT.Var(c1000, "logisticChargeAmount")) }), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, ((byte)(2)))), RT.Arith("+", RT.Arith("+", RT.Var(c1000, "nbLineItems"), RT.Var(c1000, "nbAllowancesOrCharges")), RT.Var(c1000, "nblogisticCharge"))));
			}
			
			/// <summary>
			/// Selects the rule's context nodes: every ApplicableTradeTax under any
			/// ApplicableHeaderTradeSettlement whose CategoryCode is Z and whose TypeCode, after
			/// upper-casing, is VAT.
			/// </summary>
			[SpecialName()]
			internal List<object> wbn(EvalContext c1020)
			{
				List<object>[] unionArgs = new List<object>[2];
				List<object>[] secondArg3 = unionArgs;
				int unionIndex = 0;
				// The descendant-or-self step from the root finds ApplicableHeaderTradeSettlement
				// at any depth, not only under the expected invoice path.
				List<object> firstArg0 = RT.Axis(RT.Axis(RT.Root(c1020), c1020, "descendant-or-self", "kind", "node", "", null), c1020, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext secondArg0 = c1020;
				string thirdArg0 = "child";
				string fourthArg2 = "name";
				string fifthArg2 = "ApplicableTradeTax";
				string sixthArg2 = "ram";
				// predicates[0] (wbo) and predicates[1] (wbp) are both passed to RT.Axis with the
				// tax nodes, so a node is kept only if it passes both.
				XFunc[] predicates = new XFunc[2];
				XFunc[] seventhArg2 = predicates;
				int predicateIndex = 0;
				XFunc eighthArg2;
				if (ft.pdl != null)
				{
					eighthArg2 = ft.pdl;
				}
				else
				{
					eighthArg2 = new XFunc(ft.nps.wbo);
					ft.pdl = eighthArg2;
				}
				seventhArg2[predicateIndex] = eighthArg2;
				XFunc[] firstArg2 = predicates;
				int secondArg2 = 1;
				XFunc thirdArg2;
				if (ft.pdm != null)
				{
					thirdArg2 = ft.pdm;
				}
				else
				{
					thirdArg2 = new XFunc(ft.nps.wbp);
					ft.pdm = thirdArg2;
				}
				firstArg2[secondArg2] = thirdArg2;
				secondArg3[unionIndex] = RT.Axis(firstArg0, secondArg0, thirdArg0, fourthArg2, fifthArg2, sixthArg2, predicates);
				// The second union operand is empty, so the result holds only the tax nodes chosen
				// by the first operand.
				unionArgs[1] = RT.Empty();
				return RT.Union(unionArgs);
			}
			
			/// <summary>
			/// Predicate on a tax node: CategoryCode equals the string Z.
			/// </summary>
			[SpecialName()]
			internal List<object> wbo(EvalContext c1021)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1021), c1021, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}
			
			/// <summary>
			/// Predicate on a tax node: TypeCode upper-cased equals VAT, so vat and Vat also pass.
			/// </summary>
			[SpecialName()]
			internal List<object> wbp(EvalContext c1022)
			{
				return RT.Cmp("=", false, RT.Call(c1022, "upper-case", new List<object>[] { RT.Axis(RT.Dot(c1022), c1022, "child", "name", "TypeCode", "ram", null) }), RT.S("VAT"));
			}
			
			/// <summary>
			/// First binding in the chain for each selected breakdown: $rate is its
			/// RateApplicablePercent as xs:decimal. wbr is then evaluated with $rate in scope.
			/// </summary>
			[SpecialName()]
			internal List<object> wbq(EvalContext c1023)
			{
				EvalContext firstArg0 = c1023;
				string secondArg0 = "rate";
				List<object> rateValue = RT.Call(c1023, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1023), c1023, "child", "name", "RateApplicablePercent", "ram", null) });
				XFunc thirdArg0;
				if (ft.pfr != null)
				{
					thirdArg0 = ft.pfr;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wbr);
					ft.pfr = thirdArg0;
				}
				return RT.ForEach(firstArg0, secondArg0, rateValue, thirdArg0);
			}
			
			/// <summary>
			/// Binds $exempReasonText to the breakdown's ExemptionReason with whitespace
			/// normalized, then continues to wbs. The normalizing matches how wbg, wbk, wbw and wcf
			/// trim the values they compare against it.
			/// </summary>
			[SpecialName()]
			internal List<object> wbr(EvalContext c1024)
			{
				EvalContext firstArg0 = c1024;
				string secondArg0 = "exempReasonText";
				List<object> reasonText = RT.Call(c1024, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c1024), c1024, "child", "name", "ExemptionReason", "ram", null) });
				XFunc thirdArg0;
				if (ft.pfq != null)
				{
					thirdArg0 = ft.pfq;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wbs);
					ft.pfq = thirdArg0;
				}
				return RT.ForEach(firstArg0, secondArg0, reasonText, thirdArg0);
			}
			
			/// <summary>
			/// Binds $exempReasonCode to the breakdown's ExemptionReasonCode with whitespace
			/// normalized, then continues to wbt.
			/// </summary>
			[SpecialName()]
			internal List<object> wbs(EvalContext c1025)
			{
				EvalContext firstArg0 = c1025;
				string secondArg0 = "exempReasonCode";
				List<object> reasonCode = RT.Call(c1025, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c1025), c1025, "child", "name", "ExemptionReasonCode", "ram", null) });
				XFunc thirdArg0;
				if (ft.pfp != null)
				{
					thirdArg0 = ft.pfp;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wbt);
					ft.pfp = thirdArg0;
				}
				return RT.ForEach(firstArg0, secondArg0, reasonCode, thirdArg0);
			}
			
			/// <summary>
			/// Binds $basisAmount to the breakdown's BasisAmount as xs:decimal, then continues to
			/// wbu. The context is still the breakdown node here.
			/// </summary>
			[SpecialName()]
			internal List<object> wbt(EvalContext c1026)
			{
				EvalContext firstArg0 = c1026;
				string secondArg0 = "basisAmount";
				List<object> basisAmount = RT.Call(c1026, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1026), c1026, "child", "name", "BasisAmount", "ram", null) });
				XFunc thirdArg0;
				if (ft.pfo != null)
				{
					thirdArg0 = ft.pfo;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wbu);
					ft.pfo = thirdArg0;
				}
				return RT.ForEach(firstArg0, secondArg0, basisAmount, thirdArg0);
			}
			
			/// <summary>
			/// Binds $calculatedAmountBT131 to the sum of LineTotalAmount over invoice lines that
			/// pass wbv, counting only settlements that pass wbw. The sum is rounded to two
			/// decimals. Evaluation then continues with wbz.
			/// </summary>
			[SpecialName()]
			internal List<object> wbu(EvalContext c1027)
			{
				EvalContext firstArg0 = c1027;
				string secondArg0 = "calculatedAmountBT131";
				EvalContext firstArg1 = c1027;
				string secondArg1 = "xs:decimal";
				List<object>[] decimalArgs = new List<object>[1];
				List<object>[] thirdArg1 = decimalArgs;
				int decimalIndex = 0;
				string firstArg2 = "div";
				EvalContext firstArg3 = c1027;
				string secondArg2 = "round";
				List<object>[] roundArgs = new List<object>[1];
				List<object>[] thirdArg2 = roundArgs;
				int roundIndex = 0;
				string firstArg4 = "*";
				EvalContext firstArg5 = c1027;
				string secondArg3 = "sum";
				List<object>[] sumArgs = new List<object>[1];
				List<object>[] thirdArg3 = sumArgs;
				int sumIndex = 0;
				// Absolute path to the transaction, so the lines summed come from the whole
				// invoice, not from the breakdown node that is the context.
				List<object> firstArg6 = RT.Axis(RT.Axis(RT.Root(c1027), c1027, "child", "name", "CrossIndustryInvoice", "rsm", null), c1027, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				EvalContext secondArg4 = c1027;
				string thirdArg4 = "child";
				string fourthArg4 = "name";
				string fifthArg4 = "IncludedSupplyChainTradeLineItem";
				string sixthArg4 = "ram";
				XFunc[] linePredicates = new XFunc[1];
				XFunc[] seventhArg4 = linePredicates;
				int linePredicateIndex = 0;
				XFunc eighthArg4;
				if (ft.pdo != null)
				{
					eighthArg4 = ft.pdo;
				}
				else
				{
					eighthArg4 = new XFunc(ft.nps.wbv);
					ft.pdo = eighthArg4;
				}
				seventhArg4[linePredicateIndex] = eighthArg4;
				// Lines are filtered by wbv first, then their SpecifiedLineTradeSettlement by wbw,
				// and only then is the monetary summation reached.
				List<object> firstArg7 = RT.Axis(firstArg6, secondArg4, thirdArg4, fourthArg4, fifthArg4, sixthArg4, linePredicates);
				EvalContext secondArg5 = c1027;
				string thirdArg5 = "child";
				string fourthArg6 = "name";
				string fifthArg6 = "SpecifiedLineTradeSettlement";
				string sixthArg6 = "ram";
				XFunc[] settlementPredicates = new XFunc[1];
				XFunc[] seventhArg6 = settlementPredicates;
				int settlementPredicateIndex = 0;
				XFunc eighthArg6;
				if (ft.pdq != null)
				{
					eighthArg6 = ft.pdq;
				}
				else
				{
					eighthArg6 = new XFunc(ft.nps.wbw);
					ft.pdq = eighthArg6;
				}
				seventhArg6[settlementPredicateIndex] = eighthArg6;
				List<object> firstArg8 = RT.Axis(RT.Axis(firstArg7, secondArg5, thirdArg5, fourthArg6, fifthArg6, sixthArg6, settlementPredicates), c1027, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				EvalContext secondArg6 = c1027;
				XFunc thirdArg6;
				if (ft.pdr != null)
				{
					thirdArg6 = ft.pdr;
				}
				else
				{
					thirdArg6 = new XFunc(ft.nps.wby);
					ft.pdr = thirdArg6;
				}
				// Each summation node yields its LineTotalAmount through wby, and the decimals are
				// summed. With no matching lines, the sum is over an empty sequence.
				thirdArg3[sumIndex] = RT.FilterStep(firstArg8, secondArg6, thirdArg6, null);
				// Two-decimal rounding: the sum is multiplied by 100, rounded, then divided by
				// 100. For example, 10.004 becomes 1000.4, then 1000, then 10.00.
				thirdArg2[roundIndex] = RT.Arith(firstArg4, RT.Call(firstArg5, secondArg3, sumArgs), RT.I(new decimal(100L)));
				thirdArg1[decimalIndex] = RT.Arith(firstArg2, RT.Call(firstArg3, secondArg2, roundArgs), RT.I(new decimal(100L)));
				List<object> calculatedAmount = RT.Call(firstArg1, secondArg1, decimalArgs);
				XFunc thirdArg0;
				if (ft.pfn != null)
				{
					thirdArg0 = ft.pfn;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wbz);
					ft.pfn = thirdArg0;
				}
				// wbz runs next, inside the scope of $calculatedAmountBT131.
				return RT.ForEach(firstArg0, secondArg0, calculatedAmount, thirdArg0);
			}
			
			/// <summary>
			/// Line filter: a line passes if it has no
			/// AssociatedDocumentLineDocument/LineStatusReasonCode, or if that code equals DETAIL.
			/// </summary>
			[SpecialName()]
			internal List<object> wbv(EvalContext c1076)
			{
				bool firstArg0;
				// The code runs the "not" function and negates the result, so the equality branch
				// runs only when a status code is present. A line with no code takes the else
				// branch and passes.
				if (!RT.EBV(RT.Call(c1076, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1076), c1076, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1076, "child", "name", "LineStatusReasonCode", "ram", null) })))
				{					firstArg0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1076), c1076, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1076, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				}
				else
				{
					firstArg0 = true;
				}
				return RT.B(firstArg0);
			}
			
			/// <summary>
			/// Settlement filter for wbu: the line's ApplicableTradeTax must have category Z, a
			/// rate equal to $rate, and a trimmed exemption code and text equal to the bound ones.
			/// The tests are chained as a short-circuit "and", in the same way as wbg.
			/// </summary>
			[SpecialName()]
			internal List<object> wbw(EvalContext c1077)
			{
				bool firstArg2;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1077), c1077, "child", "name", "ApplicableTradeTax", "ram", null), c1077, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
				{					string firstArg3 = "=";
					bool secondArg3 = false;
					List<object> secondArg4 = RT.Axis(RT.Dot(c1077), c1077, "child", "name", "ApplicableTradeTax", "ram", null);
					EvalContext thirdArg2 = c1077;
					XFunc fourthArg2;
					if (ft.pdp != null)
					{
						fourthArg2 = ft.pdp;
					}
					else
					{
						fourthArg2 = new XFunc(ft.nps.wbx);
						ft.pdp = fourthArg2;
					}
					firstArg2 = RT.EBV(RT.Cmp(firstArg3, secondArg3, RT.FilterStep(secondArg4, thirdArg2, fourthArg2, null), RT.Var(c1077, "rate")));
				}
				else
				{
					firstArg2 = false;
				}
				bool firstArg1;
				if (RT.EBV(RT.B(firstArg2)))
				{					firstArg1 = RT.EBV(RT.Cmp("=", false, RT.Call(c1077, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1077), c1077, "child", "name", "ApplicableTradeTax", "ram", null), c1077, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c1077, "exempReasonCode")));
				}
				else
				{
					firstArg1 = false;
				}
				bool firstArg0;
				if (RT.EBV(RT.B(firstArg1)))
				{					firstArg0 = RT.EBV(RT.Cmp("=", false, RT.Call(c1077, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1077), c1077, "child", "name", "ApplicableTradeTax", "ram", null), c1077, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c1077, "exempReasonText")));
				}
				else
				{
					firstArg0 = false;
				}
				return RT.B(firstArg0);
			}
			
			/// <summary>
			/// Rate reader used by wbw's FilterStep, cached in ft.pdp.
			/// </summary>
			[SpecialName()]
			internal List<object> wbx(EvalContext c1078)
			{
				return RT.Call(c1078, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1078), c1078, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// Yields LineTotalAmount as xs:decimal for each summation node; cached in ft.pdr.
			/// </summary>
			[SpecialName()]
			internal List<object> wby(EvalContext c1079)
			{
				return RT.Call(c1079, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1079), c1079, "child", "name", "LineTotalAmount", "ram", null) });
			}
			
			/// <summary>
			/// Binds $calculatedAmountBT131ini using the same line sum and two-decimal rounding as
			/// wbu. Its settlement filter wcb checks only category Z and the rate, not the
			/// exemption code or text, so this total can be larger than $calculatedAmountBT131.
			/// Evaluation then continues with wce.
			/// </summary>
			[SpecialName()]
			internal List<object> wbz(EvalContext c1028)
			{
				EvalContext firstArg0 = c1028;
				string secondArg0 = "calculatedAmountBT131ini";
				EvalContext firstArg1 = c1028;
				string secondArg1 = "xs:decimal";
				List<object>[] decimalArgs = new List<object>[1];
				List<object>[] thirdArg1 = decimalArgs;
				int decimalIndex = 0;
				string firstArg2 = "div";
				EvalContext firstArg3 = c1028;
				string secondArg2 = "round";
				List<object>[] roundArgs = new List<object>[1];
				List<object>[] thirdArg2 = roundArgs;
				int roundIndex = 0;
				string firstArg4 = "*";
				EvalContext firstArg5 = c1028;
				string secondArg3 = "sum";
				List<object>[] sumArgs = new List<object>[1];
				List<object>[] thirdArg3 = sumArgs;
				int sumIndex = 0;
				List<object> firstArg6 = RT.Axis(RT.Axis(RT.Root(c1028), c1028, "child", "name", "CrossIndustryInvoice", "rsm", null), c1028, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				EvalContext secondArg4 = c1028;
				string thirdArg4 = "child";
				string fourthArg4 = "name";
				string fifthArg4 = "IncludedSupplyChainTradeLineItem";
				string sixthArg4 = "ram";
				XFunc[] linePredicates = new XFunc[1];
				XFunc[] seventhArg4 = linePredicates;
				int linePredicateIndex = 0;
				XFunc eighthArg4;
				if (ft.pds != null)
				{
					eighthArg4 = ft.pds;
				}
				else
				{
					eighthArg4 = new XFunc(ft.nps.wca);
					ft.pds = eighthArg4;
				}
				seventhArg4[linePredicateIndex] = eighthArg4;
				List<object> firstArg7 = RT.Axis(firstArg6, secondArg4, thirdArg4, fourthArg4, fifthArg4, sixthArg4, linePredicates);
				EvalContext secondArg5 = c1028;
				string thirdArg5 = "child";
				string fourthArg6 = "name";
				string fifthArg6 = "SpecifiedLineTradeSettlement";
				string sixthArg6 = "ram";
				XFunc[] settlementPredicates = new XFunc[1];
				XFunc[] seventhArg6 = settlementPredicates;
				int settlementPredicateIndex = 0;
				XFunc eighthArg6;
				if (ft.pdu != null)
				{
					eighthArg6 = ft.pdu;
				}
				else
				{
					eighthArg6 = new XFunc(ft.nps.wcb);
					ft.pdu = eighthArg6;
				}
				seventhArg6[settlementPredicateIndex] = eighthArg6;
				List<object> firstArg8 = RT.Axis(RT.Axis(firstArg7, secondArg5, thirdArg5, fourthArg6, fifthArg6, sixthArg6, settlementPredicates), c1028, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				EvalContext secondArg6 = c1028;
				XFunc thirdArg6;
				if (ft.pdv != null)
				{
					thirdArg6 = ft.pdv;
				}
				else
				{
					thirdArg6 = new XFunc(ft.nps.wcd);
					ft.pdv = thirdArg6;
				}
				// The sum and rounding steps match wbu, but they use this method's own delegates
				// (pds, pdu, pdv).
				thirdArg3[sumIndex] = RT.FilterStep(firstArg8, secondArg6, thirdArg6, null);
				thirdArg2[roundIndex] = RT.Arith(firstArg4, RT.Call(firstArg5, secondArg3, sumArgs), RT.I(new decimal(100L)));
				thirdArg1[decimalIndex] = RT.Arith(firstArg2, RT.Call(firstArg3, secondArg2, roundArgs), RT.I(new decimal(100L)));
				List<object> calculatedAmount = RT.Call(firstArg1, secondArg1, decimalArgs);
				XFunc thirdArg0;
				if (ft.pfm != null)
				{
					thirdArg0 = ft.pfm;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wce);
					ft.pfm = thirdArg0;
				}
				return RT.ForEach(firstArg0, secondArg0, calculatedAmount, thirdArg0);
			}
			
			/// <summary>
			/// Same line filter as wbv (no status code, or a code equal to DETAIL), cached
			/// separately in ft.pds.
			/// </summary>
			[SpecialName()]
			internal List<object> wca(EvalContext c1072)
			{
				bool firstArg0;
				if (!RT.EBV(RT.Call(c1072, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1072), c1072, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1072, "child", "name", "LineStatusReasonCode", "ram", null) })))
				{					firstArg0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1072), c1072, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1072, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				}
				else
				{
					firstArg0 = true;
				}
				return RT.B(firstArg0);
			}
			
			/// <summary>
			/// Settlement filter for wbz: the line's ApplicableTradeTax has category Z and a
			/// decimal rate equal to $rate. Exemption fields are ignored.
			/// </summary>
			[SpecialName()]
			internal List<object> wcb(EvalContext c1073)
			{
				bool firstArg3;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1073), c1073, "child", "name", "ApplicableTradeTax", "ram", null), c1073, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
				{					string firstArg4 = "=";
					bool secondArg4 = false;
					List<object> secondArg5 = RT.Axis(RT.Dot(c1073), c1073, "child", "name", "ApplicableTradeTax", "ram", null);
					EvalContext thirdArg3 = c1073;
					XFunc fourthArg3;
					if (ft.pdt != null)
					{
						fourthArg3 = ft.pdt;
					}
					else
					{
						fourthArg3 = new XFunc(ft.nps.wcc);
						ft.pdt = fourthArg3;
					}
					firstArg3 = RT.EBV(RT.Cmp(firstArg4, secondArg4, RT.FilterStep(secondArg5, thirdArg3, fourthArg3, null), RT.Var(c1073, "rate")));
				}
				else
				{
					firstArg3 = false;
				}
				return RT.B(firstArg3);
			}
			
			/// <summary>
			/// Rate reader for wcb's FilterStep, cached in ft.pdt.
			/// </summary>
			[SpecialName()]
			internal List<object> wcc(EvalContext c1074)
			{
				return RT.Call(c1074, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1074), c1074, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// LineTotalAmount reader for wbz's sum, cached in ft.pdv.
			/// </summary>
			[SpecialName()]
			internal List<object> wcd(EvalContext c1075)
			{
				return RT.Call(c1075, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1075), c1075, "child", "name", "LineTotalAmount", "ram", null) });
			}
			
			/// <summary>
			/// Binds $allowancesAmountBT92 to the header SpecifiedTradeAllowanceCharge entries that
			/// pass wcf. Their ActualAmount values are summed and rounded to two decimals in the
			/// same way as the line totals. Evaluation then continues with wci.
			/// </summary>
			[SpecialName()]
			internal List<object> wce(EvalContext c1029)
			{
				EvalContext firstArg0 = c1029;
				string secondArg0 = "allowancesAmountBT92";
				EvalContext firstArg1 = c1029;
				string secondArg1 = "xs:decimal";
				List<object>[] decimalArgs = new List<object>[1];
				List<object>[] thirdArg1 = decimalArgs;
				int decimalIndex = 0;
				string firstArg2 = "div";
				EvalContext firstArg3 = c1029;
				string secondArg2 = "round";
				List<object>[] roundArgs = new List<object>[1];
				List<object>[] thirdArg2 = roundArgs;
				int roundIndex = 0;
				string firstArg4 = "*";
				EvalContext firstArg5 = c1029;
				string secondArg3 = "sum";
				List<object>[] sumArgs = new List<object>[1];
				List<object>[] thirdArg3 = sumArgs;
				int sumIndex = 0;
				// Allowances come only from the header settlement under the invoice root path;
				// line-level allowances are not included.
				List<object> firstArg6 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1029), c1029, "child", "name", "CrossIndustryInvoice", "rsm", null), c1029, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1029, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext secondArg4 = c1029;
				string thirdArg4 = "child";
				string fourthArg4 = "name";
				string fifthArg4 = "SpecifiedTradeAllowanceCharge";
				string sixthArg4 = "ram";
				XFunc[] chargePredicates = new XFunc[1];
				XFunc[] seventhArg4 = chargePredicates;
				int chargePredicateIndex = 0;
				XFunc eighthArg4;
				if (ft.pdx != null)
				{
					eighthArg4 = ft.pdx;
				}
				else
				{
					eighthArg4 = new XFunc(ft.nps.wcf);
					ft.pdx = eighthArg4;
				}
				seventhArg4[chargePredicateIndex] = eighthArg4;
				List<object> firstArg7 = RT.Axis(firstArg6, secondArg4, thirdArg4, fourthArg4, fifthArg4, sixthArg4, chargePredicates);
				EvalContext secondArg5 = c1029;
				XFunc thirdArg5;
				if (ft.pdy != null)
				{
					thirdArg5 = ft.pdy;
				}
				else
				{
					thirdArg5 = new XFunc(ft.nps.wch);
					ft.pdy = thirdArg5;
				}
				// Each passing allowance yields its ActualAmount through wch. The steps are filled
				// from the inside out: the sum, then multiply by 100, round, divide by 100, and
				// convert to xs:decimal.
				thirdArg3[sumIndex] = RT.FilterStep(firstArg7, secondArg5, thirdArg5, null);
				thirdArg2[roundIndex] = RT.Arith(firstArg4, RT.Call(firstArg5, secondArg3, sumArgs), RT.I(new decimal(100L)));
				thirdArg1[decimalIndex] = RT.Arith(firstArg2, RT.Call(firstArg3, secondArg2, roundArgs), RT.I(new decimal(100L)));
				List<object> allowancesAmount = RT.Call(firstArg1, secondArg1, decimalArgs);
				XFunc thirdArg0;
				if (ft.pfl != null)
				{
					thirdArg0 = ft.pfl;
				}
				else
				{
					thirdArg0 = new XFunc(ft.nps.wci);
					ft.pfl = thirdArg0;
				}
				// wci is evaluated with $allowancesAmountBT92 in scope, along with all earlier
				// bindings.
				return RT.ForEach(firstArg0, secondArg0, allowancesAmount, thirdArg0);
			}
			
			/// <summary>
			/// Allowance filter: ChargeIndicator/Indicator equals false(), so only allowances pass
			/// and charges do not. The entry's CategoryTradeTax must also have category Z, a rate
			/// equal to $rate, and a trimmed exemption code and text equal to the bound ones. Each
			/// test runs only if the previous one held.
			/// </summary>
			[SpecialName()]
			internal List<object> wcf(EvalContext c1069)
			{
				bool firstArg0;
				// The indicator is compared with the boolean from the "false" function rather than
				// with a string literal, so the comparison relies on how RT.Cmp matches a node's
				// value against a boolean.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1069), c1069, "child", "name", "ChargeIndicator", "ram", null), c1069, "child", "name", "Indicator", "udt", null), RT.Call(c1069, "false", new List<object>[] {  }))))
				{					firstArg0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1069), c1069, "child", "name", "CategoryTradeTax", "ram", null), c1069, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
				}
				else
				{
					firstArg0 = false;
				}
				bool firstArg1;
				if (RT.EBV(RT.B(firstArg0)))
				{					string firstArg4 = "=";
					bool secondArg2 = false;
					List<object> secondArg3 = RT.Axis(RT.Dot(c1069), c1069, "child", "name", "CategoryTradeTax", "ram", null);
					EvalContext thirdArg1 = c1069;
					XFunc fourthArg1;
					if (ft.pdw != null)
					{
						fourthArg1 = ft.pdw;
					}
					else
					{
						fourthArg1 = new XFunc(ft.nps.wcg);
						ft.pdw = fourthArg1;
					}
					firstArg1 = RT.EBV(RT.Cmp(firstArg4, secondArg2, RT.FilterStep(secondArg3, thirdArg1, fourthArg1, null), RT.Var(c1069, "rate")));
				}
				else
				{
					firstArg1 = false;
				}
				bool firstArg2;
				if (RT.EBV(RT.B(firstArg1)))
				{					firstArg2 = RT.EBV(RT.Cmp("=", false, RT.Call(c1069, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1069), c1069, "child", "name", "CategoryTradeTax", "ram", null), c1069, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c1069, "exempReasonCode")));
				}
				else
				{
					firstArg2 = false;
				}
				bool firstArg3;
				if (RT.EBV(RT.B(firstArg2)))
				{					firstArg3 = RT.EBV(RT.Cmp("=", false, RT.Call(c1069, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1069), c1069, "child", "name", "CategoryTradeTax", "ram", null), c1069, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c1069, "exempReasonText")));
				}
				else
				{
					firstArg3 = false;
				}
				return RT.B(firstArg3);
			}
			
			/// <summary>
			/// Rate reader for wcf's FilterStep on CategoryTradeTax, cached in ft.pdw.
			/// </summary>
			[SpecialName()]
			internal List<object> wcg(EvalContext c1070)
			{
				return RT.Call(c1070, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1070), c1070, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// Reads ActualAmount as xs:decimal for each allowance summed in wce; cached in ft.pdy.
			/// </summary>
			[SpecialName()]
			internal List<object> wch(EvalContext c1071)
			{
				return RT.Call(c1071, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1071), c1071, "child", "name", "ActualAmount", "ram", null) });
			}
		}
	}
}
