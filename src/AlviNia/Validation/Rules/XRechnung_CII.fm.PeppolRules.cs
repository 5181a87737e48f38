/*
 * Holds expression bodies for checks on a cross-industry invoice tree. Each method takes an
 * EvalContext, builds node sets or values through RT calls with XPath-style axis names (child,
 * parent, descendant-or-self, attribute), and returns the result as a List<object>. Some methods
 * select nodes anywhere below the root, some are passed as XFunc filters to narrow one step, and
 * others test or compute a value for a single node. Filter delegates are built on first use and
 * kept in fields, so later calls reuse them. Several methods read named context variables
 * (documentCurrencyCode, taxCurrencyCode, slackValue, code), which must be bound before they run.
 */
namespace AlviNia.Validation.Rules
{
	using System.Collections.Generic;

	internal partial class XRechnung_CII : CompiledRuleSet
	{
		internal sealed partial class fm
		{
			/// <summary>
			/// Checks that the tax totals in a currency other than the document currency number
			/// exactly as many as the TaxCurrencyCode children of the context node allow: one if
			/// such a child exists, zero if not.
			/// </summary>
			internal List<object> elt(EvalContext context)
			{
				// The summation node set is read once and reused as the base for the filtered
				// TaxTotalAmount step below.
				List<object> summation = RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
				// The filter delegate for elu is created only on the first call and stored in the
				// field, so every later evaluation shares one XFunc instance.
				if (ebq == null)
				{
					ebq = new XFunc(dzs.elu);
				}
				// Only TaxTotalAmount children whose currencyID passes elu are counted. Example:
				// with a TaxCurrencyCode present, one total in the document currency and one in
				// another currency, the count is 1 and matches the expected 1.
				List<object> count = RT.Call(context, "count", new List<object>[]
				{
					RT.Axis(summation, context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { ebq })
				});
				List<object> expected;
				// The branches invert the test: an absent TaxCurrencyCode leads to an expected
				// count of 0, a present one to 1.
				if (!RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "TaxCurrencyCode", "ram", null)))
				{
					expected = RT.I(decimal.Zero);
				}
				else
				{
					expected = RT.I(decimal.One);
				}
				return RT.Cmp("=", false, count, expected);
			}

			/// <summary>
			/// Filter that keeps a node whose currencyID attribute differs from the
			/// documentCurrencyCode variable; elt counts the TaxTotalAmount nodes it lets through.
			/// </summary>
			internal List<object> elu(EvalContext context)
			{
				return RT.Cmp("!=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "documentCurrencyCode"));
			}

			/// <summary>
			/// Requires the tax total in the tax currency and the tax total in the document
			/// currency to share a sign: both below zero or both zero or above. It passes without
			/// comparing anything when the invoice has no header TaxCurrencyCode or no
			/// TaxTotalAmount in the document currency.
			/// </summary>
			internal List<object> elv(EvalContext context)
			{
				bool documentTotalPresent;
				// TaxCurrencyCode is looked up by an absolute path from the root, not from the
				// context node, so the outcome depends on the header settlement, whatever node is
				// current.
				if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "TaxCurrencyCode", "ram", null)))
				{
					List<object> summation = RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
					if (ebs == null)
					{
						ebs = new XFunc(dzs.elw);
					}
					// Becomes true only when at least one TaxTotalAmount carries the document
					// currency as its currencyID, checked by the elw filter.
					documentTotalPresent = RT.EBV(RT.Axis(summation, context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { ebs }));
				}
				else
				{
					documentTotalPresent = false;
				}
				bool negativeCase;
				// The negated not() makes this branch run only when documentTotalPresent is true;
				// otherwise negativeCase is forced to true so that the whole check passes.
				if (!RT.EBV(RT.Call(context, "not", new List<object>[] { RT.B(documentTotalPresent) })))
				{
					List<object> summation = RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
					if (ebt == null)
					{
						ebt = new XFunc(dzs.elx);
					}
					bool bothNegative;
					// The tax-currency total (filter elx) is tested first; the document-currency
					// total (filter ely) is compared only if that one is below zero.
					if (RT.EBV(RT.Cmp("<", false, RT.Axis(summation, context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { ebt }), RT.I(decimal.Zero))))
					{
						List<object> documentSummation = RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
						if (ebu == null)
						{
							ebu = new XFunc(dzs.ely);
						}
						bothNegative = RT.EBV(RT.Cmp("<", false, RT.Axis(documentSummation, context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { ebu }), RT.I(decimal.Zero)));
					}
					else
					{
						bothNegative = false;
					}
					negativeCase = RT.EBV(RT.B(bothNegative));
				}
				else
				{
					negativeCase = true;
				}
				bool result;
				// Reached with negativeCase false, meaning the totals are not both negative.
				// Example: a tax-currency total of 19 and a document-currency total of -20 make
				// bothNegative false, then 19 >= 0 holds but -20 >= 0 fails, so the result is
				// false.
				if (!RT.EBV(RT.B(negativeCase)))
				{
					List<object> summation = RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
					if (ebv == null)
					{
						ebv = new XFunc(dzs.elz);
					}
					bool bothNonNegative;
					// Mirrors the negative test with >= 0, using filters elz for the tax currency
					// and ema for the document currency.
					if (RT.EBV(RT.Cmp(">=", false, RT.Axis(summation, context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { ebv }), RT.I(decimal.Zero))))
					{
						List<object> documentSummation = RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
						if (ebw == null)
						{
							ebw = new XFunc(dzs.ema);
						}
						bothNonNegative = RT.EBV(RT.Cmp(">=", false, RT.Axis(documentSummation, context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { ebw }), RT.I(decimal.Zero)));
					}
					else
					{
						bothNonNegative = false;
					}
					result = RT.EBV(RT.B(bothNonNegative));
				}
				else
				{
					result = true;
				}
				return RT.B(result);
			}

			/// <summary>
			/// Filter matching a node whose currencyID equals documentCurrencyCode; elv uses it to
			/// decide whether a document-currency total exists.
			/// </summary>
			internal List<object> elw(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "documentCurrencyCode"));
			}

			/// <summary>
			/// Filter matching a node whose currencyID equals taxCurrencyCode, used for the first
			/// of elv's negative-sign tests.
			/// </summary>
			internal List<object> elx(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "taxCurrencyCode"));
			}

			/// <summary>
			/// Same test as elw, kept as a separate method for elv's negative-sign branch.
			/// </summary>
			internal List<object> ely(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "documentCurrencyCode"));
			}

			/// <summary>
			/// Same test as elx, used for the first of elv's non-negative tests.
			/// </summary>
			internal List<object> elz(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "taxCurrencyCode"));
			}

			/// <summary>
			/// Same test as elw, used for the document-currency side of elv's non-negative test.
			/// </summary>
			internal List<object> ema(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "documentCurrencyCode"));
			}

			/// <summary>
			/// Selects every BuyerTradeParty element at any depth; the union with an empty set
			/// leaves that selection as it is.
			/// </summary>
			internal List<object> emb(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null),
					RT.Empty()
				});
			}

			/// <summary>
			/// Selects the URIID children under the URIUniversalCommunication children of the
			/// current node.
			/// </summary>
			internal List<object> emc(EvalContext context)
			{
				return RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null);
			}

			/// <summary>
			/// Selects every SellerTradeParty element at any depth, built the same way as emb.
			/// </summary>
			internal List<object> emd(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null),
					RT.Empty()
				});
			}

			/// <summary>
			/// Same path as emc, evaluated against whatever node the caller supplies.
			/// </summary>
			internal List<object> eme(EvalContext context)
			{
				return RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null);
			}

			/// <summary>
			/// Selects every SpecifiedTradeAllowanceCharge that has a CalculationPercent but no
			/// BasisAmount, using the emg filter.
			/// </summary>
			internal List<object> emf(EvalContext context)
			{
				List<object>[] parts = new List<object>[2];
				List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				if (ecc == null)
				{
					ecc = new XFunc(dzs.emg);
				}
				parts[0] = RT.Axis(nodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ecc });
				parts[1] = RT.Empty();
				return RT.Union(parts);
			}

			/// <summary>
			/// Filter that is true only when CalculationPercent exists and BasisAmount is absent;
			/// with no CalculationPercent the BasisAmount child is never looked up.
			/// </summary>
			internal List<object> emg(EvalContext context)
			{
				bool flag;
				if (RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "CalculationPercent", "ram", null)))
				{
					flag = RT.EBV(RT.Call(context, "not", new List<object>[]
					{
						RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)
					}));
				}
				else
				{
					flag = false;
				}
				return RT.B(flag);
			}

			/// <summary>
			/// Returns the result of calling false() with no arguments, independent of the node in
			/// the context.
			/// </summary>
			internal List<object> emh(EvalContext context)
			{
				return RT.Call(context, "false", new List<object>[0]);
			}

			/// <summary>
			/// Selects every SpecifiedTradeAllowanceCharge that has a BasisAmount but no
			/// CalculationPercent, the reverse of emf, using the emj filter.
			/// </summary>
			internal List<object> emi(EvalContext context)
			{
				List<object>[] parts = new List<object>[2];
				List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				if (ecf == null)
				{
					ecf = new XFunc(dzs.emj);
				}
				parts[0] = RT.Axis(nodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ecf });
				parts[1] = RT.Empty();
				return RT.Union(parts);
			}

			/// <summary>
			/// Filter that is true only when CalculationPercent is absent and BasisAmount exists.
			/// </summary>
			internal List<object> emj(EvalContext context)
			{
				bool flag;
				if (RT.EBV(RT.Call(context, "not", new List<object>[]
				{
					RT.Axis(RT.Dot(context), context, "child", "name", "CalculationPercent", "ram", null)
				})))
				{
					flag = RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null));
				}
				else
				{
					flag = false;
				}
				return RT.B(flag);
			}

			/// <summary>
			/// Same as emh: a call to false() with no arguments.
			/// </summary>
			internal List<object> emk(EvalContext context)
			{
				return RT.Call(context, "false", new List<object>[0]);
			}

			/// <summary>
			/// Selects every SpecifiedTradeAllowanceCharge at any depth, with no filter.
			/// </summary>
			internal List<object> eml(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null),
					RT.Empty()
				});
			}

			/// <summary>
			/// When both CalculationPercent and BasisAmount exist, passes ActualAmount, the amount
			/// derived from basis and percent, and slackValue to u:slack and returns its result;
			/// otherwise returns true.
			/// </summary>
			internal List<object> emm(EvalContext context)
			{
				bool hasPercentAndBasis;
				if (RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "CalculationPercent", "ram", null)))
				{
					hasPercentAndBasis = RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null));
				}
				else
				{
					hasPercentAndBasis = false;
				}
				bool flag;
				// The not() wrapped in a negation makes this branch run exactly when
				// hasPercentAndBasis is true.
				if (!RT.EBV(RT.Call(context, "not", new List<object>[] { RT.B(hasPercentAndBasis) })))
				{
					List<object>[] arguments = new List<object>[3];
					List<object> actualAmount;
					// A missing ActualAmount counts as zero, so u:slack still receives three
					// arguments.
					if (!RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)))
					{
						actualAmount = RT.I(decimal.Zero);
					}
					else
					{
						actualAmount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null);
					}
					arguments[0] = actualAmount;
					// The expected amount is BasisAmount times CalculationPercent divided by 100.
					// Example: a basis of 200 and a percent of 5 give 200 * 5 / 100 = 10.
					arguments[1] = RT.Arith("div", RT.Arith("*", RT.Call(context, "xs:decimal", new List<object>[]
					{
						RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)
					}), RT.Call(context, "xs:decimal", new List<object>[]
					{
						RT.Axis(RT.Dot(context), context, "child", "name", "CalculationPercent", "ram", null)
					})), RT.I(new decimal(100L)));
					arguments[2] = RT.Var(context, "slackValue");
					flag = RT.EBV(RT.Call(context, "u:slack", arguments));
				}
				else
				{
					flag = true;
				}
				return RT.B(flag);
			}

			/// <summary>
			/// True when the normalized text of ChargeIndicator/Indicator is "true" or "false",
			/// otherwise false. The second comparison runs only when the first does not match.
			/// </summary>
			internal List<object> emn(EvalContext context)
			{
				bool flag;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), context, "child", "kind", "text", "", null)
				}), RT.S("true"))))
				{
					flag = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), context, "child", "kind", "text", "", null)
					}), RT.S("false")));
				}
				else
				{
					flag = true;
				}
				return RT.B(flag);
			}

			/// <summary>
			/// Selects every AppliedTradeAllowanceCharge element at any depth.
			/// </summary>
			internal List<object> emo(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "AppliedTradeAllowanceCharge", "ram", null),
					RT.Empty()
				});
			}

			/// <summary>
			/// Same indicator test as emn, applied to the nodes that emo selects.
			/// </summary>
			internal List<object> emp(EvalContext context)
			{
				bool flag;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), context, "child", "kind", "text", "", null)
				}), RT.S("true"))))
				{
					flag = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), context, "child", "kind", "text", "", null)
					}), RT.S("false")));
				}
				else
				{
					flag = true;
				}
				return RT.B(flag);
			}

			/// <summary>
			/// Selects every SpecifiedTradeSettlementPaymentMeans whose TypeCode matches one of the
			/// codes listed in emr.
			/// </summary>
			internal List<object> emq(EvalContext context)
			{
				List<object>[] parts = new List<object>[2];
				List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				if (eco == null)
				{
					eco = new XFunc(dzs.emr);
				}
				parts[0] = RT.Axis(nodes, context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new XFunc[] { eco });
				parts[1] = RT.Empty();
				return RT.Union(parts);
			}

			/// <summary>
			/// Splits the literal "49 59" on whitespace into two tokens and returns true if, for
			/// any of them bound as the variable code, the ems test holds.
			/// </summary>
			internal List<object> emr(EvalContext context)
			{
				List<object> codes = RT.Call(context, "tokenize", new List<object>[]
				{
					RT.S("49 59"),
					RT.S("\\s")
				});
				if (ecn == null)
				{
					ecn = new XFunc(dzs.ems);
				}
				return RT.Some(context, "code", codes, ecn);
			}

			/// <summary>
			/// Compares the normalized TypeCode of the current node with the variable code, which
			/// emr's quantified step binds for each token.
			/// </summary>
			internal List<object> ems(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)
				}), RT.Var(context, "code"));
			}

			/// <summary>
			/// Steps up to the parent of the current node and selects
			/// SpecifiedTradePaymentTerms/DirectDebitMandateID from there.
			/// </summary>
			internal List<object> emt(EvalContext context)
			{
				return RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), context, "child", "name", "DirectDebitMandateID", "ram", null);
			}

			/// <summary>
			/// Selects the StartDateTime of each line item's billing period, but only inside a
			/// SupplyChainTradeTransaction that also has a header billing-period StartDateTime,
			/// checked by the emv filter.
			/// </summary>
			internal List<object> emu(EvalContext context)
			{
				List<object>[] parts = new List<object>[2];
				List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				if (ecr == null)
				{
					ecr = new XFunc(dzs.emv);
				}
				parts[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(nodes, context, "child", "name", "SupplyChainTradeTransaction", "rsm", new XFunc[] { ecr }), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "StartDateTime", "ram", null);
				parts[1] = RT.Empty();
				return RT.Union(parts);
			}

			/// <summary>
			/// Filter whose node set is non-empty when the transaction has
			/// ApplicableHeaderTradeSettlement/BillingSpecifiedPeriod/StartDateTime.
			/// </summary>
			internal List<object> emv(EvalContext context)
			{
				return RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "StartDateTime", "ram", null);
			}

			/// <summary>
			/// Compares a line StartDateTime's DateTimeString, using &gt;=, with the header start
			/// date. The four parent steps climb from StartDateTime through BillingSpecifiedPeriod,
			/// SpecifiedLineTradeSettlement and IncludedSupplyChainTradeLineItem to
			/// SupplyChainTradeTransaction, so they must change if emu's path changes.
			/// </summary>
			internal List<object> emw(EvalContext context)
			{
				return RT.Cmp(">=", false, RT.Axis(RT.Dot(context), context, "child", "name", "DateTimeString", "udt", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "StartDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null));
			}

			/// <summary>
			/// Selects each line item's billing-period EndDateTime, limited to transactions with a
			/// header EndDateTime (the emy filter), in the same shape as emu.
			/// </summary>
			internal List<object> emx(EvalContext context)
			{
				List<object>[] parts = new List<object>[2];
				List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				if (ecu == null)
				{
					ecu = new XFunc(dzs.emy);
				}
				parts[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(nodes, context, "child", "name", "SupplyChainTradeTransaction", "rsm", new XFunc[] { ecu }), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "EndDateTime", "ram", null);
				parts[1] = RT.Empty();
				return RT.Union(parts);
			}

			internal List<object> emy(EvalContext context)
			{
				return RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "EndDateTime", "ram", null);
			}

			/// <summary>
			/// Compares a line EndDateTime's DateTimeString, using &lt;=, with the header end date,
			/// climbing the same four parent levels as emw.
			/// </summary>
			internal List<object> emz(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Axis(RT.Dot(context), context, "child", "name", "DateTimeString", "udt", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "EndDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null));
			}

			/// <summary>
			/// Selects every IncludedSupplyChainTradeLineItem at any depth.
			/// </summary>
			internal List<object> ena(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null),
					RT.Empty()
				});
			}

			/// <summary>
			/// Returns the line's LineTotalAmount as xs:decimal, or 0 when it is absent.
			/// </summary>
			internal List<object> enb(EvalContext context)
			{
				if (!RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, "child", "name", "LineTotalAmount", "ram", null)))
				{
					return RT.I(decimal.Zero);
				}
				return RT.Call(context, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, "child", "name", "LineTotalAmount", "ram", null)
				});
			}

			/// <summary>
			/// Returns the line's BilledQuantity as xs:decimal, or 1 when it is absent.
			/// </summary>
			internal List<object> ene(EvalContext context)
			{
				if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "BilledQuantity", "ram", null)))
				{
					return RT.I(decimal.One);
				}
				return RT.Call(context, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "BilledQuantity", "ram", null)
				});
			}

			/// <summary>
			/// Returns the net price ChargeAmount as xs:decimal, or 0 when it is absent.
			/// </summary>
			internal List<object> enf(EvalContext context)
			{
				if (!RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "NetPriceProductTradePrice", "ram", null), context, "child", "name", "ChargeAmount", "ram", null)))
				{
					return RT.I(decimal.Zero);
				}
				return RT.Call(context, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "NetPriceProductTradePrice", "ram", null), context, "child", "name", "ChargeAmount", "ram", null)
				});
			}

			/// <summary>
			/// Picks a basis quantity: the net price BasisQuantity if it exists and is not zero,
			/// else the gross price BasisQuantity if it exists and is not zero, else 1. Example: a
			/// net BasisQuantity of 0 and a gross one of 10 give 10.
			/// </summary>
			internal List<object> enh(EvalContext context)
			{
				bool flag;
				if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "NetPriceProductTradePrice", "ram", null), context, "child", "name", "BasisQuantity", "ram", null)))
				{
					flag = RT.EBV(RT.Cmp("!=", false, RT.Call(context, "xs:decimal", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "NetPriceProductTradePrice", "ram", null), context, "child", "name", "BasisQuantity", "ram", null)
					}), RT.I(decimal.Zero)));
				}
				else
				{
					flag = false;
				}
				// A zero or missing net basis quantity falls through to the gross price check, so
				// a zero from either source never becomes the result.
				if (!RT.EBV(RT.B(flag)))
				{
					bool flag2;
					if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "GrossPriceProductTradePrice", "ram", null), context, "child", "name", "BasisQuantity", "ram", null)))
					{
						flag2 = RT.EBV(RT.Cmp("!=", false, RT.Call(context, "xs:decimal", new List<object>[]
						{
							RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "GrossPriceProductTradePrice", "ram", null), context, "child", "name", "BasisQuantity", "ram", null)
						}), RT.I(decimal.Zero)));
					}
					else
					{
						flag2 = false;
					}
					if (!RT.EBV(RT.B(flag2)))
					{
						return RT.I(decimal.One);
					}
					return RT.Call(context, "xs:decimal", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "GrossPriceProductTradePrice", "ram", null), context, "child", "name", "BasisQuantity", "ram", null)
					});
				}
				return RT.Call(context, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "NetPriceProductTradePrice", "ram", null), context, "child", "name", "BasisQuantity", "ram", null)
				});
			}
		}
	}
}
