/*
 * Evaluates two chains of variable bindings over an invoice tree rooted at CrossIndustryInvoice.
 * In each chain a method computes one value and hands it to the next method through RT.ForEach
 * under a variable name, which later methods read back through RT.Var. The chain starting at gkm
 * binds the current node's normalized exemption reason text and code and its BasisAmount. It then
 * totals, to cents, the line totals, allowances and charges in tax category "O" whose exemption
 * values match, counts line items and continues into eud.gla. The chain starting at gjz sums and
 * counts category "O" charges, allowance/charges, line items and logistics charges without the
 * exemption match, and ends in gkl's tolerance check.
 */
namespace AlviNia.Validation.Rules
{
	internal partial class FX_MINIMUM : CompiledRuleSet
	{
		internal sealed partial class fn
		{
			/// <summary>
			/// gjz starts the tolerance chain. From the document root it walks
			/// CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeSettlement and
			/// keeps the SpecifiedTradeAllowanceCharge entries that gka accepts. It reads each
			/// one's ActualAmount through gkb and binds the total, rounded to cents, as
			/// chargesAmountBT99ini before gkc runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gjz(EvalContext context)
			{
				global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// The predicate delegate is built only on the first call and is reused from the
				// field on every later evaluation; each delegate field in this class follows the
				// same pattern.
				if (ffp == null)
				{
					ffp = new XFunc(eud.gka);
				}
				global::System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ffp });
				if (ffq == null)
				{
					ffq = new XFunc(eud.gkb);
				}
				// Each kept charge is mapped to its ActualAmount as a decimal by gkb, giving the
				// sequence that is summed next.
				global::System.Collections.Generic.List<object> amounts = RT.FilterStep(charges, context, ffq, null);
				// Rounding to cents works by scaling, rounding and unscaling. For example, amounts
				// 10.004 and 2.3 sum to 12.304, scale to 1230.4, round to 1230 and end as 12.30.
				global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { amounts }), RT.I(100m));
				global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaled }), RT.I(100m));
				// The rounded total is cast to xs:decimal and becomes the single value bound to
				// chargesAmountBT99ini.
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { rounded });
				if (fga == null)
				{
					fga = new XFunc(eud.gkc);
				}
				// gkc is evaluated with chargesAmountBT99ini in scope, and every later step of
				// this chain can read it.
				return RT.ForEach(context, "chargesAmountBT99ini", value, fga);
			}

			/// <summary>
			/// gka keeps an allowance/charge only when ChargeIndicator/Indicator equals true() and
			/// CategoryTradeTax/CategoryCode equals "O". C# &amp;&amp; short-circuits, so the
			/// category test is skipped once the indicator test fails.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gka(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new global::System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"))));
			}

			/// <summary>
			/// gkb casts the current allowance/charge's ActualAmount child to xs:decimal, so the
			/// sum in gjz adds numbers rather than text.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkb(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// gkc counts line items accepted by gkd and binds the count, cast to decimal, as
			/// nbLineItemsini before gke runs. For example, 3 such lines add 0.03 to the tolerance
			/// computed in gkl.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkc(EvalContext context)
			{
				global::System.Collections.Generic.List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				if (ffr == null)
				{
					ffr = new XFunc(eud.gkd);
				}
				global::System.Collections.Generic.List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ffr });
				global::System.Collections.Generic.List<object> count = RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] { lineItems });
				// Cast to decimal, the count joins the other two counts in gkl's tolerance sum.
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { count });
				if (ffz == null)
				{
					ffz = new XFunc(eud.gke);
				}
				return RT.ForEach(context, "nbLineItemsini", value, ffz);
			}

			/// <summary>
			/// gkd tests whether a line's
			/// SpecifiedLineTradeSettlement/ApplicableTradeTax/CategoryCode equals "O". Unlike gkq
			/// it does not compare exemption values, so the set it accepts contains every line
			/// settlement gkq would accept and can be larger.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkd(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}

			/// <summary>
			/// gke counts every header SpecifiedTradeAllowanceCharge in category "O", allowances
			/// and charges alike, because gkf ignores ChargeIndicator. It binds that count as
			/// nbAllowancesOrChargesini before gkg runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gke(EvalContext context)
			{
				global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				if (ffs == null)
				{
					ffs = new XFunc(eud.gkf);
				}
				global::System.Collections.Generic.List<object> allowancesOrCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ffs });
				global::System.Collections.Generic.List<object> count = RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] { allowancesOrCharges });
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { count });
				if (ffy == null)
				{
					ffy = new XFunc(eud.gkg);
				}
				return RT.ForEach(context, "nbAllowancesOrChargesini", value, ffy);
			}

			/// <summary>
			/// gkf tests an allowance/charge on CategoryTradeTax/CategoryCode alone.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkf(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}

			/// <summary>
			/// gkg totals, to cents, the AppliedAmount of header SpecifiedLogisticsServiceCharge
			/// entries whose AppliedTradeTax category is "O". It binds that total as
			/// logisticChargeAmountini before gkj runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkg(EvalContext context)
			{
				global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				if (fft == null)
				{
					fft = new XFunc(eud.gkh);
				}
				global::System.Collections.Generic.List<object> logisticCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { fft });
				if (ffu == null)
				{
					ffu = new XFunc(eud.gki);
				}
				// gki extracts each kept charge's AppliedAmount. The same multiply by 100, round
				// and divide by 100 as in gjz then brings the total to cents.
				global::System.Collections.Generic.List<object> amounts = RT.FilterStep(logisticCharges, context, ffu, null);
				global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { amounts }), RT.I(100m));
				global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaled }), RT.I(100m));
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { rounded });
				if (ffx == null)
				{
					ffx = new XFunc(eud.gkj);
				}
				return RT.ForEach(context, "logisticChargeAmountini", value, ffx);
			}

			/// <summary>
			/// gkh tests whether a logistics charge's AppliedTradeTax/CategoryCode equals "O".
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkh(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}

			/// <summary>
			/// gki casts the AppliedAmount child of the current logistics charge to xs:decimal for
			/// the sum in gkg.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gki(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)
				});
			}

			/// <summary>
			/// gkj counts the logistics charges that gkk accepts and binds the decimal count as
			/// nblogisticChargeini. gkl is then evaluated with all five values bound by this chain
			/// in scope.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkj(EvalContext context)
			{
				global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				if (ffv == null)
				{
					ffv = new XFunc(eud.gkk);
				}
				global::System.Collections.Generic.List<object> logisticCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ffv });
				global::System.Collections.Generic.List<object> count = RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] { logisticCharges });
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { count });
				if (ffw == null)
				{
					ffw = new XFunc(eud.gkl);
				}
				return RT.ForEach(context, "nblogisticChargeini", value, ffw);
			}

			/// <summary>
			/// gkk repeats gkh's test. If one is changed without the other, the count in gkj and
			/// the sum in gkg would cover different sets of logistics charges.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkk(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}

			/// <summary>
			/// gkl is the final test of the chain. The absolute value of basisAmount −
			/// calculatedAmountBT131ini + allowancesAmountBT92ini − chargesAmountBT99ini −
			/// logisticChargeAmountini must not exceed 0.01 times the number of counted lines,
			/// allowance/charges and logistics charges. basisAmount, calculatedAmountBT131ini and
			/// allowancesAmountBT92ini are read from the context; the gjz chain does not bind them.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkl(EvalContext context)
			{
				global::System.Collections.Generic.List<object> difference = RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"));
				// With 2 lines, 1 allowance/charge and 0 logistics charges the tolerance is 0.01 ×
				// 3 = 0.03, so the example above passes exactly at the limit because the
				// comparison is <=. With nothing counted the tolerance is 0, and only an exact
				// match passes.
				global::System.Collections.Generic.List<object> tolerance = RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")));
				return RT.Cmp("<=", true, RT.Call(context, "abs", new global::System.Collections.Generic.List<object>[] { difference }), tolerance);
			}

			/// <summary>
			/// gkm starts the exemption chain. It takes the current node's ExemptionReason through
			/// normalize-space, which trims and collapses whitespace so "  a   b " becomes "a b",
			/// and binds it as exempReasonText before gkn runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkm(EvalContext context)
			{
				global::System.Collections.Generic.List<object> value = RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)
				});
				if (fhc == null)
				{
					fhc = new XFunc(eud.gkn);
				}
				return RT.ForEach(context, "exempReasonText", value, fhc);
			}

			/// <summary>
			/// gkn binds the current node's ExemptionReasonCode, with whitespace normalized the
			/// same way, as exempReasonCode before gko runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkn(EvalContext context)
			{
				global::System.Collections.Generic.List<object> value = RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)
				});
				if (fhb == null)
				{
					fhb = new XFunc(eud.gko);
				}
				return RT.ForEach(context, "exempReasonCode", value, fhb);
			}

			/// <summary>
			/// gko binds the current node's BasisAmount as the decimal basisAmount, a name gkl also
			/// reads, and then hands over to gkp.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gko(EvalContext context)
			{
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)
				});
				if (fha == null)
				{
					fha = new XFunc(eud.gkp);
				}
				return RT.ForEach(context, "basisAmount", value, fha);
			}

			/// <summary>
			/// gkp sums LineTotalAmount over the line items whose settlement passes gkq. It rounds
			/// the sum to cents and binds it as calculatedAmountBT131 before gks runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkp(EvalContext context)
			{
				global::System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
				if (fgi == null)
				{
					fgi = new XFunc(eud.gkq);
				}
				// The predicate sits on the SpecifiedLineTradeSettlement step, so only matching
				// settlements survive. The path then descends to each one's
				// SpecifiedTradeSettlementLineMonetarySummation.
				global::System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { fgi }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				if (fgj == null)
				{
					fgj = new XFunc(eud.gkr);
				}
				global::System.Collections.Generic.List<object> amounts = RT.FilterStep(summations, context, fgj, null);
				global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { amounts }), RT.I(100m));
				global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaled }), RT.I(100m));
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { rounded });
				if (fgz == null)
				{
					fgz = new XFunc(eud.gks);
				}
				return RT.ForEach(context, "calculatedAmountBT131", value, fgz);
			}

			/// <summary>
			/// gkq accepts a line settlement only if its ApplicableTradeTax category is "O" and its
			/// normalized ExemptionReasonCode and ExemptionReason equal exempReasonCode and
			/// exempReasonText. Those two variables are bound earlier in this chain by gkn and gkm,
			/// and a mismatch in either drops the line from the sum.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkq(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
						RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
						RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(context, "exempReasonText"))));
			}

			/// <summary>
			/// gkr casts the LineTotalAmount child of the current monetary summation to xs:decimal
			/// for the sum in gkp.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkr(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)
				});
			}

			/// <summary>
			/// gks totals, to cents, the ActualAmount of header allowances that gkt accepts. It
			/// binds the total as allowancesAmountBT92 and then runs gkv.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gks(EvalContext context)
			{
				global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				if (fgk == null)
				{
					fgk = new XFunc(eud.gkt);
				}
				global::System.Collections.Generic.List<object> allowances = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fgk });
				if (fgl == null)
				{
					fgl = new XFunc(eud.gku);
				}
				global::System.Collections.Generic.List<object> amounts = RT.FilterStep(allowances, context, fgl, null);
				global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { amounts }), RT.I(100m));
				global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaled }), RT.I(100m));
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { rounded });
				if (fgy == null)
				{
					fgy = new XFunc(eud.gkv);
				}
				return RT.ForEach(context, "allowancesAmountBT92", value, fgy);
			}

			/// <summary>
			/// gkt has the same shape as gkw but compares ChargeIndicator/Indicator with false(),
			/// so it selects allowances rather than charges. Its four tests run left to right and
			/// stop at the first that fails.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkt(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new global::System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
						RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
						RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(context, "exempReasonText"))));
			}

			/// <summary>
			/// gku casts the current allowance's ActualAmount to xs:decimal for the sum in gks.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gku(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// gkv totals, to cents, the ActualAmount of header charges that gkw accepts and binds
			/// the total as chargesAmountBT99. Unlike the total built in gjz, it also requires
			/// matching exemption code and text.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkv(EvalContext context)
			{
				global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				if (fgm == null)
				{
					fgm = new XFunc(eud.gkw);
				}
				global::System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fgm });
				if (fgn == null)
				{
					fgn = new XFunc(eud.gkx);
				}
				global::System.Collections.Generic.List<object> amounts = RT.FilterStep(charges, context, fgn, null);
				global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { amounts }), RT.I(100m));
				global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaled }), RT.I(100m));
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { rounded });
				if (fgx == null)
				{
					fgx = new XFunc(eud.gky);
				}
				return RT.ForEach(context, "chargesAmountBT99", value, fgx);
			}

			/// <summary>
			/// gkw accepts a charge when its indicator equals true(), its category is "O", and both
			/// of its normalized exemption values equal the bound exempReasonCode and
			/// exempReasonText.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkw(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new global::System.Collections.Generic.List<object>[0])))
					&& RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
						RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
					}), RT.Var(context, "exempReasonCode")))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[]{
						RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
					}), RT.Var(context, "exempReasonText"))));
			}

			/// <summary>
			/// gkx casts the current charge's ActualAmount to xs:decimal for the sum in gkv.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gkx(EvalContext context)
			{
				return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[]{
					RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
				});
			}

			/// <summary>
			/// gky counts the line items accepted by the predicate built from eud.gkz and binds the
			/// decimal count as nbLineItems. The chain then continues into eud.gla with every value
			/// bound since gkm in scope.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal global::System.Collections.Generic.List<object> gky(EvalContext context)
			{
				global::System.Collections.Generic.List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				if (fgo == null)
				{
					fgo = new XFunc(eud.gkz);
				}
				global::System.Collections.Generic.List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { fgo });
				global::System.Collections.Generic.List<object> count = RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] { lineItems });
				global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] { count });
				if (fgw == null)
				{
					fgw = new XFunc(eud.gla);
				}
				return RT.ForEach(context, "nbLineItems", value, fgw);
			}
		}
	}
}
