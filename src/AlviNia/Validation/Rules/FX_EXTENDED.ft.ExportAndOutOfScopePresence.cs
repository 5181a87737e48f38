/*
 * Checks that the tax category codes G (wzw) and O (xah) are used consistently across a document
 * tree. A code passes when it appears nowhere, or when it appears on a header ApplicableTradeTax
 * and also on at least one detail-line tax, CategoryTradeTax or AppliedTradeTax. Both checks run
 * in two phases: first a search for the code anywhere, then, only if it was found, the
 * header-plus-one-more requirement. The small predicate methods filter candidate nodes by
 * CategoryCode or by line status. Each predicate's delegate is created on first use and kept in a
 * field for later evaluations.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
		internal sealed partial class ft
		{
			/// <summary>
			/// Returns true when code G is consistent. For example, header G plus a line tax G
			/// gives true; a line tax G with no header G gives false at the count check below;
			/// header G with no G anywhere else gives false at the end.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> wzw(EvalContext context)
			{
				// Every node from the root down. Each later step starts from this set, so header,
				// line, category and applied taxes are found at any depth.
				List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				List<object> headerSettlements = RT.Axis(allNodes, context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// Header taxes whose CategoryCode is G. The filter delegate is built once and
				// stored in the field, so later evaluations reuse it.
				List<object> headerTaxes = RT.Axis(headerSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qcd ?? (qcd = new XFunc(nps.ExportHeaderTax)) });
				// First phase: unused stays true only while every search so far counted zero
				// matches. Later searches run only while it is true, so the first hit skips the
				// rest.
				bool unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { headerTaxes }), RT.I(decimal.Zero)));
				if (unused)
				{
					// A line settlement is kept only when it belongs to a detail line (see
					// ExportDetailLine). Only its ApplicableTradeTax children with code G are
					// counted.
					List<object> lineSettlements = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qce ?? (qce = new XFunc(nps.ExportDetailLine)) });
					List<object> lineTaxes = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qcf ?? (qcf = new XFunc(nps.ExportLineTax)) });
					unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { lineTaxes }), RT.I(decimal.Zero)));
				}
				if (unused)
				{
					List<object> categoryTaxes = RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qcg ?? (qcg = new XFunc(nps.ExportCategoryTax)) });
					unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { categoryTaxes }), RT.I(decimal.Zero)));
				}
				if (unused)
				{
					List<object> appliedTaxes = RT.Axis(allNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qch ?? (qch = new XFunc(nps.ExportAppliedTax)) });
					unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { appliedTaxes }), RT.I(decimal.Zero)));
				}
				// G appears nowhere, so the rule holds without the second phase.
				if (unused)
				{
					return RT.B(true);
				}
				// Second phase: G is in use, so a header tax with code G is required. This repeats
				// the header search with its own delegate field, so a document using G only below
				// the header fails here.
				List<object> headerExportTaxes = RT.Axis(headerSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qci ?? (qci = new XFunc(nps.ExportHeaderTaxPresent)) });
				if (!RT.EBV(RT.Cmp(">=", false, RT.Call(context, "count", new List<object>[] { headerExportTaxes }), RT.I(decimal.One))))
				{
					return RT.B(false);
				}
				// The header has G, so G must also turn up below it. The search tries detail-line
				// taxes, then CategoryTradeTax, then AppliedTradeTax, and stops at the first that
				// exists; if none does, the result is false.
				List<object> detailLines = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qcj ?? (qcj = new XFunc(nps.ExportDetailLinePresent)) });
				List<object> detailLineTaxes = RT.Axis(detailLines, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qck ?? (qck = new XFunc(nps.ExportLineTaxPresent)) });
				bool used = RT.EBV(RT.Call(context, "exists", new List<object>[] { detailLineTaxes }));
				if (!used)
				{
					List<object> categoryExportTaxes = RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qcl ?? (qcl = new XFunc(nps.ExportCategoryTaxPresent)) });
					used = RT.EBV(RT.Call(context, "exists", new List<object>[] { categoryExportTaxes }));
				}
				if (!used)
				{
					List<object> appliedExportTaxes = RT.Axis(allNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qcm ?? (qcm = new XFunc(nps.ExportAppliedTaxPresent)) });
					used = RT.EBV(RT.Call(context, "exists", new List<object>[] { appliedExportTaxes }));
				}
				return RT.B(used);
			}
			/// <summary>
			/// Filter for a header tax node: true when its CategoryCode child compares equal to the
			/// string G.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportHeaderTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// Filter for a SpecifiedLineTradeSettlement, reading LineStatusReasonCode under its
			/// parent's AssociatedDocumentLineDocument. With no reason code the line counts as a
			/// detail line; with one, it counts only when the code compares equal to DETAIL. A line
			/// whose code is anything else is left out, so its taxes never count.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportDetailLine(EvalContext context)
			{
				bool isDetail;
				// not(...) is true when the path yields nothing, so this negated test enters the
				// branch where a reason code exists.
				if (!RT.EBV(RT.Call(context, "not", new List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
				})))
				{
					isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				}
				else
				{
					// No reason code, so the line is treated as a detail line.
					isDetail = true;
				}
				return RT.B(isDetail);
			}
			/// <summary>
			/// The G test again, applied to the ApplicableTradeTax children of detail lines in the
			/// first phase.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportLineTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// The G test for CategoryTradeTax nodes in the first phase.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportCategoryTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// The G test for AppliedTradeTax nodes in the first phase.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportAppliedTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// The G test used by the second-phase header search. It has its own method and cached
			/// delegate, apart from ExportHeaderTax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportHeaderTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// Detail-line test for the second phase, with the same logic as ExportDetailLine: a
			/// missing reason code counts, a present one must equal DETAIL.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportDetailLinePresent(EvalContext context)
			{
				bool isDetail;
				if (!RT.EBV(RT.Call(context, "not", new List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
				})))
				{
					isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				}
				else
				{
					isDetail = true;
				}
				return RT.B(isDetail);
			}
			/// <summary>
			/// The G test on detail-line taxes in the second phase.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportLineTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// The G test on CategoryTradeTax in the second phase.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportCategoryTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// The G test on AppliedTradeTax in the second phase, the last fallback before wzw
			/// returns.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> ExportAppliedTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// The same two-phase check as wzw, with category code O in place of G. It returns true
			/// when O is absent everywhere, or when O is on a header ApplicableTradeTax and on at
			/// least one detail-line tax, CategoryTradeTax or AppliedTradeTax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> xah(EvalContext context)
			{
				// Shared starting set of all nodes. Both phases step from it, and from the header
				// settlements below.
				List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
				List<object> headerSettlements = RT.Axis(allNodes, context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				List<object> headerTaxes = RT.Axis(headerSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qco ?? (qco = new XFunc(nps.OutOfScopeHeaderTax)) });
				// A count of zero keeps unused true and lets the next kind of tax node be
				// searched; any match ends the first phase early.
				bool unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { headerTaxes }), RT.I(decimal.Zero)));
				if (unused)
				{
					List<object> lineSettlements = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qcp ?? (qcp = new XFunc(nps.OutOfScopeDetailLine)) });
					List<object> lineTaxes = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qcq ?? (qcq = new XFunc(nps.OutOfScopeLineTax)) });
					unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { lineTaxes }), RT.I(decimal.Zero)));
				}
				if (unused)
				{
					List<object> categoryTaxes = RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qcr ?? (qcr = new XFunc(nps.OutOfScopeCategoryTax)) });
					unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { categoryTaxes }), RT.I(decimal.Zero)));
				}
				if (unused)
				{
					List<object> appliedTaxes = RT.Axis(allNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qcs ?? (qcs = new XFunc(nps.OutOfScopeAppliedTax)) });
					unused = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { appliedTaxes }), RT.I(decimal.Zero)));
				}
				// O appears nowhere, so the rule passes.
				if (unused)
				{
					return RT.B(true);
				}
				// O is in use, so at least one header tax with code O is required; a count of zero
				// returns false at once.
				List<object> headerOutOfScopeTaxes = RT.Axis(headerSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qct ?? (qct = new XFunc(nps.OutOfScopeHeaderTaxPresent)) });
				if (!RT.EBV(RT.Cmp(">=", false, RT.Call(context, "count", new List<object>[] { headerOutOfScopeTaxes }), RT.I(decimal.One))))
				{
					return RT.B(false);
				}
				// Only detail lines (see OutOfScopeDetailLine) contribute line taxes. exists needs
				// just one match, and each fallback below runs only while used is still false.
				List<object> detailLines = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qcu ?? (qcu = new XFunc(nps.OutOfScopeDetailLinePresent)) });
				List<object> detailLineTaxes = RT.Axis(detailLines, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qcv ?? (qcv = new XFunc(nps.OutOfScopeLineTaxPresent)) });
				bool used = RT.EBV(RT.Call(context, "exists", new List<object>[] { detailLineTaxes }));
				if (!used)
				{
					List<object> categoryOutOfScopeTaxes = RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qcw ?? (qcw = new XFunc(nps.OutOfScopeCategoryTaxPresent)) });
					used = RT.EBV(RT.Call(context, "exists", new List<object>[] { categoryOutOfScopeTaxes }));
				}
				if (!used)
				{
					List<object> appliedOutOfScopeTaxes = RT.Axis(allNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qcx ?? (qcx = new XFunc(nps.OutOfScopeAppliedTaxPresent)) });
					used = RT.EBV(RT.Call(context, "exists", new List<object>[] { appliedOutOfScopeTaxes }));
				}
				return RT.B(used);
			}
			/// <summary>
			/// Filter: true when the tax node's CategoryCode child compares equal to O.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeHeaderTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			/// <summary>
			/// Line filter with the same rule as ExportDetailLine: no LineStatusReasonCode means a
			/// detail line, otherwise the code must equal DETAIL.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeDetailLine(EvalContext context)
			{
				bool isDetail;
				if (!RT.EBV(RT.Call(context, "not", new List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
				})))
				{
					isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				}
				else
				{
					// Absent reason code, so the line is counted.
					isDetail = true;
				}
				return RT.B(isDetail);
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeLineTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeCategoryTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeAppliedTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeHeaderTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeDetailLinePresent(EvalContext context)
			{
				bool isDetail;
				if (!RT.EBV(RT.Call(context, "not", new List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
				})))
				{
					isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				}
				else
				{
					isDetail = true;
				}
				return RT.B(isDetail);
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeLineTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeCategoryTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> OutOfScopeAppliedTaxPresent(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
		}
	}
}
