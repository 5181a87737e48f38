/*
 * Expression bodies that check invoice line items and trading parties in a cross-industry invoice
 * XML tree. Each takes an EvalContext and returns its result as a List<object>. Some methods
 * select nodes from anywhere under the root, such as line items, payee, seller and seller tax
 * representative; others test the current node. Several are passed as XFunc delegates, acting as
 * filters or loop bodies for the method that builds the outer expression. Variables flow between
 * methods by name through the context: item is read by whx and why, child is bound in whx for whz,
 * p is bound in wih for wii, and lineID, numberChildWG and numberChildWGAndBT131 are bound in turn
 * by the wit chain and compared in wiy.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules;

internal partial class FX_EXTENDED : CompiledRuleSet
{
	internal sealed partial class ft
	{
		/// <summary>
		/// Holds for a GROUP line whose LineTotalAmount is not the empty string after
		/// normalize-space. Both conditions must hold, so a DETAIL line, or a GROUP line with a
		/// blank amount, yields false.
		/// </summary>
		internal List<object> whw(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP"))) && RT.EBV(RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null)), RT.S(""))));
		}

		/// <summary>
		/// Tests that the LineTotalAmount of the line in variable item equals the sum of its child
		/// lines' amounts rounded to two decimals. why is the filter that picks the children, and
		/// whz is the per-child body, with ForEach binding each child to variable child. Example:
		/// children of 10.004 and 5.10 sum to 15.104; times 100 gives 1510.4, round gives 1510, and
		/// div 100 gives 15.10. An item amount of 15.10 passes and 15.11 fails.
		/// </summary>
		internal List<object> whx(EvalContext ctx)
		{
			return RT.Cmp("=", false, RT.Call(ctx, "number", RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Var(ctx, "item"), ctx, null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null))), RT.Arith("div", RT.Call(ctx, "round", RT.Arith("*", RT.Call(ctx, "sum", RT.ForEach(ctx, "child", RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc(why)), new XFunc(whz))), RT.I(100m))), RT.I(100m)));
		}

		/// <summary>
		/// Filter used by whx. The current line counts as a child when its normalized ParentLineID
		/// equals the normalized LineID of item and its LineStatusReasonCode is DETAIL or GROUP.
		/// Lines with any other code, or none, are left out of the sum.
		/// </summary>
		internal List<object> why(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "ParentLineID", "ram", null)), RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Filter(RT.Var(ctx, "item"), ctx, null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineID", "ram", null)))) && (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP")))));
		}

		/// <summary>
		/// Body of the loop in whx, so it reads variable child as bound there. It turns that
		/// child's normalized LineTotalAmount into a number; under XPath number() a blank or
		/// non-numeric amount becomes NaN, which carries into the sum.
		/// </summary>
		internal List<object> whz(EvalContext ctx)
		{
			return RT.Call(ctx, "number", RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Var(ctx, "child"), ctx, null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null)));
		}

		/// <summary>
		/// Read as an XPath general comparison, this holds only when a LineID is present and not
		/// empty; an absent LineID gives false.
		/// </summary>
		internal List<object> wia(EvalContext ctx)
		{
			return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineID", "ram", null), RT.S(""));
		}

		/// <summary>
		/// Same pattern as wia, applied to the product Name under SpecifiedTradeProduct.
		/// </summary>
		internal List<object> wib(EvalContext ctx)
		{
			return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradeProduct", "ram", null), ctx, "child", "name", "Name", "ram", null), RT.S(""));
		}

		/// <summary>
		/// A product GlobalID must carry a non-empty schemeID attribute. A line with no GlobalID at
		/// all passes through the not() branch.
		/// </summary>
		internal List<object> wic(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradeProduct", "ram", null), ctx, "child", "name", "GlobalID", "ram", null), ctx, "attribute", "name", "schemeID", "", null), RT.S(""))) || RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradeProduct", "ram", null), ctx, "child", "name", "GlobalID", "ram", null))));
		}

		/// <summary>
		/// Same rule as wic for DesignatedProductClassification: its ClassCode needs a non-empty
		/// listID, unless no classification is given.
		/// </summary>
		internal List<object> wid(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradeProduct", "ram", null), ctx, "child", "name", "DesignatedProductClassification", "ram", null), ctx, "child", "name", "ClassCode", "ram", null), ctx, "attribute", "name", "listID", "", null), RT.S(""))) || RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradeProduct", "ram", null), ctx, "child", "name", "DesignatedProductClassification", "ram", null))));
		}

		/// <summary>
		/// Limits LineTotalAmount to at most two characters after the first dot, taken from the raw
		/// text without normalize-space, so trailing spaces count toward the length. Example:
		/// "12.345" leaves "345", length 3, and fails. "12" has no dot, so substring-after gives
		/// "", length 0, and passes.
		/// </summary>
		internal List<object> wie(EvalContext ctx)
		{
			return RT.Cmp("<=", false, RT.Call(ctx, "string-length", RT.Call(ctx, "substring-after", RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null), RT.S("."))), RT.I(2m));
		}

		/// <summary>
		/// Selects every IncludedSupplyChainTradeLineItem in the document that names a parent,
		/// using wig as the filter.
		/// </summary>
		internal List<object> wif(EvalContext ctx)
		{
			List<object>[] obj = new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc(wig)),
				null
			};
			obj[1] = RT.Empty();
			return RT.Union(obj);
		}

		/// <summary>
		/// Filter for wif: ParentLineID must be non-blank after normalize-space, so a
		/// whitespace-only value does not select the line.
		/// </summary>
		internal List<object> wig(EvalContext ctx)
		{
			return RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "ParentLineID", "ram", null)), RT.S(""));
		}

		/// <summary>
		/// Holds when some LineID among all line items in the document, bound in turn to p, matches
		/// the current line's ParentLineID through wii. A ParentLineID that points at no existing
		/// line gives false.
		/// </summary>
		internal List<object> wih(EvalContext ctx)
		{
			return RT.Some(ctx, "p", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineID", "ram", null), new XFunc(wii));
		}

		internal List<object> wii(EvalContext ctx)
		{
			// Both sides are normalized, so " 7 " and "7" match.
			return RT.Cmp("=", false, RT.Call(ctx, "normalize-space", RT.Var(ctx, "p")), RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "ParentLineID", "ram", null)));
		}

		/// <summary>
		/// Selects the AssociatedDocumentLineDocument of each line item that wik accepts.
		/// </summary>
		internal List<object> wij(EvalContext ctx)
		{
			List<object>[] obj = new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", new XFunc(wik)),
				null
			};
			obj[1] = RT.Empty();
			return RT.Union(obj);
		}

		/// <summary>
		/// Accepts a line document with no LineStatusReasonCode, or with one equal to DETAIL; GROUP
		/// and any other code are filtered out.
		/// </summary>
		internal List<object> wik(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineStatusReasonCode", "ram", null))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
		}

		/// <summary>
		/// wil, wim, win and wio start from the current node's parent, so they read values of the
		/// enclosing element rather than of the current node; here that is the BilledQuantity.
		/// </summary>
		internal List<object> wil(EvalContext ctx)
		{
			return RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), ctx, "child", "name", "BilledQuantity", "ram", null);
		}

		/// <summary>
		/// The unitCode attribute of the parent's BilledQuantity.
		/// </summary>
		internal List<object> wim(EvalContext ctx)
		{
			return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), ctx, "child", "name", "BilledQuantity", "ram", null), ctx, "attribute", "name", "unitCode", "", null);
		}

		/// <summary>
		/// LineTotalAmount under the parent's settlement monetary summation.
		/// </summary>
		internal List<object> win(EvalContext ctx)
		{
			return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null);
		}

		/// <summary>
		/// Net price ChargeAmount under the parent's SpecifiedLineTradeAgreement.
		/// </summary>
		internal List<object> wio(EvalContext ctx)
		{
			return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), ctx, "child", "name", "NetPriceProductTradePrice", "ram", null), ctx, "child", "name", "ChargeAmount", "ram", null);
		}

		/// <summary>
		/// Needs a TypeCode equal to "VAT" under the parent's ApplicableTradeTax, and a
		/// CategoryCode under a tax entry that wiq accepts. The first test compares TypeCode as
		/// written; wiq compares it after upper-case.
		/// </summary>
		internal List<object> wip(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "TypeCode", "ram", null), RT.S("VAT"))) && RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", new XFunc(wiq)), ctx, "child", "name", "CategoryCode", "ram", null)));
		}

		internal List<object> wiq(EvalContext ctx)
		{
			return RT.Cmp("=", false, RT.Call(ctx, "upper-case", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null)), RT.S("VAT"));
		}

		/// <summary>
		/// Selects GROUP line items that have a LineTotalAmount element, using wis. Unlike whw, an
		/// empty amount element still counts, because exists() looks only at presence.
		/// </summary>
		internal List<object> wir(EvalContext ctx)
		{
			return RT.Union(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc(wis)), RT.Empty());
		}

		internal List<object> wis(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP"))) && RT.EBV(RT.Call(ctx, "exists", RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null))));
		}

		/// <summary>
		/// Starts a nested binding chain. For each LineID of the current line, wiu counts the GROUP
		/// children, wiw counts their LineTotalAmount elements, and wiy compares the two. Each step
		/// reads the variables bound before it, so this nesting order is required.
		/// </summary>
		internal List<object> wit(EvalContext ctx)
		{
			return RT.ForEach(ctx, "lineID", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineID", "ram", null), new XFunc(wiu));
		}

		internal List<object> wiu(EvalContext ctx)
		{
			// numberChildWG counts the line items under
			// CrossIndustryInvoice/SupplyChainTradeTransaction that wiv selects: those whose
			// ParentLineID equals lineID and whose code is GROUP.
			return RT.ForEach(ctx, "numberChildWG", RT.Call(ctx, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc(wiv))), new XFunc(wiw));
		}

		internal List<object> wiv(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "ParentLineID", "ram", null), RT.Var(ctx, "lineID"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP"))));
		}

		internal List<object> wiw(EvalContext ctx)
		{
			// numberChildWGAndBT131 counts LineTotalAmount elements under the lines wix selects.
			// wix uses the same test as wiv, so both counts cover the same lines. Example: three
			// GROUP children, two of which have an amount, give 3 and 2, and wiy fails.
			return RT.ForEach(ctx, "numberChildWGAndBT131", RT.Call(ctx, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc(wix)), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null)), new XFunc(wiy));
		}

		internal List<object> wix(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "ParentLineID", "ram", null), RT.Var(ctx, "lineID"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP"))));
		}

		internal List<object> wiy(EvalContext ctx)
		{
			// Only the two totals are compared, so a child with two amounts can offset a child
			// with none.
			return RT.Cmp("=", false, RT.Var(ctx, "numberChildWG"), RT.Var(ctx, "numberChildWGAndBT131"));
		}

		/// <summary>
		/// Selects every PayeeTradeParty in the document.
		/// </summary>
		internal List<object> wiz(EvalContext ctx)
		{
			return RT.Union(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), RT.Empty());
		}

		/// <summary>
		/// A payee must have a Name, and must differ from the SellerTradeParty under the same
		/// parent in Name, ID and legal organization ID. Each check is not(a = b), so it passes
		/// when either side is missing: a payee ID with no seller ID makes the comparison false and
		/// not() true.
		/// </summary>
		internal List<object> wja(EvalContext ctx)
		{
			return RT.B(RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null)) && RT.EBV(RT.Call(ctx, "not", RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "Name", "ram", null)))) && RT.EBV(RT.Call(ctx, "not", RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "ID", "ram", null)))) && RT.EBV(RT.Call(ctx, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null)))));
		}

		/// <summary>
		/// Selects every SellerTaxRepresentativeTradeParty in the document; wjc to wjf read
		/// children of the current party node.
		/// </summary>
		internal List<object> wjb(EvalContext ctx)
		{
			return RT.Union(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), RT.Empty());
		}

		internal List<object> wjc(EvalContext ctx)
		{
			// The party Name must be non-blank after normalize-space.
			return RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null)), RT.S(""));
		}

		/// <summary>
		/// Returns the PostalTradeAddress nodes themselves, so an empty result means no address is
		/// present.
		/// </summary>
		internal List<object> wjd(EvalContext ctx)
		{
			return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PostalTradeAddress", "ram", null);
		}

		internal List<object> wje(EvalContext ctx)
		{
			// CountryID under the address must be non-blank after normalize-space; an absent
			// address or CountryID gives false.
			return RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null)), RT.S(""));
		}

		internal List<object> wjf(EvalContext ctx)
		{
			// Holds when some SpecifiedTaxRegistration ID with schemeID "VA", as filtered by wjg,
			// is non-empty; registrations under other schemes are ignored.
			return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc(wjg)), RT.S(""));
		}

		internal List<object> wjg(EvalContext ctx)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
		}

		/// <summary>
		/// Selects every SellerTradeParty in the document.
		/// </summary>
		internal List<object> wjh(EvalContext ctx)
		{
			return RT.Union(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), RT.Empty());
		}
	}
}
