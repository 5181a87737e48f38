/*
 * Compiled rule expressions that walk a cross-industry invoice tree and answer small questions
 * about the tax categories on allowances. Most rule groups have the same three parts. A selector
 * gathers the CategoryTradeTax nodes of allowances whose ChargeIndicator/Indicator is "false" and
 * whose CategoryCode is one given letter. A rate test then checks RateApplicablePercent on such a
 * node, and a registration test checks whether the seller, its tax representative or the buyer has
 * a SpecifiedTaxRegistration ID with a given schemeID. Predicate methods are passed as XFunc
 * filters into RT.Axis and read the candidate node through RT.Dot. Every method returns a
 * sequence, and boolean results are wrapped with RT.B.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// True when a CategoryCode child of the context node equals "E". With no CategoryCode
			/// child, one side of the comparison is empty and the result is false.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlc(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
			}

			/// <summary>
			/// Registration check anchored at a fixed path from the root:
			/// CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement. A
			/// SellerTradeParty anywhere else is not seen here, unlike the descendant-or-self
			/// search in wlk.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wld(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
					ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
					ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
					ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
					ctx, "child", "name", "SellerTradeParty", "ram", null),
					ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				bool found;
				// The seller side accepts schemeID VA or FC through the wle filter. A non-empty
				// filtered ID set has a true effective boolean value, and in that case the
				// representative path is never built.
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pnd ?? (pnd = new XFunc(nps.wle)) })))
				{
					found = true;
				}
				else
				{
					// Reached only when no seller registration matched, and here only VA counts.
					// Example: a representative ID with schemeID="FC" leaves found false, although
					// the same attribute on a seller ID would have passed.
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
						ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
						ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
						ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
						ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
						ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					found = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pne ?? (pne = new XFunc(nps.wlf)) }));
				}
				// The bool is wrapped back into a sequence so that callers get the same return
				// shape as the node-returning methods.
				return RT.B(found);
			}

			/// <summary>
			/// Seller-side ID filter: the unnamespaced schemeID attribute is compared with a
			/// two-item sequence, so under general-comparison rules either VA or FC matches. An ID
			/// without schemeID gives an empty side and does not match.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wle(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
			}

			/// <summary>
			/// Representative-side filter for wld, narrower than wle: it accepts VA only.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlf(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Zero-rate test: RateApplicablePercent is compared with a numeric zero from RT.I
			/// rather than with a string, so the element's value is tested as a number. A missing
			/// rate element gives false.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlg(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}

			/// <summary>
			/// Selects the G-category tax nodes of allowances. Starting from descendant-or-self of
			/// the root finds SpecifiedTradeAllowanceCharge elements at any depth. The two filters
			/// narrow the set step by step: an allowance has to pass wli before its
			/// CategoryTradeTax children are tested with wlj.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlh(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pni ?? (pni = new XFunc(nps.wli)) });
				List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pnj ?? (pnj = new XFunc(nps.wlj)) });
				// Union with the empty sequence adds no nodes. The result is just the filtered tax
				// nodes, and it is empty when no allowance carries category G.
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wli(EvalContext ctx)
			{
				// Allowance filter: the udt Indicator under ChargeIndicator has to equal the
				// string "false". A value such as "0", or a missing indicator, does not pass, so
				// that entry drops out of the selection.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlj(EvalContext ctx)
			{
				// Category filter for wlh: CategoryCode equal to "G".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}

			/// <summary>
			/// Same fallback shape as wld, but both parties are found with descendant-or-self, so
			/// they count at any depth. Both branches accept schemeID VA only, through wll and wlm.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlk(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
					ctx, "descendant-or-self", "kind", "node", "", null),
					ctx, "child", "name", "SellerTradeParty", "ram", null),
					ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				bool found;
				// A matching seller registration short-circuits the check and skips the
				// representative search.
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pnl ?? (pnl = new XFunc(nps.wll)) })))
				{
					found = true;
				}
				else
				{
					// Fallback, reached only when no seller ID had schemeID VA.
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
						ctx, "descendant-or-self", "kind", "node", "", null),
						ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
						ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					found = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pnm ?? (pnm = new XFunc(nps.wlm)) }));
				}
				return RT.B(found);
			}

			/// <summary>
			/// VA-only filter for seller IDs in wlk.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wll(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// VA-only filter for representative IDs in wlk.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlm(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Zero-rate test for the K group; a missing rate element gives false.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wln(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}

			/// <summary>
			/// K-category selector, with the same allowance and category filtering as wlh.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlo(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pnp ?? (pnp = new XFunc(nps.wlp)) });
				List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pnq ?? (pnq = new XFunc(nps.wlq)) });
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlp(EvalContext ctx)
			{
				// Allowance filter for wlo: Indicator equal to the string "false".
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlq(EvalContext ctx)
			{
				// Category filter for wlo: CategoryCode equal to "K".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
			}

			/// <summary>
			/// Conjunction of the seller-or-representative VA test from wlk with a buyer VA test.
			/// Example: seller ID with VA but buyer ID with only FC gives false. No seller match, a
			/// representative with VA and a buyer with VA gives true.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlr(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
					ctx, "descendant-or-self", "kind", "node", "", null),
					ctx, "child", "name", "SellerTradeParty", "ram", null),
					ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				bool sellerFound;
				// Seller IDs are tested first, with VA only through wls.
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pns ?? (pns = new XFunc(nps.wls)) })))
				{
					sellerFound = true;
				}
				else
				{
					// Representative registrations are searched only when the seller check found
					// nothing.
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
						ctx, "descendant-or-self", "kind", "node", "", null),
						ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
						ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					sellerFound = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pnt ?? (pnt = new XFunc(nps.wlt)) }));
				}
				bool bothFound;
				// The buyer path is evaluated only when the first part holds. Wrapping with RT.B
				// and reading back with RT.EBV passes the bool through a sequence and back without
				// changing it.
				if (RT.EBV(RT.B(sellerFound)))
				{
					List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
						ctx, "descendant-or-self", "kind", "node", "", null),
						ctx, "child", "name", "BuyerTradeParty", "ram", null),
						ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					// Buyer IDs are found at any depth and filtered by wlu, which accepts VA only.
					bothFound = RT.EBV(RT.Axis(buyerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pnu ?? (pnu = new XFunc(nps.wlu)) }));
				}
				else
				{
					bothFound = false;
				}
				return RT.B(bothFound);
			}

			/// <summary>
			/// VA-only filter for seller IDs in wlr.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wls(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// VA-only filter for representative IDs in wlr.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlt(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// VA-only filter for buyer IDs in wlr.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlu(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Zero-rate test for the L group.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlv(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}

			/// <summary>
			/// L-category selector, with the same allowance and category filtering as wlh.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlw(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pnx ?? (pnx = new XFunc(nps.wlx)) });
				List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pny ?? (pny = new XFunc(nps.wly)) });
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlx(EvalContext ctx)
			{
				// Allowance filter for wlw: Indicator equal to the string "false".
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wly(EvalContext ctx)
			{
				// Category filter for wlw: CategoryCode equal to "L".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
			}

			/// <summary>
			/// Same absolute-path check as wld: the seller accepts VA or FC through wma, and the
			/// representative accepts VA only through wmb.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wlz(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
					ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
					ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
					ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
					ctx, "child", "name", "SellerTradeParty", "ram", null),
					ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				bool found;
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { poa ?? (poa = new XFunc(nps.wma)) })))
				{
					found = true;
				}
				else
				{
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
						ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
						ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
						ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
						ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
						ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					found = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { pob ?? (pob = new XFunc(nps.wmb)) }));
				}
				return RT.B(found);
			}

			/// <summary>
			/// Seller-side filter for wlz: schemeID is matched against VA and FC.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wma(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
			}

			/// <summary>
			/// Representative-side filter for wlz: VA only.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmb(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Strict positive-rate test using "&gt;". A rate of 0 fails here, while the zero tests
			/// above need exactly zero. A missing rate element also fails.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmc(EvalContext ctx)
			{
				return RT.Cmp(">", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}

			/// <summary>
			/// M-category selector, with the same allowance and category filtering as wlh.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmd(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { poe ?? (poe = new XFunc(nps.wme)) });
				List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pof ?? (pof = new XFunc(nps.wmf)) });
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wme(EvalContext ctx)
			{
				// Allowance filter for wmd: Indicator equal to the string "false".
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmf(EvalContext ctx)
			{
				// Category filter for wmd: CategoryCode equal to "M".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
			}

			/// <summary>
			/// Identical path and filter rules to wlz: seller VA or FC, representative VA only.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmg(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
					ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
					ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
					ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
					ctx, "child", "name", "SellerTradeParty", "ram", null),
					ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				bool found;
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { poh ?? (poh = new XFunc(nps.wmh)) })))
				{
					found = true;
				}
				else
				{
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx),
						ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
						ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
						ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
						ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
						ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					found = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { poi ?? (poi = new XFunc(nps.wmi)) }));
				}
				return RT.B(found);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmh(EvalContext ctx)
			{
				// Seller-side filter for wmg: VA or FC.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmi(EvalContext ctx)
			{
				// Representative-side filter for wmg: VA only.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmj(EvalContext ctx)
			{
				// Non-negative rate test using ">=". Example: 0 passes, 5 passes, -1 fails, and a
				// missing element fails.
				return RT.Cmp(">=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}

			/// <summary>
			/// O-category selector, with the same allowance and category filtering as wlh.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmk(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pol ?? (pol = new XFunc(nps.wml)) });
				List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pom ?? (pom = new XFunc(nps.wmm)) });
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wml(EvalContext ctx)
			{
				// Allowance filter for wmk: Indicator equal to the string "false".
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmm(EvalContext ctx)
			{
				// Category filter for wmk: CategoryCode equal to "O".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}

			/// <summary>
			/// Applies not() to the RateApplicablePercent children, so it is true only when the
			/// context node has no such child at all. A present element holding 0 still makes it
			/// false, which is the opposite of the zero-rate tests.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmn(EvalContext ctx)
			{
				return RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
			}

			/// <summary>
			/// S-category selector, with the same allowance and category filtering as wlh.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmo(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pop ?? (pop = new XFunc(nps.wmp)) });
				List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { poq ?? (poq = new XFunc(nps.wmq)) });
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmp(EvalContext ctx)
			{
				// Allowance filter for wmo: Indicator equal to the string "false".
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			internal List<object> wmq(EvalContext ctx)
			{
				// Category filter for wmo: CategoryCode equal to "S".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}
		}
	}
}
