/*
 * Checks where trade tax elements with a given CategoryCode appear across the whole document,
 * starting each time from the root. xas (for "L") and xbd (for "M") return true when no tax with
 * that code appears anywhere. They also return true when a header ApplicableTradeTax with the code
 * appears together with at least one item-level one: a line ApplicableTradeTax, a CategoryTradeTax
 * or an AppliedTradeTax. The small members after each rule are the per-node filters it passes
 * along. The line-settlement filters keep only settlements whose sibling line document has no
 * LineStatusReasonCode or has "DETAIL". Every filter delegate is created from nps on first use and
 * stored in an instance field, and xbo compares a filtered count of payment-means TypeCode
 * elements with zero.
 */
namespace AlviNia.Validation.Rules {
    using System;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {

            /// <summary>
            /// Runs in two halves. The first half decides whether any "L" tax exists at all, and
            /// only then does the stricter header-plus-item test run. Example: a header
            /// ApplicableTradeTax with CategoryCode "L" and no item-level "L" tax makes noLineTax
            /// false, so noCategoryTax and noAppliedTax are false too. The pairing block then finds
            /// a header count of 1 but no line, category or applied tax, and the method returns
            /// false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xas(EvalContext context) {
                // The path starts at the root and takes every node before asking for
                // ApplicableHeaderTradeSettlement children, so header settlements are found at any
                // depth rather than under one fixed parent.
                System.Collections.Generic.List<object> headerSettlements = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc headerTaxFilter;
                // The delegate wrapping nps.xat is created on the first call only and kept in qcz.
                // Every later call reads it back instead of allocating a new XFunc, and the same
                // pattern repeats for each filter below.
                if ((qcz != null)) {
                    headerTaxFilter = qcz;
                }
                else {
                    headerTaxFilter = new XFunc(nps.xat);
                    qcz = headerTaxFilter;
                }
                // Only header taxes passing xat, whose CategoryCode is "L", are kept here, so
                // taxes of other categories never influence this rule.
                System.Collections.Generic.List<object> headerTaxes = RT.Axis(headerSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { headerTaxFilter });
                bool noLineTax;
                // The three presence checks are chained. Each later one runs only while every
                // earlier one found nothing, so noAppliedTax ends up true just when none of the
                // four kinds of "L" tax are present. The first hit forces all remaining flags to
                // false.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { headerTaxes }), RT.I(0m)))) {
                    // Document-wide node set for the line lookup. It is fetched again rather than
                    // reused from the header step, and each block below fetches it in the same
                    // way.
                    System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                    XFunc lineSettlementFilter;
                    if ((qda != null)) {
                        lineSettlementFilter = qda;
                    }
                    else {
                        lineSettlementFilter = new XFunc(nps.xau);
                        qda = lineSettlementFilter;
                    }
                    // xau keeps line settlements with no line status reason code or with "DETAIL".
                    // A line carrying any other code cannot contribute a line tax to this absence
                    // check.
                    System.Collections.Generic.List<object> lineSettlements = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { lineSettlementFilter });
                    XFunc lineTaxFilter;
                    if ((qdb != null)) {
                        lineTaxFilter = qdb;
                    }
                    else {
                        lineTaxFilter = new XFunc(nps.xav);
                        qdb = lineTaxFilter;
                    }
                    // xav applies the "L" test to line taxes, so only "L" line taxes under the
                    // kept settlements are counted.
                    System.Collections.Generic.List<object> lineTaxes = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { lineTaxFilter });
                    // A zero count here means, so far, there is neither a header "L" tax nor a
                    // qualifying line "L" tax.
                    noLineTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { lineTaxes }), RT.I(0m)));
                }
                else {
                    // A header "L" tax was found, so the document cannot be "no L tax at all", and
                    // the category and applied lookups are skipped.
                    noLineTax = false;
                }
                bool noCategoryTax;
                if (noLineTax) {
                    // CategoryTradeTax is searched anywhere in the document. Unlike line taxes, no
                    // settlement-level status filter applies, only xaw's category test.
                    System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                    XFunc categoryTaxFilter;
                    if ((qdc != null)) {
                        categoryTaxFilter = qdc;
                    }
                    else {
                        categoryTaxFilter = new XFunc(nps.xaw);
                        qdc = categoryTaxFilter;
                    }
                    System.Collections.Generic.List<object> categoryTaxes = RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { categoryTaxFilter });
                    noCategoryTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { categoryTaxes }), RT.I(0m)));
                }
                else {
                    noCategoryTax = false;
                }
                bool noAppliedTax;
                if (noCategoryTax) {
                    // AppliedTradeTax is likewise searched across the whole document and filtered
                    // only by xax; this is the last of the four absence checks.
                    System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                    XFunc appliedTaxFilter;
                    if ((qdd != null)) {
                        appliedTaxFilter = qdd;
                    }
                    else {
                        appliedTaxFilter = new XFunc(nps.xax);
                        qdd = appliedTaxFilter;
                    }
                    System.Collections.Generic.List<object> appliedTaxes = RT.Axis(allNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { appliedTaxFilter });
                    noAppliedTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { appliedTaxes }), RT.I(0m)));
                }
                else {
                    noAppliedTax = false;
                }
                bool result;
                // When no "L" tax of any kind exists, the else branch makes the result true.
                // Otherwise the header must carry at least one "L" tax and at least one item-level
                // kind must exist as well.
                if (!noAppliedTax) {
                    // The header lookup is built again with its own cached filter qde instead of
                    // reusing headerTaxes; xay applies the same CategoryCode "L" test as xat.
                    System.Collections.Generic.List<object> headerSettlementsAgain = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    XFunc headerTaxCheckFilter;
                    if ((qde != null)) {
                        headerTaxCheckFilter = qde;
                    }
                    else {
                        headerTaxCheckFilter = new XFunc(nps.xay);
                        qde = headerTaxCheckFilter;
                    }
                    System.Collections.Generic.List<object> headerCheckTaxes = RT.Axis(headerSettlementsAgain, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { headerTaxCheckFilter });
                    bool headerAndItems;
                    // Example: with no header "L" tax but one CategoryTradeTax "L", the absence
                    // flags are false and this test fails. headerAndItems becomes false and the
                    // method returns false, so item-level "L" taxes without a header one break the
                    // rule.
                    if (RT.EBV(RT.Cmp(">=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { headerCheckTaxes }), RT.I(1m)))) {
                        System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                        XFunc lineSettlementFilter;
                        if ((qdf != null)) {
                            lineSettlementFilter = qdf;
                        }
                        else {
                            lineSettlementFilter = new XFunc(nps.xaz);
                            qdf = lineSettlementFilter;
                        }
                        // xaz repeats xau's DETAIL-or-no-code filter, so the line settlements
                        // considered here are chosen by the same test as in the absence check
                        // above.
                        System.Collections.Generic.List<object> lineSettlements = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { lineSettlementFilter });
                        XFunc lineTaxFilter;
                        if ((qdg != null)) {
                            lineTaxFilter = qdg;
                        }
                        else {
                            lineTaxFilter = new XFunc(nps.xba);
                            qdg = lineTaxFilter;
                        }
                        System.Collections.Generic.List<object> lineTaxes = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { lineTaxFilter });
                        bool lineOrCategoryTax;
                        // The item-level kinds are tried in the order line, category, applied. The
                        // first kind found sets the outcome to true without searching the later
                        // ones.
                        if (!RT.EBV(RT.Call(context, "exists", new System.Collections.Generic.List<object>[] { lineTaxes }))) {
                            System.Collections.Generic.List<object> categoryNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                            XFunc categoryTaxFilter;
                            if ((qdh != null)) {
                                categoryTaxFilter = qdh;
                            }
                            else {
                                categoryTaxFilter = new XFunc(nps.xbb);
                                qdh = categoryTaxFilter;
                            }
                            // Category taxes are checked only when no qualifying line "L" tax
                            // exists, and only xbb's "L" test is applied to them.
                            System.Collections.Generic.List<object> categoryTaxes = RT.Axis(categoryNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { categoryTaxFilter });
                            lineOrCategoryTax = RT.EBV(RT.Call(context, "exists", new System.Collections.Generic.List<object>[] { categoryTaxes }));
                        }
                        else {
                            lineOrCategoryTax = true;
                        }
                        bool anyItemTax;
                        // Reached only when neither a line nor a category "L" tax exists.
                        // AppliedTradeTax is then the last way to satisfy the pairing, and its
                        // absence makes the result false.
                        if (!lineOrCategoryTax) {
                            System.Collections.Generic.List<object> appliedNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                            XFunc appliedTaxFilter;
                            if ((qdi != null)) {
                                appliedTaxFilter = qdi;
                            }
                            else {
                                appliedTaxFilter = new XFunc(nps.xbc);
                                qdi = appliedTaxFilter;
                            }
                            System.Collections.Generic.List<object> appliedTaxes = RT.Axis(appliedNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { appliedTaxFilter });
                            anyItemTax = RT.EBV(RT.Call(context, "exists", new System.Collections.Generic.List<object>[] { appliedTaxes }));
                        }
                        else {
                            anyItemTax = true;
                        }
                        // headerAndItems is true only when both the header test and one of the
                        // three item-level tests passed.
                        headerAndItems = anyItemTax;
                    }
                    else {
                        headerAndItems = false;
                    }
                    result = headerAndItems;
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Filter for xas's header taxes. It compares the current node's CategoryCode children
            /// with the string "L".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xat(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Filter on SpecifiedLineTradeSettlement nodes. It steps to the parent and reads
            /// AssociatedDocumentLineDocument/LineStatusReasonCode. When that path yields no node
            /// the settlement passes; otherwise it passes only if the code equals "DETAIL".
            /// Example: a line coded "DETAIL" is kept, and a line with any other code is dropped.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xau(EvalContext context) {
                bool isDetail;
                // not() is applied to the reason-code path and then negated again, so this branch
                // runs when the path is non-empty. The "DETAIL" comparison is evaluated only in
                // that case.
                if (!RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))) {
                    isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    // A missing reason code counts as a passing line, so lines that never state a
                    // status still take part in both checks of xas.
                    isDetail = true;
                }
                return RT.B(isDetail);
            }

            /// <summary>
            /// Filter for line ApplicableTradeTax in xas's absence check. It uses the same "L" test
            /// as xat, so a change of category code must be made in every sibling filter.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xav(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Filter for CategoryTradeTax in xas's absence check, testing CategoryCode against
            /// "L".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xaw(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Filter for AppliedTradeTax in xas's absence check, testing CategoryCode against "L".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xax(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Filter for header ApplicableTradeTax in xas's pairing check, cached separately in
            /// qde from xat's qcz.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xay(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Same DETAIL-or-no-code test as xau, used by the pairing half of xas. Editing one
            /// without the other would let the two halves select different line settlements.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xaz(EvalContext context) {
                bool isDetail;
                if (!RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))) {
                    isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetail = true;
                }
                return RT.B(isDetail);
            }

            /// <summary>
            /// Filter for line ApplicableTradeTax in xas's pairing check, testing CategoryCode
            /// against "L".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xba(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Filter for CategoryTradeTax in xas's pairing check, testing CategoryCode against
            /// "L".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbb(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Filter for AppliedTradeTax in xas's pairing check, testing CategoryCode against "L".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbc(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Same structure as xas, but every filter tests CategoryCode "M", and the delegates
            /// sit in their own fields qdk through qdt. Example: one header "M" tax plus one "M"
            /// line tax on a line coded "DETAIL" gives true. Removing that line tax while no
            /// category or applied "M" tax exists gives false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbd(EvalContext context) {
                System.Collections.Generic.List<object> headerSettlements = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc headerTaxFilter;
                // xbe's delegate is cached in qdk on the first call, separate from every field
                // used by xas.
                if ((qdk != null)) {
                    headerTaxFilter = qdk;
                }
                else {
                    headerTaxFilter = new XFunc(nps.xbe);
                    qdk = headerTaxFilter;
                }
                System.Collections.Generic.List<object> headerTaxes = RT.Axis(headerSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { headerTaxFilter });
                bool noLineTax;
                // Any header "M" tax skips all three absence lookups below and sends evaluation
                // straight into the pairing check.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { headerTaxes }), RT.I(0m)))) {
                    System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                    XFunc lineSettlementFilter;
                    if ((qdl != null)) {
                        lineSettlementFilter = qdl;
                    }
                    else {
                        lineSettlementFilter = new XFunc(nps.xbf);
                        qdl = lineSettlementFilter;
                    }
                    // xbf applies the DETAIL-or-no-code line filter, so lines with another reason
                    // code are ignored.
                    System.Collections.Generic.List<object> lineSettlements = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { lineSettlementFilter });
                    XFunc lineTaxFilter;
                    if ((qdm != null)) {
                        lineTaxFilter = qdm;
                    }
                    else {
                        lineTaxFilter = new XFunc(nps.xbg);
                        qdm = lineTaxFilter;
                    }
                    System.Collections.Generic.List<object> lineTaxes = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { lineTaxFilter });
                    // A zero count means no header "M" tax and no "M" line tax on a qualifying
                    // line have been found yet.
                    noLineTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { lineTaxes }), RT.I(0m)));
                }
                else {
                    noLineTax = false;
                }
                bool noCategoryTax;
                if (noLineTax) {
                    System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                    XFunc categoryTaxFilter;
                    if ((qdn != null)) {
                        categoryTaxFilter = qdn;
                    }
                    else {
                        categoryTaxFilter = new XFunc(nps.xbh);
                        qdn = categoryTaxFilter;
                    }
                    // CategoryTradeTax is searched document-wide with only xbh's "M" test applied.
                    System.Collections.Generic.List<object> categoryTaxes = RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { categoryTaxFilter });
                    noCategoryTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { categoryTaxes }), RT.I(0m)));
                }
                else {
                    noCategoryTax = false;
                }
                bool noAppliedTax;
                if (noCategoryTax) {
                    System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                    XFunc appliedTaxFilter;
                    if ((qdo != null)) {
                        appliedTaxFilter = qdo;
                    }
                    else {
                        appliedTaxFilter = new XFunc(nps.xbi);
                        qdo = appliedTaxFilter;
                    }
                    // AppliedTradeTax is searched document-wide; a zero count here completes the
                    // "no M tax anywhere" case.
                    System.Collections.Generic.List<object> appliedTaxes = RT.Axis(allNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { appliedTaxFilter });
                    noAppliedTax = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { appliedTaxes }), RT.I(0m)));
                }
                else {
                    noAppliedTax = false;
                }
                bool result;
                // true when no "M" tax of any of the four kinds exists; otherwise the
                // header-plus-item pairing below decides.
                if (!noAppliedTax) {
                    System.Collections.Generic.List<object> headerSettlementsAgain = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    XFunc headerTaxCheckFilter;
                    if ((qdp != null)) {
                        headerTaxCheckFilter = qdp;
                    }
                    else {
                        headerTaxCheckFilter = new XFunc(nps.xbj);
                        qdp = headerTaxCheckFilter;
                    }
                    System.Collections.Generic.List<object> headerCheckTaxes = RT.Axis(headerSettlementsAgain, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { headerTaxCheckFilter });
                    bool headerAndItems;
                    // A document with item-level "M" taxes but no header "M" tax fails here and
                    // returns false.
                    if (RT.EBV(RT.Cmp(">=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { headerCheckTaxes }), RT.I(1m)))) {
                        System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                        XFunc lineSettlementFilter;
                        if ((qdq != null)) {
                            lineSettlementFilter = qdq;
                        }
                        else {
                            lineSettlementFilter = new XFunc(nps.xbk);
                            qdq = lineSettlementFilter;
                        }
                        // xbk keeps the same line selection as xbf, so both halves of xbd look at
                        // the same settlements.
                        System.Collections.Generic.List<object> lineSettlements = RT.Axis(allNodes, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { lineSettlementFilter });
                        XFunc lineTaxFilter;
                        if ((qdr != null)) {
                            lineTaxFilter = qdr;
                        }
                        else {
                            lineTaxFilter = new XFunc(nps.xbl);
                            qdr = lineTaxFilter;
                        }
                        System.Collections.Generic.List<object> lineTaxes = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { lineTaxFilter });
                        bool lineOrCategoryTax;
                        // The line tax is tried first; when found, the category and applied
                        // searches are skipped.
                        if (!RT.EBV(RT.Call(context, "exists", new System.Collections.Generic.List<object>[] { lineTaxes }))) {
                            System.Collections.Generic.List<object> categoryNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                            XFunc categoryTaxFilter;
                            if ((qds != null)) {
                                categoryTaxFilter = qds;
                            }
                            else {
                                categoryTaxFilter = new XFunc(nps.xbm);
                                qds = categoryTaxFilter;
                            }
                            System.Collections.Generic.List<object> categoryTaxes = RT.Axis(categoryNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { categoryTaxFilter });
                            lineOrCategoryTax = RT.EBV(RT.Call(context, "exists", new System.Collections.Generic.List<object>[] { categoryTaxes }));
                        }
                        else {
                            lineOrCategoryTax = true;
                        }
                        bool anyItemTax;
                        // Reached only when neither a line nor a category "M" tax exists, leaving
                        // AppliedTradeTax as the last way to pass.
                        if (!lineOrCategoryTax) {
                            System.Collections.Generic.List<object> appliedNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                            XFunc appliedTaxFilter;
                            if ((qdt != null)) {
                                appliedTaxFilter = qdt;
                            }
                            else {
                                appliedTaxFilter = new XFunc(nps.xbn);
                                qdt = appliedTaxFilter;
                            }
                            System.Collections.Generic.List<object> appliedTaxes = RT.Axis(appliedNodes, context, "child", "name", "AppliedTradeTax", "ram", new XFunc[] { appliedTaxFilter });
                            anyItemTax = RT.EBV(RT.Call(context, "exists", new System.Collections.Generic.List<object>[] { appliedTaxes }));
                        }
                        else {
                            anyItemTax = true;
                        }
                        headerAndItems = anyItemTax;
                    }
                    else {
                        headerAndItems = false;
                    }
                    result = headerAndItems;
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Filter for xbd's header taxes, comparing the current node's CategoryCode children
            /// with "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbe(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Same line-settlement filter as xau, serving xbd's absence check. A settlement passes
            /// when its sibling line document has no LineStatusReasonCode or has "DETAIL".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbf(EvalContext context) {
                bool isDetail;
                if (!RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))) {
                    isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetail = true;
                }
                return RT.B(isDetail);
            }

            /// <summary>
            /// Filter for line ApplicableTradeTax in xbd's absence check, testing CategoryCode
            /// against "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbg(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Filter for CategoryTradeTax in xbd's absence check, testing CategoryCode against
            /// "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbh(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Filter for AppliedTradeTax in xbd's absence check, testing CategoryCode against "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbi(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Filter for header ApplicableTradeTax in xbd's pairing check, cached in qdp.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbj(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// DETAIL-or-no-code line filter for xbd's pairing check, matching xbf so that both
            /// halves select the same lines.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbk(EvalContext context) {
                bool isDetail;
                if (!RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))) {
                    isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetail = true;
                }
                return RT.B(isDetail);
            }

            /// <summary>
            /// Filter for line ApplicableTradeTax in xbd's pairing check, testing CategoryCode
            /// against "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbl(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Filter for CategoryTradeTax in xbd's pairing check, testing CategoryCode against
            /// "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbm(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Filter for AppliedTradeTax in xbd's pairing check, testing CategoryCode against "M".
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbn(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Gathers SpecifiedTradeSettlementPaymentMeans at any depth and counts their TypeCode
            /// children that pass xbp. The result is the comparison of that count with zero, so a
            /// document with no payment means at all yields a zero count and a true comparison.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> xbo(EvalContext context) {
                System.Collections.Generic.List<object> paymentMeans = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null);
                XFunc typeCodeFilter;
                // xbp's delegate is created on first use and cached in qdw like the tax filters.
                if ((qdw != null)) {
                    typeCodeFilter = qdw;
                }
                else {
                    typeCodeFilter = new XFunc(nps.xbp);
                    qdw = typeCodeFilter;
                }
                System.Collections.Generic.List<object> typeCodes = RT.Axis(paymentMeans, context, "child", "name", "TypeCode", "ram", new XFunc[] { typeCodeFilter });
                // The comparison is returned directly, unlike xas and xbd, which first reduce to a
                // bool and then wrap it.
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[] { typeCodes }), RT.I(0m));
            }
        }
    }
}
