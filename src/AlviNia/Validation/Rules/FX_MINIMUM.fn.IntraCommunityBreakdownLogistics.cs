/*
 * Evaluates an XPath-style check that the context node's BasisAmount agrees, within a rounding
 * tolerance, with the amounts of the same rate. Those are line totals, document allowances and
 * charges, and logistics service charges. Each method takes an EvalContext and returns a sequence.
 * Predicates reach RT.Axis as XFunc delegates that are created on first use, stored in fields and
 * reused, and value steps run through RT.FilterStep. Nested RT.ForEach calls each bind one
 * variable and pass control on: gfj → gfk → gfl → gfm → gfn → gfr → gfv bind the rate, the
 * exemption text and code, the basis amount and rounded sums, and gey → gfc → gff → gfi bind the
 * logistics totals and counts before gfi compares them. Filters read $rate, $exempReasonCode and
 * $exempReasonText, so they only make sense inside those bindings.
 */
using System.Collections.Generic;
using System.Xml.XPath;

using System.Xml.Schema;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_MINIMUM : CompiledRuleSet
	{
		internal sealed partial class fn
		{
			/// <summary>
			/// Strict predicate with the same tests as gfd. It holds only when AppliedTradeTax has
			/// category "K", a decimal rate equal to $rate, and a normalized ExemptionReasonCode
			/// and ExemptionReason equal to $exempReasonCode and $exempReasonText.
			/// </summary>
			internal List<object> gev(EvalContext context)
			{
				// Each && stops at the first false test, so the rate, code and text are read only
				// for nodes that already have category "K".
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fac ?? (fac = new XFunc(eud.gew)), null), RT.Var(context, "rate")));
				// RT.B followed by RT.EBV turns the previous bool back into a plain bool.
				// normalize-space trims and collapses whitespace, so " a  b " compares equal to "a
				// b".
				bool matchesCode = RT.EBV(RT.B(matchesRate))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
				bool matchesText = RT.EBV(RT.B(matchesCode))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
				return RT.B(matchesText);
			}
			
			/// <summary>
			/// Converts RateApplicablePercent to xs:decimal so the rate compares numerically with
			/// $rate; "20.0" and "20" both give 20.
			/// </summary>
			internal List<object> gew(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// Converts the context node's AppliedAmount to xs:decimal, the same step that gfb
			/// performs when logistics charge amounts are summed.
			/// </summary>
			internal List<object> gex(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
			}
			
			/// <summary>
			/// Builds the looser logistics total. It sums AppliedAmount over header
			/// SpecifiedLogisticsServiceCharge elements accepted by gez, which checks only category
			/// and rate. The sum is rounded to two decimals, bound as $logisticChargeAmountini, and
			/// evaluation continues into gfc.
			/// </summary>
			internal List<object> gey(EvalContext context)
			{
				// Starts from the document root, so the totals do not depend on which node is the
				// current context.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = fag ?? (fag = new XFunc(eud.gez));
				// The predicate array restricts the child step to charges that gez accepts.
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargeFilter });
				XFunc amountStep = fah ?? (fah = new XFunc(eud.gfb));
				// gfb is applied to each selected charge, giving one decimal per charge for sum.
				List<object> amounts = RT.FilterStep(charges, context, amountStep, null);
				// Multiplying by 100, rounding and dividing by 100 keeps two decimals: a sum of
				// 12.345 becomes 1234.5, rounds to 1235 and yields 12.35.
				List<object> scaledSum = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaledSum }), RT.I(100m));
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
				XFunc body = fao ?? (fao = new XFunc(eud.gfc));
				// A single total is bound, so gfc and everything nested in it run with
				// $logisticChargeAmountini in scope.
				return RT.ForEach(context, "logisticChargeAmountini", total, body);
			}
			
			/// <summary>
			/// Looser logistics predicate: category "K" and a rate equal to $rate, without the
			/// exemption code and text that gfd also checks.
			/// </summary>
			internal List<object> gez(EvalContext context)
			{
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, faf ?? (faf = new XFunc(eud.gfa)), null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			
			/// <summary>
			/// Rate step for gez, the same conversion as gew, cached in its own field faf.
			/// </summary>
			internal List<object> gfa(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// AppliedAmount as a decimal, one value per charge, for the sum in gey.
			/// </summary>
			internal List<object> gfb(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
			}
			
			/// <summary>
			/// Counts the logistics charges that pass the strict filter gfd, converts the count to
			/// decimal, binds it as $nblogisticCharge and continues into gff.
			/// </summary>
			internal List<object> gfc(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = faj ?? (faj = new XFunc(eud.gfd));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargeFilter });
				// With no matching charges the count is 0, so logistics charges then add nothing
				// to the first tolerance in gfi.
				List<object> count = RT.Call(context, "count", new List<object>[] { charges });
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { count });
				XFunc body = fan ?? (fan = new XFunc(eud.gff));
				return RT.ForEach(context, "nblogisticCharge", total, body);
			}
			
			/// <summary>
			/// Strict logistics predicate used for the count in gfc. It checks category "K", rate,
			/// and both exemption fields against the bound variables.
			/// </summary>
			internal List<object> gfd(EvalContext context)
			{
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fai ?? (fai = new XFunc(eud.gfe)), null), RT.Var(context, "rate")));
				bool matchesCode = RT.EBV(RT.B(matchesRate))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
				bool matchesText = RT.EBV(RT.B(matchesCode))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
				return RT.B(matchesText);
			}
			
			/// <summary>
			/// Rate step for gfd, the same conversion as gew, with its own cached delegate in fai.
			/// </summary>
			internal List<object> gfe(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// Counts the logistics charges that pass only the category and rate test in gfg, binds
			/// the count as $nblogisticChargeini, and then evaluates gfi.
			/// </summary>
			internal List<object> gff(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = fal ?? (fal = new XFunc(eud.gfg));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargeFilter });
				List<object> count = RT.Call(context, "count", new List<object>[] { charges });
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { count });
				XFunc body = fam ?? (fam = new XFunc(eud.gfi));
				// gfi is the innermost body and reads the variables bound along both ForEach
				// chains, so it has to run inside all of them.
				return RT.ForEach(context, "nblogisticChargeini", total, body);
			}
			
			/// <summary>
			/// Same category-and-rate test as gez, cached separately and used for the looser count
			/// in gff.
			/// </summary>
			internal List<object> gfg(EvalContext context)
			{
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fak ?? (fak = new XFunc(eud.gfh)), null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			
			/// <summary>
			/// Rate step for gfg, the same conversion as gew.
			/// </summary>
			internal List<object> gfh(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// Final test. It passes when the basis amount reconciles with the strictly filtered
			/// sums within 0.01 per counted item. Only when that fails does it retry with the
			/// looser "ini" sums and counts.
			/// </summary>
			internal List<object> gfi(EvalContext context)
			{
				// The difference is basisAmount − calculatedAmountBT131 + allowancesAmountBT92 −
				// chargesAmountBT99 − logisticChargeAmount; for example 95 − 100 + 10 − 3 − 2 = 0.
				List<object> difference = RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"));
				// The tolerance grows by 0.01 per line item, per allowance or charge and per
				// logistics charge. With counts 2, 1 and 0 it is 0.03, so a difference of 0.02
				// passes and 0.04 fails.
				List<object> tolerance = RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge")));
				bool withinTolerance = RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] { difference }), tolerance));
				// The second check is evaluated only after the first fails, so the result is true
				// when either set of values reconciles.
				if (!withinTolerance)
				{
					// Same formula and tolerance, built from the "ini" variables that the
					// category-and-rate-only filters produce.
					List<object> initialDifference = RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"));
					List<object> initialTolerance = RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")));
					withinTolerance = RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] { initialDifference }), initialTolerance));
				}
				return RT.B(withinTolerance);
			}
			
			/// <summary>
			/// Reads the context node's RateApplicablePercent as a decimal and binds it as $rate
			/// for everything nested under gfk.
			/// </summary>
			internal List<object> gfj(EvalContext context)
			{
				List<object> rate = RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
				XFunc body = fcm ?? (fcm = new XFunc(eud.gfk));
				return RT.ForEach(context, "rate", rate, body);
			}
			
			/// <summary>
			/// Binds $exempReasonText, the context node's ExemptionReason after whitespace
			/// normalization, and continues into gfl.
			/// </summary>
			internal List<object> gfk(EvalContext context)
			{
				List<object> reasonText = RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null) });
				XFunc body = fcl ?? (fcl = new XFunc(eud.gfl));
				return RT.ForEach(context, "exempReasonText", reasonText, body);
			}
			
			/// <summary>
			/// Binds $exempReasonCode from ExemptionReasonCode after whitespace normalization, then
			/// continues into gfm.
			/// </summary>
			internal List<object> gfl(EvalContext context)
			{
				List<object> reasonCode = RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null) });
				XFunc body = fck ?? (fck = new XFunc(eud.gfm));
				return RT.ForEach(context, "exempReasonCode", reasonCode, body);
			}
			
			/// <summary>
			/// Binds $basisAmount, the BasisAmount as a decimal, which gfi uses as the first term
			/// of both differences; continues into gfn.
			/// </summary>
			internal List<object> gfm(EvalContext context)
			{
				List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null) });
				XFunc body = fcj ?? (fcj = new XFunc(eud.gfn));
				return RT.ForEach(context, "basisAmount", basisAmount, body);
			}
			
			/// <summary>
			/// Sums LineTotalAmount over the line items whose settlement passes gfo and rounds it
			/// to two decimals as in gey. The result is bound as $calculatedAmountBT131ini and
			/// evaluation continues into gfr.
			/// </summary>
			internal List<object> gfn(EvalContext context)
			{
				List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
				XFunc settlementFilter = fbh ?? (fbh = new XFunc(eud.gfo));
				// The predicate sits on SpecifiedLineTradeSettlement, so only monetary summations
				// under settlements with category "K" at rate $rate are summed.
				List<object> summations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { settlementFilter }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				XFunc amountStep = fbi ?? (fbi = new XFunc(eud.gfq));
				List<object> amounts = RT.FilterStep(summations, context, amountStep, null);
				List<object> scaledSum = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaledSum }), RT.I(100m));
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
				XFunc body = fci ?? (fci = new XFunc(eud.gfr));
				return RT.ForEach(context, "calculatedAmountBT131ini", total, body);
			}
			
			/// <summary>
			/// Line settlement predicate: ApplicableTradeTax with category "K" and a decimal rate,
			/// taken through gfp, equal to $rate; no exemption fields are checked.
			/// </summary>
			internal List<object> gfo(EvalContext context)
			{
				bool matchesRate = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, fbg ?? (fbg = new XFunc(eud.gfp)), null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			
			internal List<object> gfp(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// LineTotalAmount as a decimal from each monetary summation, summed in gfn.
			/// </summary>
			internal List<object> gfq(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
			}
			
			/// <summary>
			/// Sums ActualAmount over the header SpecifiedTradeAllowanceCharge entries that pass
			/// gfs, rounds to two decimals, binds $allowancesAmountBT92ini and continues into gfv.
			/// </summary>
			internal List<object> gfr(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc allowanceFilter = fbk ?? (fbk = new XFunc(eud.gfs));
				List<object> allowances = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { allowanceFilter });
				XFunc amountStep = fbl ?? (fbl = new XFunc(eud.gfu));
				List<object> amounts = RT.FilterStep(allowances, context, amountStep, null);
				List<object> scaledSum = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaledSum }), RT.I(100m));
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
				XFunc body = fch ?? (fch = new XFunc(eud.gfv));
				return RT.ForEach(context, "allowancesAmountBT92ini", total, body);
			}
			
			/// <summary>
			/// Allowance predicate: ChargeIndicator/Indicator equal to false(), CategoryTradeTax
			/// category "K", and a rate equal to $rate.
			/// </summary>
			internal List<object> gfs(EvalContext context)
			{
				// Comparing with false() selects allowances; gfw compares with true() to select
				// charges.
				bool isAllowanceInCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
				bool matchesRate = RT.EBV(RT.B(isAllowanceInCategory))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fbj ?? (fbj = new XFunc(eud.gft)), null), RT.Var(context, "rate")));
				return RT.B(matchesRate);
			}
			
			internal List<object> gft(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
			}
			
			/// <summary>
			/// ActualAmount as a decimal for each allowance selected in gfr.
			/// </summary>
			internal List<object> gfu(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
			}
			
			/// <summary>
			/// Sums ActualAmount, through gfy, over the allowance-charge entries that pass gfw. The
			/// sum is rounded to two decimals, bound as $chargesAmountBT99, and control passes to
			/// gfz.
			/// </summary>
			internal List<object> gfv(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = fbn ?? (fbn = new XFunc(eud.gfw));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				XFunc amountStep = fbo ?? (fbo = new XFunc(eud.gfy));
				List<object> amounts = RT.FilterStep(charges, context, amountStep, null);
				List<object> scaledSum = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaledSum }), RT.I(100m));
				List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
				XFunc body = fcg ?? (fcg = new XFunc(eud.gfz));
				return RT.ForEach(context, "chargesAmountBT99", total, body);
			}
			
			/// <summary>
			/// Charge predicate: indicator true(), a CategoryTradeTax rate equal to $rate, and
			/// exemption code and text equal to the bound values. Each test is reached only when
			/// all earlier ones hold.
			/// </summary>
			internal List<object> gfw(EvalContext context)
			{
				// Unlike the other predicates here, this one compares the category with "S".
				bool isChargeInCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
				bool matchesRate = RT.EBV(RT.B(isChargeInCategory))
					&& RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fbm ?? (fbm = new XFunc(eud.gfx)), null), RT.Var(context, "rate")));
				bool matchesCode = RT.EBV(RT.B(matchesRate))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
				bool matchesText = RT.EBV(RT.B(matchesCode))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
				return RT.B(matchesText);
			}
		}
	}
}
