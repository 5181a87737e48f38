/*
 * Computes, for tax category "G" at the rate held in $rate, a chain of invoice figures from a
 * CrossIndustryInvoice tree. Each step computes one value and passes it to RT.ForEach under a
 * variable name, with the next method as continuation. The chain runs basisAmount,
 * calculatedAmountBT131, calculatedAmountBT131ini, allowancesAmountBT92 and its ini form,
 * chargesAmountBT99 and its ini form, then nbLineItems. Each sum covers only elements chosen by a
 * predicate method, and the ini variants leave out the exemption-reason checks. $rate,
 * $exempReasonCode and $exempReasonText are read from ctx and never set here.
 */
namespace AlviNia.Validation.Rules
{
	using System.Collections.Generic;
	
	
	internal partial class FX_MINIMUM : CompiledRuleSet {
		
		internal sealed partial class fn {
			
			/// <summary>
			/// Starts the chain. It reads BasisAmount from the current context item, not from the
			/// document root, so the caller must have set the context node first.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyp(EvalContext ctx) {
				// The BasisAmount child is cast to xs:decimal, so any later comparison or
				// arithmetic works on decimals rather than strings.
				System.Collections.Generic.List<object> basisAmount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount" , "ram", null)});
				// Binds the value as "basisAmount" and continues with fyq. The XFunc is created on
				// the first call and kept in the field, so later evaluations reuse the same
				// delegate.
				return RT.ForEach(ctx, "basisAmount", basisAmount, ewf ?? (ewf = new XFunc(eud.fyq)));
			}
			
			/// <summary>
			/// Computes the line-level total for the category, at full detail, and binds it as
			/// calculatedAmountBT131.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyq(EvalContext ctx) {
				// Starts an absolute path from the root, so the result is the same whatever the
				// context node is: every IncludedSupplyChainTradeLineItem under the transaction.
				System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem" , "ram", null);
				// Keeps only the SpecifiedLineTradeSettlement elements that pass fyr, then steps
				// down to their monetary summations. Line items whose settlement fails fyr add
				// nothing to the sum.
				System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, ctx, "child", "name", "SpecifiedLineTradeSettlement" , "ram", new XFunc[] {eui ?? (eui = new XFunc(eud.fyr))}), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation" , "ram", null);
				// Sums the LineTotalAmount values read by fyt, then rounds to two decimals as
				// round(sum × 100) div 100. For example, 12.3456 becomes 1234.56, rounds to 1235,
				// and gives 12.35. Under XPath sum, no matching lines gives 0.
				System.Collections.Generic.List<object> amount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Arith("div" , RT.Call(ctx, "round" , new System.Collections.Generic.List<object>[] {RT.Arith("*" , RT.Call(ctx, "sum" , new System.Collections.Generic.List<object>[] {RT.FilterStep(summations, ctx, euj ?? (euj = new XFunc(eud.fyt)), null)}), RT.I(100M))}), RT.I(100M))});
				// Binds the rounded total as "calculatedAmountBT131" and continues with fyu.
				return RT.ForEach(ctx, "calculatedAmountBT131", amount, ewe ?? (ewe = new XFunc(eud.fyu)));
			}
			
			/// <summary>
			/// Predicate for line settlements in the full variant. The line's ApplicableTradeTax
			/// must match category "G", $rate, and the whitespace-normalized exemption reason code
			/// and text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyr(EvalContext ctx) {
				// The four tests are joined with C# &&, so evaluation stops at the first false
				// test. A line with another category code never has its rate or exemption fields
				// read.
				bool matches = RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax" , "ram", null), ctx, "child", "name", "CategoryCode" , "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=" , false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax" , "ram", null), ctx, euh ?? (euh = new XFunc(eud.fys)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=" , false, RT.Call(ctx, "normalize-space" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax" , "ram", null), ctx, "child", "name", "ExemptionReasonCode" , "ram", null)}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=" , false, RT.Call(ctx, "normalize-space" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax" , "ram", null), ctx, "child", "name", "ExemptionReason" , "ram", null)}), RT.Var(ctx, "exempReasonText")));
				// Wraps the C# bool back into the runtime's sequence form, the form the axis
				// predicate takes.
				return RT.B(matches);
			}
			
			/// <summary>
			/// Reads the applicable percentage of the current ApplicableTradeTax as a decimal, so
			/// fyr can compare it with $rate as a number. That way "19" and "19.00" compare equal.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fys(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent" , "ram", null)});
			}
			
			/// <summary>
			/// Maps each monetary summation to its LineTotalAmount as a decimal, giving the values
			/// that fyq sums.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyt(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount" , "ram", null)});
			}
			
			/// <summary>
			/// Same as fyq, but with the looser fyv predicate. It binds "calculatedAmountBT131ini"
			/// and continues with fyy.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyu(EvalContext ctx) {
				System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem" , "ram", null);
				// fyv tests only the category and the rate, so line items in category "G" at $rate
				// count here whatever their exemption reason says.
				System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, ctx, "child", "name", "SpecifiedLineTradeSettlement" , "ram", new XFunc[] {eul ?? (eul = new XFunc(eud.fyv))}), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation" , "ram", null);
				// Uses the same two-decimal rounding of the sum as fyq, taking the amounts from
				// fyx.
				System.Collections.Generic.List<object> amount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Arith("div" , RT.Call(ctx, "round" , new System.Collections.Generic.List<object>[] {RT.Arith("*" , RT.Call(ctx, "sum" , new System.Collections.Generic.List<object>[] {RT.FilterStep(summations, ctx, eum ?? (eum = new XFunc(eud.fyx)), null)}), RT.I(100M))}), RT.I(100M))});
				// Binds the rounded total as "calculatedAmountBT131ini" and continues with fyy.
				return RT.ForEach(ctx, "calculatedAmountBT131ini", amount, ewd ?? (ewd = new XFunc(eud.fyy)));
			}
			
			/// <summary>
			/// Reduced form of fyr that checks only category code "G" and the decimal rate against
			/// $rate. The &amp;&amp; chain skips the rate test when the category does not match.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyv(EvalContext ctx) {
				bool matches = RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax" , "ram", null), ctx, "child", "name", "CategoryCode" , "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=" , false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax" , "ram", null), ctx, euk ?? (euk = new XFunc(eud.fyw)), null), RT.Var(ctx, "rate")));
				return RT.B(matches);
			}
			
			/// <summary>
			/// Reads RateApplicablePercent as a decimal for the rate test in fyv.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyw(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent" , "ram", null)});
			}
			
			/// <summary>
			/// Reads LineTotalAmount as a decimal for the sum in fyu.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyx(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount" , "ram", null)});
			}
			
			/// <summary>
			/// Computes header-level allowances for the category and binds them as
			/// allowancesAmountBT92.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyy(EvalContext ctx) {
				System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement" , "ram", null);
				// Keeps the header SpecifiedTradeAllowanceCharge elements that pass fyz, the
				// allowances with full category and exemption checks.
				System.Collections.Generic.List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge" , "ram", new XFunc[] {euo ?? (euo = new XFunc(eud.fyz))});
				// Sums ActualAmount through fzb and rounds to two decimals with the same ×100,
				// round, ÷100 steps used for the line totals.
				System.Collections.Generic.List<object> amount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Arith("div" , RT.Call(ctx, "round" , new System.Collections.Generic.List<object>[] {RT.Arith("*" , RT.Call(ctx, "sum" , new System.Collections.Generic.List<object>[] {RT.FilterStep(allowances, ctx, eup ?? (eup = new XFunc(eud.fzb)), null)}), RT.I(100M))}), RT.I(100M))});
				// Binds "allowancesAmountBT92" and continues with fzc.
				return RT.ForEach(ctx, "allowancesAmountBT92", amount, ewc ?? (ewc = new XFunc(eud.fzc)));
			}
			
			/// <summary>
			/// Predicate for allowances. ChargeIndicator/Indicator must equal false(), and then
			/// CategoryTradeTax must match "G", $rate and the normalized exemption reason code and
			/// text. The indicator test comes first, so charges fail before any tax field is read.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fyz(EvalContext ctx) {
				bool matches = RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator" , "ram", null), ctx, "child", "name", "Indicator" , "udt", null), RT.Call(ctx, "false" , new System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "CategoryCode" , "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=" , false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, eun ?? (eun = new XFunc(eud.fza)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=" , false, RT.Call(ctx, "normalize-space" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "ExemptionReasonCode" , "ram", null)}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=" , false, RT.Call(ctx, "normalize-space" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "ExemptionReason" , "ram", null)}), RT.Var(ctx, "exempReasonText")));
				return RT.B(matches);
			}
			
			/// <summary>
			/// Reads the CategoryTradeTax rate as a decimal for fyz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fza(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent" , "ram", null)});
			}
			
			/// <summary>
			/// Reads an allowance's ActualAmount as a decimal for the sum in fyy.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzb(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount" , "ram", null)});
			}
			
			/// <summary>
			/// Allowance total without the exemption checks. It binds "allowancesAmountBT92ini" and
			/// continues with fzg.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzc(EvalContext ctx) {
				System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement" , "ram", null);
				// fzd keeps the false indicator test together with the category and rate tests.
				System.Collections.Generic.List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge" , "ram", new XFunc[] {eur ?? (eur = new XFunc(eud.fzd))});
				System.Collections.Generic.List<object> amount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Arith("div" , RT.Call(ctx, "round" , new System.Collections.Generic.List<object>[] {RT.Arith("*" , RT.Call(ctx, "sum" , new System.Collections.Generic.List<object>[] {RT.FilterStep(allowances, ctx, eus ?? (eus = new XFunc(eud.fzf)), null)}), RT.I(100M))}), RT.I(100M))});
				// Binds the rounded allowance total as "allowancesAmountBT92ini" and continues
				// with fzg.
				return RT.ForEach(ctx, "allowancesAmountBT92ini", amount, ewb ?? (ewb = new XFunc(eud.fzg)));
			}
			
			/// <summary>
			/// Predicate for allowances in category "G" at $rate, ignoring the exemption reason
			/// code and text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzd(EvalContext ctx) {
				// The indicator must equal false(), so only allowances are counted. Then the &&
				// chain checks category and rate in that order.
				bool matches = RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator" , "ram", null), ctx, "child", "name", "Indicator" , "udt", null), RT.Call(ctx, "false" , new System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "CategoryCode" , "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=" , false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, euq ?? (euq = new XFunc(eud.fze)), null), RT.Var(ctx, "rate")));
				return RT.B(matches);
			}
			
			/// <summary>
			/// Reads RateApplicablePercent as a decimal for fzd's rate test.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fze(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent" , "ram", null)});
			}
			
			/// <summary>
			/// Reads ActualAmount as a decimal for fzc's sum.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzf(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount" , "ram", null)});
			}
			
			/// <summary>
			/// Header charge total for the category. It has the same shape as fyy, but its
			/// predicate requires the indicator to be true().
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzg(EvalContext ctx) {
				System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement" , "ram", null);
				// Keeps the allowance-or-charge elements that pass fzh, which makes the charges
				// the mirror case of the allowances selected in fyy.
				System.Collections.Generic.List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge" , "ram", new XFunc[] {euu ?? (euu = new XFunc(eud.fzh))});
				System.Collections.Generic.List<object> amount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Arith("div" , RT.Call(ctx, "round" , new System.Collections.Generic.List<object>[] {RT.Arith("*" , RT.Call(ctx, "sum" , new System.Collections.Generic.List<object>[] {RT.FilterStep(charges, ctx, euv ?? (euv = new XFunc(eud.fzj)), null)}), RT.I(100M))}), RT.I(100M))});
				// Binds "chargesAmountBT99" and continues with fzk.
				return RT.ForEach(ctx, "chargesAmountBT99", amount, ewa ?? (ewa = new XFunc(eud.fzk)));
			}
			
			/// <summary>
			/// Predicate for charges. The indicator must equal true(), and then category, rate and
			/// normalized exemption reason code and text must all match, in the same order as fyz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzh(EvalContext ctx) {
				bool matches = RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator" , "ram", null), ctx, "child", "name", "Indicator" , "udt", null), RT.Call(ctx, "true" , new System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "CategoryCode" , "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=" , false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, eut ?? (eut = new XFunc(eud.fzi)), null), RT.Var(ctx, "rate")))
					&& RT.EBV(RT.Cmp("=" , false, RT.Call(ctx, "normalize-space" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "ExemptionReasonCode" , "ram", null)}), RT.Var(ctx, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=" , false, RT.Call(ctx, "normalize-space" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "ExemptionReason" , "ram", null)}), RT.Var(ctx, "exempReasonText")));
				return RT.B(matches);
			}
			
			/// <summary>
			/// Reads the charge's CategoryTradeTax rate as a decimal.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzi(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent" , "ram", null)});
			}
			
			/// <summary>
			/// Reads a charge's ActualAmount as a decimal for fzg's sum.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzj(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount" , "ram", null)});
			}
			
			/// <summary>
			/// Charge total without the exemption checks. It binds "chargesAmountBT99ini" and
			/// continues with fzo.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzk(EvalContext ctx) {
				System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement" , "ram", null);
				// fzl keeps only the indicator, category and rate tests.
				System.Collections.Generic.List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge" , "ram", new XFunc[] {eux ?? (eux = new XFunc(eud.fzl))});
				System.Collections.Generic.List<object> amount = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Arith("div" , RT.Call(ctx, "round" , new System.Collections.Generic.List<object>[] {RT.Arith("*" , RT.Call(ctx, "sum" , new System.Collections.Generic.List<object>[] {RT.FilterStep(charges, ctx, euy ?? (euy = new XFunc(eud.fzn)), null)}), RT.I(100M))}), RT.I(100M))});
				// Rounds to two decimals as the other totals do, then continues with fzo, the last
				// step in this chain.
				return RT.ForEach(ctx, "chargesAmountBT99ini", amount, evz ?? (evz = new XFunc(eud.fzo)));
			}
			
			/// <summary>
			/// Predicate for charges in category "G" at $rate, with the true() indicator test
			/// placed first.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzl(EvalContext ctx) {
				bool matches = RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator" , "ram", null), ctx, "child", "name", "Indicator" , "udt", null), RT.Call(ctx, "true" , new System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=" , false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, "child", "name", "CategoryCode" , "ram", null), RT.S("G")))
					&& RT.EBV(RT.Cmp("=" , false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax" , "ram", null), ctx, euw ?? (euw = new XFunc(eud.fzm)), null), RT.Var(ctx, "rate")));
				return RT.B(matches);
			}
			
			/// <summary>
			/// Reads RateApplicablePercent as a decimal for fzl.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzm(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent" , "ram", null)});
			}
			
			/// <summary>
			/// Reads ActualAmount as a decimal for fzk's sum.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzn(EvalContext ctx) {
				return RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount" , "ram", null)});
			}
			
			/// <summary>
			/// Counts the line items that pass fzp and binds the count as "nbLineItems".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> fzo(EvalContext ctx) {
				System.Collections.Generic.List<object> transaction = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice" , "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction" , "rsm", null);
				// The path starts from the root, so the count covers the whole transaction and not
				// only the current context item.
				System.Collections.Generic.List<object> lineItems = RT.Axis(transaction, ctx, "child", "name", "IncludedSupplyChainTradeLineItem" , "ram", new XFunc[] {eva ?? (eva = new XFunc(eud.fzp))});
				// The count is cast to xs:decimal, so it has the same numeric type as the amounts
				// bound earlier. No matching line items gives 0.
				System.Collections.Generic.List<object> nbLineItems = RT.Call(ctx, "xs:decimal" , new System.Collections.Generic.List<object>[] {RT.Call(ctx, "count" , new System.Collections.Generic.List<object>[] {lineItems})});
				// Binds "nbLineItems" and hands control to fzr, using a delegate that is created
				// on the first call and cached in its field.
				return RT.ForEach(ctx, "nbLineItems", nbLineItems, evy ?? (evy = new XFunc(eud.fzr)));
			}
		}
	}
}
