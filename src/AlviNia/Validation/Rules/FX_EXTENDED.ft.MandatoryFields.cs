/*
 * Evaluates XPath-style checks against an XML document whose elements use the rsm, ram and udt
 * prefixes. Each method takes an EvalContext and builds its result from RT calls: Dot or Root
 * picks the start node, Axis steps through child, attribute, parent or descendant-or-self nodes
 * with optional predicates, Cmp compares, Call runs functions such as count or not, and EBV and B
 * convert to and from booleans. Most methods test that a required element is not the empty string,
 * while wxl and wxn return node sets. Predicates are wrapped in XFunc delegates that are created
 * on first use and then cached in fields such as pzm or qaa.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Web;

using System.Web.Script.Serialization;
using System.Security;
using System.Security.Policy;

using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Follows ExchangedDocument/ID from the context node and compares it with "". In XPath
			/// terms, this is a general comparison, so it is true when at least one ID has a
			/// non-empty value and false when no ID element exists.
			/// </summary>
			internal List<object> wxe(EvalContext ctx)
			{
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExchangedDocument", "rsm", null), ctx, "child", "name", "ID", "ram", null), RT.S(""));
			}

			internal List<object> wxf(EvalContext ctx)
			{
				// The IssueDateTime nodes are kept apart because the predicate applies only to the
				// DateTimeString step below.
				List<object> issueDateTime = RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExchangedDocument", "rsm", null), ctx, "child", "name", "IssueDateTime", "ram", null);
				// The delegate is built once and cached in pzm. Later calls reuse the same XFunc
				// instead of allocating a new one.
				XFunc[] predicates = new XFunc[1] { pzm ?? (pzm = new XFunc(nps.IsFormat102)) };
				// Only DateTimeString children whose format is "102" survive the predicate. For
				// example, a DateTimeString with format="610" is filtered out, the node set
				// becomes empty, and the check fails even if the element has text.
				return RT.Cmp("!=", false, RT.Axis(issueDateTime, ctx, "child", "name", "DateTimeString", "udt", predicates), RT.S(""));
			}

			/// <summary>
			/// This is the predicate used by wxf. It is evaluated with each DateTimeString as the
			/// context node and is true when that node's format attribute equals "102".
			/// </summary>
			internal List<object> IsFormat102(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null), RT.S("102"));
			}

			internal List<object> wxh(EvalContext ctx)
			{
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExchangedDocument", "rsm", null), ctx, "child", "name", "TypeCode", "ram", null), RT.S(""));
			}

			internal List<object> wxi(EvalContext ctx)
			{
				// The path runs SupplyChainTradeTransaction, then ApplicableHeaderTradeSettlement,
				// then InvoiceCurrencyCode. The check fails if any step on the path is missing.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "InvoiceCurrencyCode", "ram", null), RT.S(""));
			}

			internal List<object> wxj(EvalContext ctx)
			{
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "Name", "ram", null), RT.S(""));
			}

			internal List<object> wxk(EvalContext ctx)
			{
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "Name", "ram", null), RT.S(""));
			}

			/// <summary>
			/// The path starts at the root with descendant-or-self, the XPath // form. It returns
			/// every seller PostalTradeAddress in the document, whatever the context node is.
			/// </summary>
			internal List<object> wxl(EvalContext ctx)
			{
				return RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null);
			}

			internal List<object> wxm(EvalContext ctx)
			{
				// Because this path starts at Root instead of Dot, the result is the same for
				// every context node. One non-empty CountryID under any seller address anywhere in
				// the document is enough to pass.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null), RT.S(""));
			}

			internal List<object> wxn(EvalContext ctx)
			{
				// This mirrors wxl for BuyerTradeParty addresses, collecting them from anywhere in
				// the document.
				return RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null);
			}

			internal List<object> wxo(EvalContext ctx)
			{
				// Like wxm, a single non-empty CountryID under any buyer address in the document
				// satisfies this check.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null), RT.S(""));
			}

			internal List<object> wxp(EvalContext ctx)
			{
				List<object> party = RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null);
				// FirstSellerCommunication yields the number 1. In XPath a numeric predicate
				// selects by position, so only the first URIUniversalCommunication is used.
				XFunc[] predicates = new XFunc[1] { pzw ?? (pzw = new XFunc(nps.FirstSellerCommunication)) };
				List<object> schemeId = RT.Axis(RT.Axis(RT.Axis(party, ctx, "child", "name", "URIUniversalCommunication", "ram", predicates), ctx, "child", "name", "URIID", "ram", null), ctx, "attribute", "name", "schemeID", "", null);
				// The check passes when the normalized schemeID is non-empty, or when the seller
				// has no URIUniversalCommunication at all. For example, schemeID="  " normalizes
				// to "", so the check fails if a communication element exists.
				return RT.B(RT.EBV(RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", new List<object>[1] { schemeId }), RT.S(""))) || RT.EBV(RT.Call(ctx, "not", new List<object>[1] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null) })));
			}

			/// <summary>
			/// This is the positional predicate for wxp. Its constant 1 keeps the first node of
			/// each candidate set.
			/// </summary>
			internal List<object> FirstSellerCommunication(EvalContext ctx)
			{
				return RT.I(decimal.One);
			}

			internal List<object> wxr(EvalContext ctx)
			{
				List<object> party = RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "BuyerTradeParty", "ram", null);
				XFunc[] predicates = new XFunc[1] { pzy ?? (pzy = new XFunc(nps.FirstBuyerCommunication)) };
				List<object> schemeId = RT.Axis(RT.Axis(RT.Axis(party, ctx, "child", "name", "URIUniversalCommunication", "ram", predicates), ctx, "child", "name", "URIID", "ram", null), ctx, "attribute", "name", "schemeID", "", null);
				// This is the buyer counterpart of wxp. A blank schemeID fails only when the buyer
				// has at least one URIUniversalCommunication.
				return RT.B(RT.EBV(RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", new List<object>[1] { schemeId }), RT.S(""))) || RT.EBV(RT.Call(ctx, "not", new List<object>[1] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null) })));
			}

			internal List<object> FirstBuyerCommunication(EvalContext ctx)
			{
				return RT.I(decimal.One);
			}

			/// <summary>
			/// This rule is an implication. If no tax element anywhere has CategoryCode "S", it
			/// passes. Otherwise it needs an "S" header tax and also an "S" tax at line, category
			/// or applied level.
			/// </summary>
			internal List<object> wxt(EvalContext ctx)
			{
				// This first probe looks for header ApplicableTradeTax entries with CategoryCode
				// "S".
				List<object> headerTax = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", new XFunc[1] { qaa ?? (qaa = new XFunc(nps.IsStandardRatedHeaderTax)) });
				bool noStandardRate = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[1] { headerTax }), RT.I(decimal.Zero)));
				if (noStandardRate)
				{
					// Each later probe runs only while nothing has been found, so the search stops
					// at the first level with an "S" tax. Only lines without a
					// LineStatusReasonCode, or with "DETAIL", are considered.
					List<object> lines = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[1] { qab ?? (qab = new XFunc(nps.IsDetailOrUnreasonedLine)) });
					List<object> lineTax = RT.Axis(lines, ctx, "child", "name", "ApplicableTradeTax", "ram", new XFunc[1] { qac ?? (qac = new XFunc(nps.IsStandardRatedLineTax)) });
					noStandardRate = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[1] { lineTax }), RT.I(decimal.Zero)));
				}
				// The next fallback checks CategoryTradeTax elements anywhere in the document.
				if (noStandardRate)
				{
					List<object> categoryTax = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[1] { qad ?? (qad = new XFunc(nps.IsStandardRatedCategoryTax)) });
					noStandardRate = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[1] { categoryTax }), RT.I(decimal.Zero)));
				}
				// The last fallback checks AppliedTradeTax elements.
				if (noStandardRate)
				{
					List<object> appliedTax = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "AppliedTradeTax", "ram", new XFunc[1] { qae ?? (qae = new XFunc(nps.IsStandardRatedAppliedTax)) });
					noStandardRate = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[1] { appliedTax }), RT.I(decimal.Zero)));
				}
				// Reaching this point with noStandardRate true means no "S" category appears at
				// any level, so the rule does not apply.
				if (noStandardRate)
				{
					return RT.B(true);
				}
				List<object> headerTaxEntries = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", new XFunc[1] { qaf ?? (qaf = new XFunc(nps.IsStandardRatedHeaderTaxEntry)) });
				bool hasHeaderTax = RT.EBV(RT.Cmp(">=", false, RT.Call(ctx, "count", new List<object>[1] { headerTaxEntries }), RT.I(decimal.One)));
				// For example, if lines carry an "S" tax but the header settlement does not, the
				// rule fails here.
				if (!hasHeaderTax)
				{
					return RT.B(false);
				}
				List<object> lineEntries = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[1] { qag ?? (qag = new XFunc(nps.IsDetailOrUnreasonedLineEntry)) });
				List<object> lineTaxEntries = RT.Axis(lineEntries, ctx, "child", "name", "ApplicableTradeTax", "ram", new XFunc[1] { qah ?? (qah = new XFunc(nps.IsStandardRatedLineTaxEntry)) });
				// exists is used here because only presence matters. The same line filter as
				// before excludes lines with other reason codes.
				bool found = RT.EBV(RT.Call(ctx, "exists", new List<object>[1] { lineTaxEntries }));
				if (!found)
				{
					List<object> categoryTaxEntries = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[1] { qai ?? (qai = new XFunc(nps.IsStandardRatedCategoryTaxEntry)) });
					found = RT.EBV(RT.Call(ctx, "exists", new List<object>[1] { categoryTaxEntries }));
				}
				// If the header has "S" but no line, category or applied tax does, all three
				// probes stay false and the rule fails.
				if (!found)
				{
					List<object> appliedTaxEntries = RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "AppliedTradeTax", "ram", new XFunc[1] { qaj ?? (qaj = new XFunc(nps.IsStandardRatedAppliedTaxEntry)) });
					found = RT.EBV(RT.Call(ctx, "exists", new List<object>[1] { appliedTaxEntries }));
				}
				return RT.B(found);
			}

			internal List<object> IsStandardRatedHeaderTax(EvalContext ctx)
			{
				// This predicate serves the first header probe in wxt. It is true when a
				// CategoryCode child of the tax element equals "S".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsDetailOrUnreasonedLine(EvalContext ctx)
			{
				// The predicate is evaluated with each SpecifiedLineTradeSettlement as context and
				// steps to its parent line. A line passes when it has no LineStatusReasonCode or
				// has one equal to "DETAIL". For example, a line whose code is "INFORMATION" is
				// excluded.
				return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[1] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null) })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
			}

			internal List<object> IsStandardRatedLineTax(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsStandardRatedCategoryTax(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsStandardRatedAppliedTax(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsStandardRatedHeaderTaxEntry(EvalContext ctx)
			{
				// This serves the second phase of wxt, which requires at least one header tax with
				// CategoryCode "S".
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsDetailOrUnreasonedLineEntry(EvalContext ctx)
			{
				// This is the same line filter as IsDetailOrUnreasonedLine, applied to the second
				// phase of wxt.
				return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[1] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null) })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
			}

			internal List<object> IsStandardRatedLineTaxEntry(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsStandardRatedCategoryTaxEntry(EvalContext ctx)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			internal List<object> IsStandardRatedAppliedTaxEntry(EvalContext ctx)
			{
				// This is the last fallback in the second phase of wxt. Any AppliedTradeTax with
				// CategoryCode "S" satisfies it.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}
		}
	}
}
