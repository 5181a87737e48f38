// File: FX-EXTENDED.cs
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Validates a document by category code "Z" and returns a one-item boolean result
            /// through RT.B. If no tax node anywhere carries the code, the rule passes. Otherwise
            /// it passes only when the header settlement declares the code and at least one line,
            /// category or applied tax also does. The test for one tax node is an XFunc predicate
            /// on nps, run with that node as context. Each predicate is wrapped in an XFunc on
            /// first call and kept in its field (qal to qau) for later calls. wyp below runs the
            /// same logic for code "E".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wye(EvalContext context)
            {
                // Each of the four terms is true when count(...) = 0. The paths, all taken from
                // the root over descendant-or-self, are: ApplicableTradeTax under any
                // ApplicableHeaderTradeSettlement, ApplicableTradeTax under any
                // SpecifiedLineTradeSettlement that passes ZeroRatedLineIsDetail, and every
                // CategoryTradeTax and AppliedTradeTax node. The `&&` chain stops at the first
                // nonzero count, so later paths are not searched then. Ignored lines are filtered
                // out before their taxes are tested, so their codes cannot make this value false.
                bool noZeroRatedTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qal ?? (qal = new XFunc(nps.HeaderTaxIsZeroRated)) })}), RT.I(decimal.Zero)))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qam ?? (qam = new XFunc(nps.ZeroRatedLineIsDetail)) }), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qan ?? (qan = new XFunc(nps.LineTaxIsZeroRated)) })}), RT.I(decimal.Zero)))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qao ?? (qao = new XFunc(nps.CategoryTaxIsZeroRated)) })}), RT.I(decimal.Zero)))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qap ?? (qap = new XFunc(nps.AppliedTaxIsZeroRated)) })}), RT.I(decimal.Zero)));
                // Worked cases. With no "Z" node, noZeroRatedTax is true and the result is true. A
                // "Z" only on a line tax gives a header count of 0, so the result is false. A "Z"
                // only in the header gives count 1, but all three exists calls are false, so the
                // result is false. A "Z" in the header plus one CategoryTradeTax gives true. The
                // line, category and applied paths are alternatives in the `||` group, so any one
                // of them is enough next to the header.
                return RT.B(noZeroRatedTax ? true : RT.EBV(RT.Cmp(">=", false, RT.Call(context, "count", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qaq ?? (qaq = new XFunc(nps.HeaderTaxIsZeroRatedForCount)) })}), RT.I(decimal.One)))
                    && (RT.EBV(RT.Call(context, "exists", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qar ?? (qar = new XFunc(nps.ZeroRatedLineIsDetailForExists)) }), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qas ?? (qas = new XFunc(nps.LineTaxIsZeroRatedForExists)) })}))
                        || RT.EBV(RT.Call(context, "exists", new List<object>[] {
                                        RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qat ?? (qat = new XFunc(nps.CategoryTaxIsZeroRatedForExists)) })}))
                        || RT.EBV(RT.Call(context, "exists", new List<object>[] {
                                        RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qau ?? (qau = new XFunc(nps.AppliedTaxIsZeroRatedForExists)) })}))));
            }
            
            /// <summary>
            /// Filter for header ApplicableTradeTax nodes in the zero-count check of wye. RT.Dot
            /// gives the tax node under test.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> HeaderTaxIsZeroRated(EvalContext context)
            {
                // Compares the ram:CategoryCode children of the context node with the string "Z".
                // The raw comparison result is returned for the caller's filter to read.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Filter for SpecifiedLineTradeSettlement nodes. It decides from the line that holds
            /// the settlement, reached by the parent step, whether its taxes are counted at all.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ZeroRatedLineIsDetail(EvalContext context)
            {
                // Keeps the settlement when the parent has no
                // AssociatedDocumentLineDocument/LineStatusReasonCode, because not(...) is then
                // true. It also keeps the settlement when that code equals "DETAIL". A line with
                // any other status code is dropped, along with all its ApplicableTradeTax nodes.
                // The path is built twice, once for each test.
                return RT.B(RT.EBV(RT.Call(context, "not", new List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})) ? true : RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// Applied to ApplicableTradeTax nodes only under settlements that
            /// ZeroRatedLineIsDetail kept. Same "Z" test as the header.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> LineTaxIsZeroRated(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Tests each ram:CategoryTradeTax node found anywhere in the document. No parent or
            /// line-status condition applies.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> CategoryTaxIsZeroRated(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Tests each ram:AppliedTradeTax node found anywhere in the document, with the same
            /// "Z" comparison.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> AppliedTaxIsZeroRated(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Same test as HeaderTaxIsZeroRated, used in the second phase of wye, which needs at
            /// least one match. It is cached under its own field, qaq.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> HeaderTaxIsZeroRatedForCount(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Same line-status rule as ZeroRatedLineIsDetail: a missing status code or "DETAIL"
            /// keeps the line. It serves the exists check in wye.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ZeroRatedLineIsDetailForExists(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Call(context, "not", new List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})) ? true : RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// Tests the taxes of kept lines for "Z" inside the first exists call of wye.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> LineTaxIsZeroRatedForExists(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// "Z" test for CategoryTradeTax in the second exists alternative of wye.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> CategoryTaxIsZeroRatedForExists(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// "Z" test for AppliedTradeTax in the last exists alternative of wye.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> AppliedTaxIsZeroRatedForExists(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Same two-phase rule as wye, with category code "E" and the predicate fields qaw to
            /// qbf. It passes when no "E" tax node exists at all. Otherwise the header must declare
            /// "E", together with a kept line, a CategoryTradeTax or an AppliedTradeTax that also
            /// does.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wyp(EvalContext context)
            {
                // True only when all four counts of "E" tax nodes are zero, over the same paths as
                // in wye. Lines filtered out by ExemptLineIsDetail do not count.
                bool noExemptTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qaw ?? (qaw = new XFunc(nps.HeaderTaxIsExempt)) })}), RT.I(decimal.Zero)))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qax ?? (qax = new XFunc(nps.ExemptLineIsDetail)) }), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qay ?? (qay = new XFunc(nps.LineTaxIsExempt)) })}), RT.I(decimal.Zero)))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qaz ?? (qaz = new XFunc(nps.CategoryTaxIsExempt)) })}), RT.I(decimal.Zero)))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qba ?? (qba = new XFunc(nps.AppliedTaxIsExempt)) })}), RT.I(decimal.Zero)));
                // Example: an "E" header tax and an "E" AppliedTradeTax give count 1 and a true
                // exists, so the result is true. An "E" on a kept line alone fails, because the
                // header count is 0.
                return RT.B(noExemptTax ? true : RT.EBV(RT.Cmp(">=", false, RT.Call(context, "count", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qbb ?? (qbb = new XFunc(nps.HeaderTaxIsExemptForCount)) })}), RT.I(decimal.One)))
                    && (RT.EBV(RT.Call(context, "exists", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { qbc ?? (qbc = new XFunc(nps.ExemptLineIsDetailForExists)) }), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { qbd ?? (qbd = new XFunc(nps.LineTaxIsExemptForExists)) })}))
                        || RT.EBV(RT.Call(context, "exists", new List<object>[] {
                                        RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { qbe ?? (qbe = new XFunc(nps.CategoryTaxIsExemptForExists)) })}))
                        || RT.EBV(RT.Call(context, "exists", new List<object>[] {
                                        RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { qbf ?? (qbf = new XFunc(nps.AppliedTaxIsExemptForExists)) })}))));
            }
            
            /// <summary>
            /// Filter for header ApplicableTradeTax in the zero-count phase of wyp. It is true when
            /// a CategoryCode child equals "E".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> HeaderTaxIsExempt(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// Line filter for wyp. It has the same parent-line status rule as
            /// ZeroRatedLineIsDetail.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ExemptLineIsDetail(EvalContext context)
            {
                // Passes lines whose parent has no LineStatusReasonCode, or whose code is
                // "DETAIL". Other codes exclude the line's taxes from both phases.
                return RT.B(RT.EBV(RT.Call(context, "not", new List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})) ? true : RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// "E" test for ApplicableTradeTax under settlements that ExemptLineIsDetail kept.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> LineTaxIsExempt(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// "E" test for every CategoryTradeTax node in the document.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> CategoryTaxIsExempt(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// "E" test for every AppliedTradeTax node in the document.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> AppliedTaxIsExempt(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// Header "E" test for the at-least-one count in wyp, cached in qbb.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> HeaderTaxIsExemptForCount(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// Line-status filter for the exists phase of wyp: a missing status code or "DETAIL"
            /// passes.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ExemptLineIsDetailForExists(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Call(context, "not", new List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})) ? true : RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// "E" test on the taxes of kept lines in the first exists call of wyp.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> LineTaxIsExemptForExists(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// "E" test for CategoryTradeTax in the second exists alternative of wyp.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> CategoryTaxIsExemptForExists(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// "E" test for AppliedTradeTax. The third exists alternative of wyp uses it, and that
            /// alternative is only reached when the first two are false.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal List<object> AppliedTaxIsExemptForExists(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
        }
    }
}
