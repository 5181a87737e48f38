/*
 * Evaluates a set of invoice checks, each written as a path expression over a cross-industry
 * invoice document, with one small method per expression. Some methods pick groups of nodes
 * starting from the document root: ikk, ikv, ikx, ild, ilg, ilj, ilo, ilw and imd. The rest
 * compute a result for the node held in the EvalContext, often by stepping to its parent and
 * reading sibling elements. Filter conditions live in separate methods and are passed in as XFunc
 * delegates. Each delegate is stored in a field the first time it is needed, so later calls reuse
 * it. Every method takes only the EvalContext and returns a List<object>.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.CSharp;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASICWL : CompiledRuleSet
	{

		internal sealed partial class fp
		{
			/// <summary>
			/// Collects the ChargeIndicator children of every SpecifiedTradeAllowanceCharge under
			/// any ApplicableHeaderTradeSettlement, keeping only those that ikl accepts.
			/// </summary>
			[SpecialName]
			internal List<object> ikk(EvalContext ctx)
			{
				// The descendant-or-self step from the root lets ApplicableHeaderTradeSettlement
				// sit at any depth, not only directly under the root.
				List<object> allowanceCharges = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null);
				// The filter delegate for hcn.ikl is created once and kept in heg, then applied to
				// each ChargeIndicator.
				if (heg == null) {
					heg = new XFunc(hcn.ikl);
				}
				return RT.Union(new List<object>[] { RT.Axis(allowanceCharges, ctx, "child", "name", "ChargeIndicator", "ram", new XFunc[] { heg }), RT.Empty() });
			}

			/// <summary>
			/// Filter for ikk: true when the udt:Indicator child of the current ChargeIndicator
			/// equals the string "true". A value of "false" or a missing Indicator does not match.
			/// </summary>
			[SpecialName]
			internal List<object> ikl(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			/// <summary>
			/// Steps to the parent of the current node and returns that parent's ActualAmount
			/// children, so the node must sit in the same block as the amount.
			/// </summary>
			[SpecialName]
			internal List<object> ikm(EvalContext ctx)
			{
				return RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ActualAmount", "ram", null);
			}

			/// <summary>
			/// Returns the CategoryCode of sibling CategoryTradeTax entries whose TypeCode passes
			/// iko. Other tax types under the same parent are skipped.
			/// </summary>
			[SpecialName]
			internal List<object> ikn(EvalContext ctx)
			{
				List<object> parent = RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null);
				if (hej == null) {
					hej = new XFunc(hcn.iko);
				}
				return RT.Axis(RT.Axis(parent, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hej }), ctx, "child", "name", "CategoryCode", "ram", null);
			}

			[SpecialName]
			internal List<object> iko(EvalContext ctx)
			{
				// Upper-casing first makes the match ignore case: a TypeCode of "vat" or "Vat"
				// becomes "VAT" and passes.
				return RT.Cmp("=", false, RT.Call(ctx, "upper-case", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null) }), RT.S("VAT"));
			}

			/// <summary>
			/// True when the parent of the current node has a Reason child or a ReasonCode child;
			/// either one is enough. ikr builds the same expression.
			/// </summary>
			[SpecialName]
			internal List<object> ikp(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ReasonCode", "ram", null)));
			}

			[SpecialName]
			internal List<object> ikq(EvalContext ctx)
			{
				return RT.Call(ctx, "true", new List<object>[0]);
			}

			[SpecialName]
			internal List<object> ikr(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ReasonCode", "ram", null)));
			}

			/// <summary>
			/// Checks that the ActualAmount beside the current node has at most two digits after
			/// the decimal point, by measuring the text after the first ".". For "12.345" the part
			/// after the point is "345", length 3, so it fails. "12.34" passes with length 2. "100"
			/// has no point, so substring-after yields an empty string of length 0 and passes.
			/// </summary>
			[SpecialName]
			internal List<object> iks(EvalContext ctx)
			{
				List<object> parent = RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null);
				// The ActualAmount step is filtered by ikt, whose delegate is cached in heo.
				if (heo == null) {
					heo = new XFunc(hcn.ikt);
				}
				List<object> decimals = RT.Call(ctx, "substring-after", new List<object>[] { RT.Axis(parent, ctx, "child", "name", "ActualAmount", "ram", new XFunc[] { heo }), RT.S(".") });
				return RT.Cmp("<=", false, RT.Call(ctx, "string-length", new List<object>[] { decimals }), RT.I(2M));
			}

			/// <summary>
			/// Filter for iks; it yields the constant 1 whatever the context node is.
			/// </summary>
			[SpecialName]
			internal List<object> ikt(EvalContext ctx)
			{
				return RT.I(1M);
			}

			/// <summary>
			/// Same decimal-places test as iks, but on the BasisAmount sibling and with no filter.
			/// For example, "250.5" gives "5", length 1, and passes.
			/// </summary>
			[SpecialName]
			internal List<object> iku(EvalContext ctx)
			{
				return RT.Cmp("<=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Call(ctx, "substring-after", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "BasisAmount", "ram", null), RT.S(".") }) }), RT.I(2M));
			}

			[SpecialName]
			internal List<object> ikv(EvalContext ctx)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// For a PayeeTradeParty, requires a Name. It also requires that the payee's Name, ID
			/// and SpecifiedLegalOrganization ID each differ from those of the SellerTradeParty
			/// under the same parent. All four parts must hold: a payee named "A" beside a seller
			/// named "A" fails, even when the IDs differ.
			/// </summary>
			[SpecialName]
			internal List<object> ikw(EvalContext ctx)
			{
				return RT.B(RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null))
					&& RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "Name", "ram", null)) }))
					&& RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "ID", "ram", null)) }))
					&& RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null)) })));
			}

			[SpecialName]
			internal List<object> ikx(EvalContext ctx)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// True when the Name child is not empty after normalize-space trims and collapses
			/// whitespace. A name of only spaces becomes "" and fails.
			/// </summary>
			[SpecialName]
			internal List<object> iky(EvalContext ctx)
			{
				return RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null) }), RT.S(""));
			}

			[SpecialName]
			internal List<object> ikz(EvalContext ctx)
			{
				return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PostalTradeAddress", "ram", null);
			}

			/// <summary>
			/// Requires PostalTradeAddress/CountryID to hold something other than whitespace, using
			/// the same normalize-space comparison as iky.
			/// </summary>
			[SpecialName]
			internal List<object> ila(EvalContext ctx)
			{
				return RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null) }), RT.S(""));
			}

			/// <summary>
			/// True when the current party has a SpecifiedTaxRegistration ID that passes ilc
			/// (schemeID VA) and whose value is not the empty string.
			/// </summary>
			[SpecialName]
			internal List<object> ilb(EvalContext ctx)
			{
				List<object> registrations = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				if (hey == null) {
					hey = new XFunc(hcn.ilc);
				}
				return RT.Cmp("!=", false, RT.Axis(registrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hey }), RT.S(""));
			}

			/// <summary>
			/// Filter for ilb: keeps an ID only when its schemeID attribute equals VA exactly.
			/// </summary>
			[SpecialName]
			internal List<object> ilc(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			[SpecialName]
			internal List<object> ild(EvalContext ctx)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// True when the current party can be identified by any one of four things: an ID, a
			/// GlobalID, a SpecifiedLegalOrganization ID, or a SpecifiedTaxRegistration ID with
			/// schemeID VA.
			/// </summary>
			[SpecialName]
			internal List<object> ile(EvalContext ctx)
			{
				bool hasId = RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null)) || RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "GlobalID", "ram", null));
				// hasLegalId already includes hasId, so once it is true the tax registration
				// branch below is skipped.
				bool hasLegalId = RT.EBV(RT.B(hasId)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null));
				bool identified;
				if (RT.EBV(RT.B(hasLegalId))) {
					identified = true;
				} else {
					// Reached only when none of the first three identifiers exists. The
					// registration ID must then pass ilf, the schemeID VA test.
					List<object> registrations = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					if (hfb == null) {
						hfb = new XFunc(hcn.ilf);
					}
					identified = RT.EBV(RT.Axis(registrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfb }));
				}
				return RT.B(identified);
			}

			[SpecialName]
			internal List<object> ilf(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Selects every SpecifiedTaxRegistration ID in the document whose schemeID is VA,
			/// whichever party it belongs to.
			/// </summary>
			[SpecialName]
			internal List<object> ilg(EvalContext ctx)
			{
				List<object> registrations = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				if (hfd == null) {
					hfd = new XFunc(hcn.ilh);
				}
				return RT.Union(new List<object>[] { RT.Axis(registrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfd }), RT.Empty() });
			}

			[SpecialName]
			internal List<object> ilh(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Takes the first two characters of the current value (substring counts from 1), wraps
			/// them in spaces and looks for that token in a fixed space-separated list of
			/// two-letter codes. For "DE123456789" the token is " DE ", which is in the list, so
			/// the result is true. The surrounding spaces stop partial matches: a one-character
			/// value "D" gives " D ", and an empty value gives two spaces, and neither appears in
			/// the list.
			/// </summary>
			[SpecialName]
			internal List<object> ili(EvalContext ctx)
			{
				return RT.Call(ctx, "contains", new List<object>[] { RT.S(" 1A AD AE AF AG AI AL AM AN AO AQ AR AS AT AU AW AX AZ BA BB BD BE BF BG BH BI BL BJ BM BN BO BQ BR BS BT BV BW BY BZ CA CC CD CF CG CH CI CK CL CM CN CO CR CU CV CW CX CY CZ DE DJ DK DM DO DZ EC EE EG EH EL ER ES ET FI FJ FK FM FO FR GA GB GD GE GF GG GH GI GL GM GN GP GQ GR GS GT GU GW GY HK HM HN HR HT HU ID IE IL IM IN IO IQ IR IS IT JE JM JO JP KE KG KH KI KM KN KP KR KW KY KZ LA LB LC LI LK LR LS LT LU LV LY MA MC MD ME MF MG MH MK ML MM MN MO MP MQ MR MS MT MU MV MW MX MY MZ NA NC NE NF NG NI NL NO NP NR NU NZ OM PA PE PF PG PH PK PL PM PN PR PS PT PW PY QA RE RO RS RU RW SA SB SC SD SE SG SH SI SJ SK SL SM SN SO SR ST SV SX SY SZ TC TD TF TG TH TJ TK TL TM TN TO TR TT TV TW TZ UA UG UM US UY UZ VA VC VE VG VI VN VU WF WS XI YE YT ZA ZM ZW "), RT.Call(ctx, "concat", new List<object>[] { RT.S(" "), RT.Call(ctx, "substring", new List<object>[] { RT.Dot(ctx), RT.I(1M), RT.I(2M) }), RT.S(" ") }) });
			}

			[SpecialName]
			internal List<object> ilj(EvalContext ctx)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// True when the current node has at most one RateApplicablePercent child; having none
			/// also passes.
			/// </summary>
			[SpecialName]
			internal List<object> ilk(EvalContext ctx)
			{
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) }), RT.I(1M));
			}

			/// <summary>
			/// Same limit of at most one child, applied to CategoryTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> ill(EvalContext ctx)
			{
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null) }), RT.I(1M));
			}

			/// <summary>
			/// Same limit of at most one child, applied to ActualAmount.
			/// </summary>
			[SpecialName]
			internal List<object> ilm(EvalContext ctx)
			{
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) }), RT.I(1M));
			}

			[SpecialName]
			internal List<object> iln(EvalContext ctx)
			{
				return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null);
			}

			/// <summary>
			/// Selects the CategoryTradeTax entries with CategoryCode AE that belong to
			/// SpecifiedTradeAllowanceCharge blocks whose indicator is "false".
			/// </summary>
			[SpecialName]
			internal List<object> ilo(EvalContext ctx)
			{
				// Two filters apply in order: ilp narrows the allowance/charge blocks, then ilq
				// narrows their CategoryTradeTax children.
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				if (hfl == null) {
					hfl = new XFunc(hcn.ilp);
				}
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hfl });
				if (hfm == null) {
					hfm = new XFunc(hcn.ilq);
				}
				return RT.Union(new List<object>[] { RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hfm }), RT.Empty() });
			}

			/// <summary>
			/// Filter for ilo: the block's ChargeIndicator/Indicator must equal "false", so blocks
			/// marked "true" are excluded.
			/// </summary>
			[SpecialName]
			internal List<object> ilp(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[SpecialName]
			internal List<object> ilq(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
			}

			/// <summary>
			/// True only when the seller side carries a qualifying registration and the buyer is
			/// identified too. The seller side counts if SellerTradeParty has a registration ID
			/// with schemeID VA or FC. Failing that, SellerTaxRepresentativeTradeParty may supply
			/// one with schemeID VA. The buyer then needs a VA registration ID or a
			/// SpecifiedLegalOrganization ID. Example: a seller ID marked FC plus a buyer with only
			/// a legal organization ID gives true. With no qualifying seller ID, the buyer is never
			/// examined and the result is false.
			/// </summary>
			[SpecialName]
			internal List<object> ilr(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				if (hfo == null) {
					hfo = new XFunc(hcn.ils);
				}
				bool sellerHasVatId;
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfo }))) {
					sellerHasVatId = true;
				} else {
					// The representative is consulted only when the seller has no qualifying ID,
					// and here only schemeID VA counts, not FC.
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					if (hfp == null) {
						hfp = new XFunc(hcn.ilt);
					}
					sellerHasVatId = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfp }));
				}
				bool buyerIdentified;
				if (RT.EBV(RT.B(sellerHasVatId))) {
					List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					if (hfq == null) {
						hfq = new XFunc(hcn.ilu);
					}
					bool buyerHasId = RT.EBV(RT.Axis(buyerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfq }))
						|| RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null));
					buyerIdentified = RT.EBV(RT.B(buyerHasId));
				} else {
					buyerIdentified = false;
				}
				return RT.B(buyerIdentified);
			}

			/// <summary>
			/// Filter for the seller registrations in ilr: schemeID may be VA or FC.
			/// </summary>
			[SpecialName]
			internal List<object> ils(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
			}

			/// <summary>
			/// Filter for the representative registrations in ilr: schemeID must be VA.
			/// </summary>
			[SpecialName]
			internal List<object> ilt(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// Filter for the buyer registrations in ilr: schemeID must be VA.
			/// </summary>
			[SpecialName]
			internal List<object> ilu(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			/// <summary>
			/// True when the RateApplicablePercent child compares equal to 0. imc builds the same
			/// test.
			/// </summary>
			[SpecialName]
			internal List<object> ilv(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));
			}

			/// <summary>
			/// Same two-step shape as ilo. It keeps CategoryTradeTax entries with CategoryCode E
			/// under SpecifiedTradeAllowanceCharge blocks whose indicator is "false".
			/// </summary>
			[SpecialName]
			internal List<object> ilw(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				if (hft == null) {
					hft = new XFunc(hcn.ilx);
				}
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hft });
				if (hfu == null) {
					hfu = new XFunc(hcn.ily);
				}
				return RT.Union(new List<object>[] { RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hfu }), RT.Empty() });
			}

			[SpecialName]
			internal List<object> ilx(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			[SpecialName]
			internal List<object> ily(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
			}

			/// <summary>
			/// Checks for a seller-side registration like the first half of ilr, but with one
			/// difference. It follows a fixed path from the root CrossIndustryInvoice through
			/// SupplyChainTradeTransaction and ApplicableHeaderTradeAgreement instead of searching
			/// all descendants. Parties placed anywhere else are not counted.
			/// </summary>
			[SpecialName]
			internal List<object> ilz(EvalContext ctx)
			{
				List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				if (hfw == null) {
					hfw = new XFunc(hcn.ima);
				}
				bool hasVatId;
				if (RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfw }))) {
					hasVatId = true;
				} else {
					// The fallback to the tax representative runs only when the seller has no ID
					// passing ima, and it accepts schemeID VA alone.
					List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					if (hfx == null) {
						hfx = new XFunc(hcn.imb);
					}
					hasVatId = RT.EBV(RT.Axis(representativeRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hfx }));
				}
				return RT.B(hasVatId);
			}

			/// <summary>
			/// Filter for the seller registrations in ilz: schemeID VA or FC.
			/// </summary>
			[SpecialName]
			internal List<object> ima(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
			}

			[SpecialName]
			internal List<object> imb(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}

			[SpecialName]
			internal List<object> imc(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));
			}

			/// <summary>
			/// Same two-step shape as ilo and ilw. ime narrows the SpecifiedTradeAllowanceCharge
			/// blocks, and imf narrows their CategoryTradeTax children.
			/// </summary>
			[SpecialName]
			internal List<object> imd(EvalContext ctx)
			{
				List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				if (hga == null) {
					hga = new XFunc(hcn.ime);
				}
				List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hga });
				if (hgb == null) {
					hgb = new XFunc(hcn.imf);
				}
				return RT.Union(new List<object>[] { RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hgb }), RT.Empty() });
			}
		}
	}

}
