/*
 * Evaluates rule expressions over a cross-industry invoice document. Some methods select nodes
 * along fixed paths from the document root, and others test counts, attributes or TypeCode values
 * against the current node. The code-list checks look up a context variable (codeValue1 to
 * codeValue5 and codeValue17) in a separate code database document: they pick the cl element whose
 * id matches, then search its enumeration children for a matching value attribute. Every method
 * takes an EvalContext and returns a List<object>, with booleans wrapped by RT.B. The filter
 * delegates are created on first use and kept in fields for later calls.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Passes when codeValue5 is empty. Otherwise it is true only if the code database has
            /// a cl element with id 5 that holds an enumeration whose value attribute equals
            /// codeValue5. Example: a codeValue5 of length 3 takes the lookup branch, and the
            /// result is false when no enumeration value matches it.
            /// </summary>
            internal List<object> xdr(EvalContext ctx)
            {
                bool valid;
                // The negated length-zero comparison sends any non-empty code value to the lookup.
                // An empty value skips the lookup, so an absent code never fails this check.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue5") }), RT.I(decimal.Zero))))
                {
                    // Loads FACTUR-X_EXTENDED_codedb.xml through the document call and steps to
                    // its codedb child. Every code-list lookup in this class starts from that
                    // element.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    // Keeps only the cl children that satisfy the id filter. The ?? assignment
                    // builds the nps.xds delegate on the first call and reuses the one stored in
                    // qfy on later calls.
                    List<object> codeList = RT.Axis(codeDb, ctx, "child", "name", "cl", "", new XFunc[] { qfy ?? (qfy = new XFunc(nps.xds)) });
                    // The node list from the enumeration step decides the result: any matching
                    // enumeration makes it true, and no match gives false.
                    valid = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { qfz ?? (qfz = new XFunc(nps.xdt)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Filter for the cl step of xdr: compares the current node's id attribute with 5.
            /// </summary>
            internal List<object> xds(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(5L)));
            }

            /// <summary>
            /// Filter for the enumeration step: the value attribute must equal codeValue5, which is
            /// read from the context on each test.
            /// </summary>
            internal List<object> xdt(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue5"));
            }

            /// <summary>
            /// Selects the listID attribute of the current node.
            /// </summary>
            internal List<object> xdu(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Selects the listVersionID attribute of the current node.
            /// </summary>
            internal List<object> xdv(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Selects udt:DateTimeString under
            /// rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime. The path starts
            /// from RT.Root rather than the current node, so it gives the same nodes wherever in
            /// the document it is evaluated.
            /// </summary>
            internal List<object> xdw(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocument", "rsm", null), ctx, "child", "name", "IssueDateTime", "ram", null), ctx, "child", "name", "DateTimeString", "udt", null), RT.Empty() });
            }

            /// <summary>
            /// Selects the format attribute of the current node; xdy below makes the same
            /// selection.
            /// </summary>
            internal List<object> xdx(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null);
            }

            internal List<object> xdy(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Same code-list check as xdr, but for codeValue3 and the cl element with id 3. An
            /// empty codeValue3 passes, and the delegates are cached in qgg and qgh.
            /// </summary>
            internal List<object> xdz(EvalContext ctx)
            {
                bool valid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue3") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, ctx, "child", "name", "cl", "", new XFunc[] { qgg ?? (qgg = new XFunc(nps.xea)) });
                    valid = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { qgh ?? (qgh = new XFunc(nps.xeb)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Filter for the cl step of xdz: id attribute equal to 3.
            /// </summary>
            internal List<object> xea(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(3L)));
            }

            /// <summary>
            /// Filter for the enumeration step of xdz: value attribute equal to codeValue3.
            /// </summary>
            internal List<object> xeb(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue3"));
            }

            /// <summary>
            /// Selects ram:LanguageID under the document's ExchangedDocument, starting from the
            /// root.
            /// </summary>
            internal List<object> xec(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocument", "rsm", null), ctx, "child", "name", "LanguageID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Returns RT.Dot(ctx) with no further step or filter.
            /// </summary>
            internal List<object> xed(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Same code-list check as xdr, but for codeValue4 against the cl element with id 4.
            /// Its delegates are cached in qgl and qgm.
            /// </summary>
            internal List<object> xee(EvalContext ctx)
            {
                bool valid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue4") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, ctx, "child", "name", "cl", "", new XFunc[] { qgl ?? (qgl = new XFunc(nps.xef)) });
                    valid = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { qgm ?? (qgm = new XFunc(nps.xeg)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Filter for the cl step of xee: id attribute equal to 4.
            /// </summary>
            internal List<object> xef(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(4L)));
            }

            /// <summary>
            /// Filter for the enumeration step of xee: value attribute equal to codeValue4.
            /// </summary>
            internal List<object> xeg(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue4"));
            }

            /// <summary>
            /// Selects the schemeID attribute of the current node.
            /// </summary>
            internal List<object> xeh(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects ram:TypeCode under rsm:ExchangedDocument, starting from the root.
            /// </summary>
            internal List<object> xei(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocument", "rsm", null), ctx, "child", "name", "TypeCode", "ram", null), RT.Empty() });
            }

            internal List<object> xej(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Same code-list check as xdr, but for codeValue2 and the cl element with id 2. Its
            /// delegates are cached in qgr and qgs.
            /// </summary>
            internal List<object> xek(EvalContext ctx)
            {
                bool valid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue2") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, ctx, "child", "name", "cl", "", new XFunc[] { qgr ?? (qgr = new XFunc(nps.xel)) });
                    valid = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { qgs ?? (qgs = new XFunc(nps.xem)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Filter for the cl step of xek: id attribute equal to 2.
            /// </summary>
            internal List<object> xel(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(2L)));
            }

            /// <summary>
            /// Filter for the enumeration step of xek: value attribute equal to codeValue2.
            /// </summary>
            internal List<object> xem(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue2"));
            }

            /// <summary>
            /// Selects rsm:ExchangedDocumentContext directly under the root CrossIndustryInvoice
            /// element.
            /// </summary>
            internal List<object> xen(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocumentContext", "rsm", null), RT.Empty() });
            }

            /// <summary>
            /// Allows at most one BusinessProcessSpecifiedDocumentContextParameter child. A count
            /// of 0 or 1 passes, and a count of 2 fails.
            /// </summary>
            internal List<object> xeo(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one GuidelineSpecifiedDocumentContextParameter child, so both 0 and
            /// 2 fail.
            /// </summary>
            internal List<object> xep(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the BusinessProcessSpecifiedDocumentContextParameter elements under
            /// ExchangedDocumentContext, starting from the root.
            /// </summary>
            internal List<object> xeq(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocumentContext", "rsm", null), ctx, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Requires exactly one ram:ID child of the current node; a missing or repeated ID
            /// fails.
            /// </summary>
            internal List<object> xer(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the ram:ID children of BusinessProcessSpecifiedDocumentContextParameter,
            /// starting from the root.
            /// </summary>
            internal List<object> xes(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocumentContext", "rsm", null), ctx, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Selects the schemeID attribute of the current node.
            /// </summary>
            internal List<object> xet(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects the GuidelineSpecifiedDocumentContextParameter elements under
            /// ExchangedDocumentContext, starting from the root.
            /// </summary>
            internal List<object> xeu(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocumentContext", "rsm", null), ctx, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Applies the same exactly-one ram:ID count as xer to the current node.
            /// </summary>
            internal List<object> xev(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the ram:ID children of GuidelineSpecifiedDocumentContextParameter, starting
            /// from the root.
            /// </summary>
            internal List<object> xew(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "ExchangedDocumentContext", "rsm", null), ctx, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            internal List<object> xex(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Same code-list check as xdr, but for codeValue1 and the cl element with id 1. Its
            /// delegates are cached in qhf and qhg.
            /// </summary>
            internal List<object> xey(EvalContext ctx)
            {
                bool valid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue1") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, ctx, "child", "name", "cl", "", new XFunc[] { qhf ?? (qhf = new XFunc(nps.xez)) });
                    valid = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { qhg ?? (qhg = new XFunc(nps.xfa)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Filter for the cl step of xey: id attribute equal to 1.
            /// </summary>
            internal List<object> xez(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(decimal.One));
            }

            /// <summary>
            /// Filter for the enumeration step of xey: value attribute equal to codeValue1.
            /// </summary>
            internal List<object> xfa(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue1"));
            }

            internal List<object> xfb(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects rsm:SupplyChainTradeTransaction directly under the root CrossIndustryInvoice
            /// element.
            /// </summary>
            internal List<object> xfc(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), RT.Empty() });
            }

            /// <summary>
            /// Requires at least one IncludedSupplyChainTradeLineItem child. Zero line items fail,
            /// and there is no upper limit.
            /// </summary>
            internal List<object> xfd(EvalContext ctx)
            {
                return RT.Cmp(">=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the AdditionalReferencedDocument elements of ApplicableHeaderTradeAgreement,
            /// filtered through the nps.xff delegate cached in qhl.
            /// </summary>
            internal List<object> xfe(EvalContext ctx)
            {
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                List<object> documents = RT.Axis(agreement, ctx, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[] { qhl ?? (qhl = new XFunc(nps.xff)) });
                return RT.Union(new List<object>[] { documents, RT.Empty() });
            }

            /// <summary>
            /// True only if the current node's TypeCode equals none of 916, 50 and 130. Example:
            /// TypeCode 50 makes the second not() false, so the 130 test is skipped by the
            /// short-circuit &amp;&amp;; TypeCode 1 passes all three tests and yields true.
            /// </summary>
            internal List<object> xff(EvalContext ctx)
            {
                // Combines the 916 and 50 tests first; that partial result is wrapped with RT.B
                // and unwrapped by RT.EBV in the next step.
                bool notInvoicedOrValidated = RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("916")) }))
                    && RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("50")) }));
                bool result = RT.EBV(RT.B(notInvoicedOrValidated))
                    && RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("130")) }));
                return RT.B(result);
            }

            /// <summary>
            /// Returns the result of the XPath true() call, which holds wherever it is applied.
            /// </summary>
            internal List<object> xfg(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the AdditionalReferencedDocument elements of the header trade agreement,
            /// filtered through the nps.xfi delegate cached in qho.
            /// </summary>
            internal List<object> xfh(EvalContext ctx)
            {
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                List<object> documents = RT.Axis(agreement, ctx, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[] { qho ?? (qho = new XFunc(nps.xfi)) });
                return RT.Union(new List<object>[] { documents, RT.Empty() });
            }

            /// <summary>
            /// Filter used by xfh: the current node's TypeCode must equal the string 130.
            /// </summary>
            internal List<object> xfi(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Requires exactly one IssuerAssignedID child of the current node.
            /// </summary>
            internal List<object> xfj(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one TypeCode child of the current node.
            /// </summary>
            internal List<object> xfk(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the AttachmentBinaryObject children of the referenced documents that pass
            /// the nps.xfm filter. A document without an attachment adds nothing to the union.
            /// </summary>
            internal List<object> xfl(EvalContext ctx)
            {
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                List<object> documents = RT.Axis(agreement, ctx, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[] { qhs ?? (qhs = new XFunc(nps.xfm)) });
                List<object> attachments = RT.Axis(documents, ctx, "child", "name", "AttachmentBinaryObject", "ram", null);
                return RT.Union(new List<object>[] { attachments, RT.Empty() });
            }

            /// <summary>
            /// Filter used by xfl: TypeCode equal to the string 130.
            /// </summary>
            internal List<object> xfm(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Returns the result of the XPath true() call.
            /// </summary>
            internal List<object> xfn(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects qdt:DateTimeString under FormattedIssueDateTime for the referenced documents
            /// that pass the nps.xfp filter. This step uses the qdt prefix, while xdw uses udt for
            /// the invoice issue date.
            /// </summary>
            internal List<object> xfo(EvalContext ctx)
            {
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                List<object> documents = RT.Axis(agreement, ctx, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[] { qhv ?? (qhv = new XFunc(nps.xfp)) });
                List<object> dateStrings = RT.Axis(RT.Axis(documents, ctx, "child", "name", "FormattedIssueDateTime", "ram", null), ctx, "child", "name", "DateTimeString", "qdt", null);
                return RT.Union(new List<object>[] { dateStrings, RT.Empty() });
            }

            /// <summary>
            /// Filter used by xfo: TypeCode equal to the string 130.
            /// </summary>
            internal List<object> xfp(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Selects the format attribute of the current node; xfr makes the same selection.
            /// </summary>
            internal List<object> xfq(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null);
            }

            internal List<object> xfr(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Same code-list check as xdr, but for codeValue17 and the cl element with id 17. Its
            /// delegates are cached in qhz and qia.
            /// </summary>
            internal List<object> xfs(EvalContext ctx)
            {
                bool valid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue17") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, ctx, "child", "name", "cl", "", new XFunc[] { qhz ?? (qhz = new XFunc(nps.xft)) });
                    valid = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { qia ?? (qia = new XFunc(nps.xfu)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Filter for the cl step of xfs: id attribute equal to 17.
            /// </summary>
            internal List<object> xft(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(17L)));
            }

            /// <summary>
            /// Filter for the enumeration step of xfs: value attribute equal to codeValue17.
            /// </summary>
            internal List<object> xfu(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue17"));
            }
        }
    }
}
