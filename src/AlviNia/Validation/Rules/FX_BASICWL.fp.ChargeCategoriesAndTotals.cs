/*
 * Builds the node paths, predicates and boolean checks that a set of invoice validation rules
 * evaluates over a CrossIndustryInvoice document, each taking the current EvalContext and
 * returning a List<object> sequence. Private static helpers spell out the recurring paths (the
 * header settlement, a party's SpecifiedTaxRegistration/ID, children of the context item) and
 * comparisons, and the instance methods combine them into per-rule tests. Predicates are passed as
 * XFunc delegates that each method creates on first use from the matching hcn method and stores in
 * a field, so later calls reuse them. The last group compares header totals: allowance and charge
 * totals against rounded sums, and the tax basis against line, allowance and charge amounts.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASICWL : CompiledRuleSet
	{
		internal sealed partial class fp
		{
			/// <summary>
			/// Starts at the document root and steps to CrossIndustryInvoice then
			/// SupplyChainTradeTransaction; the first step carries rsm as its prefix argument,
			/// while the other element steps in this file use ram or udt.
			/// </summary>
			private static List<object> InvoiceTransaction(EvalContext context)
			{
				List<object> invoice = RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null);
				return RT.Axis(invoice, context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
			}

			/// <summary>
			/// The header total checks below (ira, ird, irt) start from this
			/// ApplicableHeaderTradeSettlement node set, which is recomputed on each call rather
			/// than stored; ird builds it three times.
			/// </summary>
			private static List<object> HeaderTradeSettlement(EvalContext context)
			{
				return RT.Axis(InvoiceTransaction(context), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
			}

			/// <summary>
			/// The party argument is a child name under ApplicableHeaderTradeAgreement, such as
			/// SellerTradeParty or SellerTaxRepresentativeTradeParty, and the result is that
			/// party's SpecifiedTaxRegistration nodes; the buyer check in iqc does not use this
			/// path.
			/// </summary>
			private static List<object> PartyTaxRegistrations(EvalContext context, string party)
			{
				List<object> agreement = RT.Axis(InvoiceTransaction(context), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
				List<object> partyNodes = RT.Axis(agreement, context, "child", "name", party, "ram", null);
				return RT.Axis(partyNodes, context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
			}

			/// <summary>
			/// The filter is the only predicate on the ID step, so the caller alone decides which
			/// scheme counts.
			/// </summary>
			private static List<object> TaxRegistrationIds(List<object> registrations, EvalContext context, XFunc filter)
			{
				return RT.Axis(registrations, context, "child", "name", "ID", "ram", new XFunc[] { filter });
			}

			/// <summary>
			/// Relative to the context item, so the result depends on which node the caller is
			/// evaluating; the ram prefix is fixed.
			/// </summary>
			private static List<object> ChildOfDot(EvalContext context, string name)
			{
				return RT.Axis(RT.Dot(context), context, "child", "name", name, "ram", null);
			}

			private static List<object> Not(EvalContext context, List<object> value)
			{
				return RT.Call(context, "not", new List<object>[] { value });
			}

			private static List<object> SchemeIdEquals(EvalContext context, List<object> expected)
			{
				// Compares the schemeID attribute of the context item, an ID node when used as a
				// TaxRegistrationIds filter, with the expected value; with VatOrTaxNumber the
				// right side is the two-item sequence VA, FC rather than a single string.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), expected);
			}

			private static List<object> VatOrTaxNumber()
			{
				return RT.Seq(new List<object>[]
				{
					RT.S("VA"),
					RT.S("FC")
				});
			}

			private static List<object> RatePercentCompare(EvalContext context, string comparison)
			{
				// Compares the context item's RateApplicablePercent with zero; callers pass ">"
				// (ipq, iqn), ">=" (ipy) or "=" (iqu).
				return RT.Cmp(comparison, false, ChildOfDot(context, "RateApplicablePercent"), RT.I(decimal.Zero));
			}

			private static List<object> ChargeIndicatorEquals(EvalContext context, string indicator)
			{
				// Reads ChargeIndicator/Indicator, the only udt-prefixed step here, and compares
				// it with the literal text true or false supplied by the caller.
				List<object> chargeIndicator = ChildOfDot(context, "ChargeIndicator");
				return RT.Cmp("=", false, RT.Axis(chargeIndicator, context, "child", "name", "Indicator", "udt", null), RT.S(indicator));
			}

			private static List<object> CategoryCodeEquals(EvalContext context, string code)
			{
				return RT.Cmp("=", false, ChildOfDot(context, "CategoryCode"), RT.S(code));
			}

			private static List<object> ChargeCategoryTaxes(EvalContext context, XFunc chargeFilter, XFunc categoryFilter)
			{
				// Scans every node from the root for SpecifiedTradeAllowanceCharge children, so
				// charges at any depth count, keeps those passing chargeFilter, then keeps their
				// CategoryTradeTax children passing categoryFilter. The four callers all pass a
				// ChargeIndicatorEquals true filter and differ only in the CategoryCodeEquals
				// code.
				List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				List<object> charges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				List<object> taxes = RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { categoryFilter });
				return RT.Union(new List<object>[]
				{
					taxes,
					RT.Empty()
				});
			}

			/// <summary>
			/// True when a seller registration ID passes ipo (schemeID against VatOrTaxNumber);
			/// only when that fails is the tax representative tried, where ipp accepts VA alone, so
			/// a seller match skips the second lookup and the creation of hjh.
			/// </summary>
			internal List<object> ipn(EvalContext context)
			{
				// hjg is created from hcn.ipo on first use and kept, so repeated evaluations
				// allocate no new delegate; the other cached fields below follow the same pattern.
				if (hjg == null)
				{
					hjg = new XFunc(hcn.ipo);
				}
				bool registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTradeParty"), context, hjg));
				if (!registered)
				{
					if (hjh == null)
					{
						hjh = new XFunc(hcn.ipp);
					}
					registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTaxRepresentativeTradeParty"), context, hjh));
				}
				return RT.B(registered);
			}

			internal List<object> ipo(EvalContext context)
			{
				return SchemeIdEquals(context, VatOrTaxNumber());
			}

			internal List<object> ipp(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> ipq(EvalContext context)
			{
				return RatePercentCompare(context, ">");
			}

			internal List<object> ipr(EvalContext context)
			{
				// Both delegates are cached before the scan: hjk keeps charges whose indicator is
				// true and hjl keeps their taxes with category code M.
				if (hjk == null)
				{
					hjk = new XFunc(hcn.ipt);
				}
				if (hjl == null)
				{
					hjl = new XFunc(hcn.ipu);
				}
				return ChargeCategoryTaxes(context, hjk, hjl);
			}

			internal List<object> ipt(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "true");
			}

			internal List<object> ipu(EvalContext context)
			{
				return CategoryCodeEquals(context, "M");
			}

			/// <summary>
			/// Same seller-then-representative test as ipn, with its own delegates hjn and hjo
			/// built from ipw and ipx.
			/// </summary>
			internal List<object> ipv(EvalContext context)
			{
				if (hjn == null)
				{
					hjn = new XFunc(hcn.ipw);
				}
				bool registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTradeParty"), context, hjn));
				if (!registered)
				{
					if (hjo == null)
					{
						hjo = new XFunc(hcn.ipx);
					}
					registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTaxRepresentativeTradeParty"), context, hjo));
				}
				return RT.B(registered);
			}

			internal List<object> ipw(EvalContext context)
			{
				return SchemeIdEquals(context, VatOrTaxNumber());
			}

			internal List<object> ipx(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> ipy(EvalContext context)
			{
				// Unlike ipq and iqn, which need a rate above zero, this also accepts a rate of
				// exactly zero.
				return RatePercentCompare(context, ">=");
			}

			/// <summary>
			/// Same scan as ipr, but for category code O through iqa and iqb.
			/// </summary>
			internal List<object> ipz(EvalContext context)
			{
				if (hjr == null)
				{
					hjr = new XFunc(hcn.iqa);
				}
				if (hjs == null)
				{
					hjs = new XFunc(hcn.iqb);
				}
				return ChargeCategoryTaxes(context, hjr, hjs);
			}

			internal List<object> iqa(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "true");
			}

			internal List<object> iqb(EvalContext context)
			{
				return CategoryCodeEquals(context, "O");
			}

			/// <summary>
			/// Inverse registration test: sellerSideUnregistered starts true only if the seller has
			/// no VA registration ID and stays true only if the tax representative has none either;
			/// FC is not considered here, unlike in ipn.
			/// </summary>
			internal List<object> iqc(EvalContext context)
			{
				if (hju == null)
				{
					hju = new XFunc(hcn.iqd);
				}
				bool sellerSideUnregistered = RT.EBV(Not(context, TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTradeParty"), context, hju)));
				if (sellerSideUnregistered)
				{
					if (hjv == null)
					{
						hjv = new XFunc(hcn.iqe);
					}
					sellerSideUnregistered = RT.EBV(Not(context, TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTaxRepresentativeTradeParty"), context, hjv)));
				}
				bool noneRegistered;
				// The buyer is examined only when both seller-side checks found nothing, so a
				// seller or representative VA ID yields false without the document-wide buyer
				// scan.
				if (RT.EBV(RT.B(sellerSideUnregistered)))
				{
					List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
					// BuyerTradeParty is taken at any depth of the document, not through the
					// header agreement path used for the seller.
					List<object> buyer = RT.Axis(allNodes, context, "child", "name", "BuyerTradeParty", "ram", null);
					List<object> buyerRegistrations = RT.Axis(buyer, context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					if (hjw == null)
					{
						hjw = new XFunc(hcn.iqf);
					}
					noneRegistered = RT.EBV(Not(context, TaxRegistrationIds(buyerRegistrations, context, hjw)));
				}
				else
				{
					noneRegistered = false;
				}
				return RT.B(noneRegistered);
			}

			internal List<object> iqd(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> iqe(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> iqf(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> iqg(EvalContext context)
			{
				// Tests for the absence of a RateApplicablePercent child on the context node,
				// rather than comparing a rate with zero.
				return Not(context, ChildOfDot(context, "RateApplicablePercent"));
			}

			/// <summary>
			/// Category code S variant of the charge tax scan, through iqi and iqj.
			/// </summary>
			internal List<object> iqh(EvalContext context)
			{
				if (hjz == null)
				{
					hjz = new XFunc(hcn.iqi);
				}
				if (hka == null)
				{
					hka = new XFunc(hcn.iqj);
				}
				return ChargeCategoryTaxes(context, hjz, hka);
			}

			internal List<object> iqi(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "true");
			}

			internal List<object> iqj(EvalContext context)
			{
				return CategoryCodeEquals(context, "S");
			}

			/// <summary>
			/// Repeats ipn's seller-then-representative test with delegates hkc and hkd.
			/// </summary>
			internal List<object> iqk(EvalContext context)
			{
				if (hkc == null)
				{
					hkc = new XFunc(hcn.iql);
				}
				bool registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTradeParty"), context, hkc));
				if (!registered)
				{
					if (hkd == null)
					{
						hkd = new XFunc(hcn.iqm);
					}
					registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTaxRepresentativeTradeParty"), context, hkd));
				}
				return RT.B(registered);
			}

			internal List<object> iql(EvalContext context)
			{
				return SchemeIdEquals(context, VatOrTaxNumber());
			}

			internal List<object> iqm(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> iqn(EvalContext context)
			{
				return RatePercentCompare(context, ">");
			}

			/// <summary>
			/// Category code Z variant of the charge tax scan, through iqp and iqq.
			/// </summary>
			internal List<object> iqo(EvalContext context)
			{
				if (hkg == null)
				{
					hkg = new XFunc(hcn.iqp);
				}
				if (hkh == null)
				{
					hkh = new XFunc(hcn.iqq);
				}
				return ChargeCategoryTaxes(context, hkg, hkh);
			}

			internal List<object> iqp(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "true");
			}

			internal List<object> iqq(EvalContext context)
			{
				return CategoryCodeEquals(context, "Z");
			}

			/// <summary>
			/// Repeats the same registration test once more with delegates hkj and hkk.
			/// </summary>
			internal List<object> iqr(EvalContext context)
			{
				if (hkj == null)
				{
					hkj = new XFunc(hcn.iqs);
				}
				bool registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTradeParty"), context, hkj));
				if (!registered)
				{
					if (hkk == null)
					{
						hkk = new XFunc(hcn.iqt);
					}
					registered = RT.EBV(TaxRegistrationIds(PartyTaxRegistrations(context, "SellerTaxRepresentativeTradeParty"), context, hkk));
				}
				return RT.B(registered);
			}

			internal List<object> iqs(EvalContext context)
			{
				return SchemeIdEquals(context, VatOrTaxNumber());
			}

			internal List<object> iqt(EvalContext context)
			{
				return SchemeIdEquals(context, RT.S("VA"));
			}

			internal List<object> iqu(EvalContext context)
			{
				// Requires a rate equal to zero.
				return RatePercentCompare(context, "=");
			}

			internal List<object> iqv(EvalContext context)
			{
				// Collects SpecifiedTradeSettlementHeaderMonetarySummation nodes at any depth; iqw
				// to iqz then read single amounts from whichever of these is the context node.
				List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				return RT.Union(new List<object>[]
				{
					RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> iqw(EvalContext context)
			{
				return ChildOfDot(context, "LineTotalAmount");
			}

			internal List<object> iqx(EvalContext context)
			{
				return ChildOfDot(context, "TaxBasisTotalAmount");
			}

			internal List<object> iqy(EvalContext context)
			{
				return ChildOfDot(context, "GrandTotalAmount");
			}

			internal List<object> iqz(EvalContext context)
			{
				return ChildOfDot(context, "DuePayableAmount");
			}

			/// <summary>
			/// Checks AllowanceTotalAmount against the header allowances (ChargeIndicator false).
			/// The result is true outright when there are no such allowances and no
			/// AllowanceTotalAmount; otherwise the stated total is compared with the rounded sum of
			/// their ActualAmount values.
			/// </summary>
			internal List<object> ira(EvalContext context)
			{
				if (hks == null)
				{
					hks = new XFunc(hcn.irb);
				}
				List<object> allowances = RT.Axis(HeaderTradeSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hks });
				bool nothingToCheck;
				// A total with no allowances, or allowances with no total, both go on to the
				// comparison.
				if (RT.EBV(Not(context, allowances)))
				{
					nothingToCheck = RT.EBV(Not(context, ChildOfDot(context, "AllowanceTotalAmount")));
				}
				else
				{
					nothingToCheck = false;
				}
				bool valid;
				if (!RT.EBV(RT.B(nothingToCheck)))
				{
					List<object> allowanceTotal = ChildOfDot(context, "AllowanceTotalAmount");
					if (hkt == null)
					{
						hkt = new XFunc(hcn.irc);
					}
					// hkt applies the same ChargeIndicator false test as hks; the node set is
					// fetched again rather than reusing allowances.
					List<object> charges = RT.Axis(HeaderTradeSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hkt });
					List<object> amounts = RT.Axis(charges, context, "child", "name", "ActualAmount", "ram", null);
					List<object> sum = RT.Call(context, "sum", new List<object>[] { amounts });
					// Multiplying by 10 twice, rounding and dividing by 100 rounds to two
					// decimals: a sum of 12.346 becomes 1234.6, rounds to 1235 and gives 12.35,
					// which must equal the stated total.
					List<object> scaled = RT.Arith("*", RT.Arith("*", sum, RT.I(new decimal(10L))), RT.I(new decimal(10L)));
					List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(new decimal(100L)));
					valid = RT.EBV(RT.Cmp("=", false, allowanceTotal, rounded));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> irb(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "false");
			}

			internal List<object> irc(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "false");
			}

			internal List<object> ird(EvalContext context)
			{
				if (hkv == null)
				{
					hkv = new XFunc(hcn.ire);
				}
				// The same test as ira for charges: the stated ChargeTotalAmount must equal the
				// rounded sum of the header charges plus the rounded sum of the logistics charges.
				List<object> charges = RT.Axis(HeaderTradeSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hkv });
				bool nothingToCheck;
				if (RT.EBV(Not(context, charges)))
				{
					nothingToCheck = RT.EBV(Not(context, ChildOfDot(context, "ChargeTotalAmount")));
				}
				else
				{
					nothingToCheck = false;
				}
				bool valid;
				if (!RT.EBV(RT.B(nothingToCheck)))
				{
					List<object> chargeTotal = ChildOfDot(context, "ChargeTotalAmount");
					if (hkw == null)
					{
						hkw = new XFunc(hcn.irf);
					}
					List<object> amounts = RT.Axis(RT.Axis(HeaderTradeSettlement(context), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hkw }), context, "child", "name", "ActualAmount", "ram", null);
					// Logistics charges are not filtered by ChargeIndicator and contribute their
					// AppliedAmount rather than ActualAmount.
					List<object> logistics = RT.Axis(RT.Axis(HeaderTradeSettlement(context), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null), context, "child", "name", "AppliedAmount", "ram", null);
					// Each part is rounded before adding and the total is rounded again: 10.004
					// and 5.003 give 10.00 and 5.00, so a stated 15.00 passes although rounding
					// the raw sum 15.007 would give 15.01.
					List<object> sum = RT.Arith("+", RoundedSum(context, amounts), RoundedSum(context, logistics));
					List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", sum, RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L)));
					valid = RT.EBV(RT.Cmp("=", false, chargeTotal, rounded));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> ire(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "true");
			}

			internal List<object> irf(EvalContext context)
			{
				return ChargeIndicatorEquals(context, "true");
			}

			/// <summary>
			/// Two-decimal rounding of a sum, used by ird for both parts; the same
			/// sum-scale-round-divide pattern is written inline in ira and TaxBasisMatches.
			/// </summary>
			private static List<object> RoundedSum(EvalContext context, List<object> amounts)
			{
				List<object> sum = RT.Call(context, "sum", new List<object>[] { amounts });
				return RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", sum, RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L)));
			}

			/// <summary>
			/// BR-CO-13: TaxBasisTotalAmount must equal LineTotalAmount minus AllowanceTotalAmount
			/// plus ChargeTotalAmount, only the amounts that are present taking part. Four cases
			/// are tried in order: all three amounts, no charge total, no allowance total, neither.
			/// Each amount is read through a positional predicate [1] (irh to irs).
			/// </summary>
			internal List<object> irg(EvalContext context)
			{
				// Both absence tests are built once here and consulted by the second to fourth
				// cases.
				List<object> noCharge = Not(context, ChildOfDot(context, "ChargeTotalAmount"));
				List<object> noAllowance = Not(context, ChildOfDot(context, "AllowanceTotalAmount"));
				if (TaxBasisMatches(context, hky ?? (hky = new XFunc(hcn.irh)), RT.Arith("+", RT.Arith("-", FirstAmount(context, "LineTotalAmount", hkz ?? (hkz = new XFunc(hcn.iri))), FirstAmount(context, "AllowanceTotalAmount", hla ?? (hla = new XFunc(hcn.irj)))), FirstAmount(context, "ChargeTotalAmount", hlb ?? (hlb = new XFunc(hcn.irk))))))
				{
					return RT.B(true);
				}
				// Example: TaxBasisTotalAmount 90, LineTotalAmount 100, AllowanceTotalAmount 10
				// and no ChargeTotalAmount give 100 - 10 = 90 here, and noCharge holds, so the
				// rule passes. If a charge total is present, a match here still fails on noCharge
				// and falls through.
				if (TaxBasisMatches(context, hlc ?? (hlc = new XFunc(hcn.irl)), RT.Arith("-", FirstAmount(context, "LineTotalAmount", hld ?? (hld = new XFunc(hcn.irm))), FirstAmount(context, "AllowanceTotalAmount", hle ?? (hle = new XFunc(hcn.irn))))) && RT.EBV(noCharge))
				{
					return RT.B(true);
				}
				if (TaxBasisMatches(context, hlf ?? (hlf = new XFunc(hcn.iro)), RT.Arith("+", FirstAmount(context, "LineTotalAmount", hlg ?? (hlg = new XFunc(hcn.irp))), FirstAmount(context, "ChargeTotalAmount", hlh ?? (hlh = new XFunc(hcn.irq))))) && RT.EBV(noAllowance))
				{
					return RT.B(true);
				}
				// Last case: the tax basis must equal the line total itself, and neither an
				// allowance nor a charge total may exist.
				return RT.B(TaxBasisMatches(context, hli ?? (hli = new XFunc(hcn.irr)), FirstAmount(context, "LineTotalAmount", hlj ?? (hlj = new XFunc(hcn.irs)))) && RT.EBV(noCharge) && RT.EBV(noAllowance));
			}

			private static List<object> FirstAmount(EvalContext context, string name, XFunc first)
			{
				// Reads the named amount under the context item with the given positional
				// predicate and passes it through the xs:decimal call before it enters the
				// arithmetic in irg.
				return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", name, "ram", new XFunc[] { first }) });
			}

			/// <summary>
			/// The tax basis is compared unrounded with the computed value rounded to two decimals;
			/// a missing amount makes the computed value empty and the case false.
			/// </summary>
			private static bool TaxBasisMatches(EvalContext context, XFunc first, List<object> computed)
			{
				List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", computed, RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L)));
				return RT.EBV(RT.Cmp("=", false, FirstAmount(context, "TaxBasisTotalAmount", first), rounded));
			}

			/// <summary>
			/// Each of irh to irs returns the number 1 and backs a different cached field in irg,
			/// so every FirstAmount and TaxBasisMatches call there has its own delegate, although
			/// they all behave the same.
			/// </summary>
			internal List<object> irh(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> iri(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irj(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irk(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irl(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irm(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irn(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> iro(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irp(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irq(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irr(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			internal List<object> irs(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			/// <summary>
			/// BR-CO-15 holds for every invoice currency code; iru reads it as $Currency.
			/// </summary>
			internal List<object> irt(EvalContext context)
			{
				// Every InvoiceCurrencyCode under the header settlement is handed to Every; with
				// no currency code at all it receives an empty sequence.
				List<object> currencies = RT.Axis(HeaderTradeSettlement(context), context, "child", "name", "InvoiceCurrencyCode", "ram", null);
				return RT.Every(context, "Currency", currencies, hlk ?? (hlk = new XFunc(hcn.iru)));
			}
		}
	}
}
