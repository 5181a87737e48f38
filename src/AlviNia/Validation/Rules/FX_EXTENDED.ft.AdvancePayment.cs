/*
 * Evaluates XPath-style rule pieces over a CrossIndustryInvoice document, each method taking an
 * EvalContext and returning a List<object>. Path methods start at the document root and step
 * through SupplyChainTradeTransaction, ApplicableHeaderTradeSettlement and SpecifiedAdvancePayment
 * down to children of IncludedTradeTax or InvoiceSpecifiedReferencedDocument. Count methods
 * require exactly one named child under the context node, and attribute methods read attributes
 * such as currencyID, listID or format from it. Code-list methods accept a codeValue variable when
 * it is empty, or when an external code database file lists it under a numbered cl element. Those
 * methods build their XFunc predicates on first use and keep them in fields, so the predicate
 * methods run through the cached delegates rather than being called by name.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Code-list check for the variable codeValue17. It is true when the variable is empty,
            /// or when FACTUR-X_EXTENDED_codedb.xml has a codedb root holding a cl element whose id
            /// is 17, and that cl element has an enumeration child whose value attribute equals the
            /// variable.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zit(EvalContext c3234)
            {
                // The C# || short-circuits, so the code database is only opened and searched when
                // codeValue17 has at least one character. An empty value gives string-length 0 and
                // passes at once; a value such as "S" gives 1 and falls through to the lookup. The
                // ?? assignments create each predicate delegate once and store it in slv or slw,
                // so later evaluations reuse the same instances.
                bool t3234 = /* or-expr */
                    RT.EBV(
                        /* comparison */
                        RT.Cmp(
                            "=",
                            /* isGeneralComparison */false,
                            RT.Call(c3234, "string-length", RT.Var(c3234, "codeValue17")),
                            RT.I(decimal.Zero)))
                     || RT.EBV(
                         RT.Axis(
                             RT.Axis(
                                 RT.Axis(
                                     RT.Filter(RT.Call(c3234, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c3234, null),
                                     c3234,
                                     "child",
                                     "name",
                                     "codedb",
                                     ""),
                                 c3234,
                                 "child",
                                 "name",
                                 "cl",
                                 "",
                                 /* predicates */
                                 new XFunc[]
                                 {
                                     slv ?? (slv = new XFunc(nps.ziu))
                                 }),
                             c3234,
                             "child",
                             "name",
                             "enumeration",
                             "",
                             /* predicates */
                             new XFunc[]
                             {
                                 slw ?? (slw = new XFunc(nps.ziv))
                             }));
                // t3234 holds the combined outcome. The lookup branch counts as true when the
                // enumeration path yields at least one node, judged by effective boolean value, so
                // an unknown code or a missing cl with id 17 makes it false.
                return RT.B(t3234);
            }

            /// <summary>
            /// Predicate for the cl step of zit. It keeps a cl element only when its id attribute
            /// equals the literal 17, with the same non-general comparison flag as the outer
            /// string-length test.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ziu(EvalContext c3235)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3235), c3235, "attribute", "name", "id", ""), RT.I(17));
            }

            /// <summary>
            /// Predicate for the enumeration step of zit. It keeps an enumeration element whose
            /// value attribute equals codeValue17, so matching needs an exact value under a cl
            /// element that already passed the id filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ziv(EvalContext c3236)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3236), c3236, "attribute", "name", "value", ""), RT.Var(c3236, "codeValue17"));
            }

            /// <summary>
            /// Selects the IncludedTradeTax elements under SpecifiedAdvancePayment. The first two
            /// steps use the rsm prefix and the remaining steps use ram, so a document whose
            /// elements carry different prefixes or namespaces matches nothing here. If any step
            /// finds no element, the whole path comes out empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ziw(EvalContext c3237)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Root(c3237), c3237, "child", "name", "CrossIndustryInvoice", "rsm"),
                                    c3237,
                                    "child",
                                    "name",
                                    "SupplyChainTradeTransaction",
                                    "rsm"),
                                c3237,
                                "child",
                                "name",
                                "ApplicableHeaderTradeSettlement",
                                "ram"),
                            c3237,
                            "child",
                            "name",
                            "SpecifiedAdvancePayment",
                            "ram"),
                        c3237,
                        "child",
                        "name",
                        "IncludedTradeTax",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Asserts that the context node has exactly one ram:CalculatedAmount child. A count of
            /// 1 passes, while 0 (missing) or 2 (repeated) both fail the equality.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zix(EvalContext c3238)
            {
                return RT.Cmp("=", false, RT.Call(c3238, "count", RT.Axis(RT.Dot(c3238), c3238, "child", "name", "CalculatedAmount", "ram")), RT.I(decimal.One));
            }

            /// <summary>
            /// Asserts that the context node has exactly one ram:TypeCode child. A missing or a
            /// duplicated TypeCode makes the count differ from 1, so the test fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ziy(EvalContext c3239)
            {
                return RT.Cmp("=", false, RT.Call(c3239, "count", RT.Axis(RT.Dot(c3239), c3239, "child", "name", "TypeCode", "ram")), RT.I(decimal.One));
            }

            /// <summary>
            /// Asserts that the context node has exactly one ram:CategoryCode child, with the same
            /// count-equals-one rule as zix and ziy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ziz(EvalContext c3240)
            {
                return RT.Cmp("=", false, RT.Call(c3240, "count", RT.Axis(RT.Dot(c3240), c3240, "child", "name", "CategoryCode", "ram")), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the AllowanceChargeBasisAmount children of every IncludedTradeTax reached by
            /// ziw's path, one step deeper. It yields nothing when the tax element or this child is
            /// absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zja(EvalContext c3241)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3241), c3241, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3241,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3241,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3241,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3241,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3241,
                        "child",
                        "name",
                        "AllowanceChargeBasisAmount",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Calls the XPath true() function. The outcome never depends on the context node, so
            /// it holds for any node it is evaluated on.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjb(EvalContext c3242)
            {
                return RT.Call(c3242, "true");
            }

            /// <summary>
            /// Selects the BasisAmount children of each IncludedTradeTax under
            /// SpecifiedAdvancePayment, walking the full path from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjc(EvalContext c3243)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3243), c3243, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3243,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3243,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3243,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3243,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3243,
                        "child",
                        "name",
                        "BasisAmount",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true() and takes nothing from the context node, so it passes for every
            /// node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjd(EvalContext c3244)
            {
                return RT.Call(c3244, "true");
            }

            /// <summary>
            /// Selects the CalculatedAmount children of each advance-payment IncludedTradeTax.
            /// These are the same elements whose count zix limits to one, but here they are reached
            /// from the document root rather than from a context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zje(EvalContext c3245)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3245), c3245, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3245,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3245,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3245,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3245,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3245,
                        "child",
                        "name",
                        "CalculatedAmount",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Reads the currencyID attribute of the context node. When the node has no such
            /// attribute, the step yields an empty result rather than an empty string.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjf(EvalContext c3246)
            {
                return RT.Axis(RT.Dot(c3246), c3246, "attribute", "name", "currencyID", "");
            }

            /// <summary>
            /// Selects the CategoryCode children of each advance-payment IncludedTradeTax, from the
            /// document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjg(EvalContext c3247)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3247), c3247, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3247,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3247,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3247,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3247,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3247,
                        "child",
                        "name",
                        "CategoryCode",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Returns the context item (.) itself. For example, when it runs on a CategoryCode
            /// element, the result is that element, so its text value is what later comparisons
            /// see.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjh(EvalContext c3248)
            {
                return RT.Dot(c3248);
            }

            /// <summary>
            /// Code-list check for codeValue24 against the cl element whose id is 24 in the same
            /// code database file. An empty variable passes without a lookup.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zji(EvalContext c3249)
            {
                // As in zit, || skips the document lookup when codeValue24 has length 0. Here the
                // two predicate delegates are cached in smk and sml, each built once by its ??
                // assignment.
                bool t3249 = /* or-expr */
                    RT.EBV(
                        /* comparison */
                        RT.Cmp(
                            "=",
                            /* isGeneralComparison */false,
                            RT.Call(c3249, "string-length", RT.Var(c3249, "codeValue24")),
                            RT.I(decimal.Zero)))
                     || RT.EBV(
                         RT.Axis(
                             RT.Axis(
                                 RT.Axis(
                                     RT.Filter(RT.Call(c3249, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c3249, null),
                                     c3249,
                                     "child",
                                     "name",
                                     "codedb",
                                     ""),
                                 c3249,
                                 "child",
                                 "name",
                                 "cl",
                                 "",
                                 /* predicates */
                                 new XFunc[]
                                 {
                                     smk ?? (smk = new XFunc(nps.zjj))
                                 }),
                             c3249,
                             "child",
                             "name",
                             "enumeration",
                             "",
                             /* predicates */
                             new XFunc[]
                             {
                                 sml ?? (sml = new XFunc(nps.zjk))
                             }));
                // The result is false only when codeValue24 is non-empty and no enumeration under
                // a cl element with id 24 carries that exact value.
                return RT.B(t3249);
            }

            /// <summary>
            /// Predicate for the cl step of zji. It keeps cl elements whose id attribute equals 24.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjj(EvalContext c3250)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3250), c3250, "attribute", "name", "id", ""), RT.I(24));
            }

            /// <summary>
            /// Predicate for the enumeration step of zji. It matches the value attribute against
            /// codeValue24.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjk(EvalContext c3251)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3251), c3251, "attribute", "name", "value", ""), RT.Var(c3251, "codeValue24"));
            }

            /// <summary>
            /// Selects the DueDateTypeCode children of each advance-payment IncludedTradeTax. The
            /// result is empty when the element is not present.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjl(EvalContext c3252)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3252), c3252, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3252,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3252,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3252,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3252,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3252,
                        "child",
                        "name",
                        "DueDateTypeCode",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true(), independent of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjm(EvalContext c3253)
            {
                return RT.Call(c3253, "true");
            }

            /// <summary>
            /// Selects the ExemptionReasonCode children of each advance-payment IncludedTradeTax,
            /// from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjn(EvalContext c3254)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3254), c3254, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3254,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3254,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3254,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3254,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3254,
                        "child",
                        "name",
                        "ExemptionReasonCode",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Returns the context item (.) unchanged, for example an ExemptionReasonCode element
            /// when it runs on one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjo(EvalContext c3255)
            {
                return RT.Dot(c3255);
            }

            /// <summary>
            /// Code-list check for codeValue25 against the cl element with id 25 in the code
            /// database file. It passes outright when the variable is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjp(EvalContext c3256)
            {
                // || keeps the document lookup from running when codeValue25 has length 0. Its
                // predicates are cached in smr and sms on first use.
                bool t3256 = /* or-expr */
                    RT.EBV(
                        /* comparison */
                        RT.Cmp(
                            "=",
                            /* isGeneralComparison */false,
                            RT.Call(c3256, "string-length", RT.Var(c3256, "codeValue25")),
                            RT.I(decimal.Zero)))
                     || RT.EBV(
                         RT.Axis(
                             RT.Axis(
                                 RT.Axis(
                                     RT.Filter(RT.Call(c3256, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c3256, null),
                                     c3256,
                                     "child",
                                     "name",
                                     "codedb",
                                     ""),
                                 c3256,
                                 "child",
                                 "name",
                                 "cl",
                                 "",
                                 /* predicates */
                                 new XFunc[]
                                 {
                                     smr ?? (smr = new XFunc(nps.zjq))
                                 }),
                             c3256,
                             "child",
                             "name",
                             "enumeration",
                             "",
                             /* predicates */
                             new XFunc[]
                             {
                                 sms ?? (sms = new XFunc(nps.zjr))
                             }));
                // The result is true if either branch held. For example, a non-empty codeValue25
                // found under the cl element with id 25 passes, and the same value absent from
                // that list fails.
                return RT.B(t3256);
            }

            /// <summary>
            /// Predicate for the cl step of zjp. It keeps cl elements whose id attribute equals 25.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjq(EvalContext c3257)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3257), c3257, "attribute", "name", "id", ""), RT.I(25));
            }

            /// <summary>
            /// Predicate for the enumeration step of zjp. It compares the value attribute with
            /// codeValue25.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjr(EvalContext c3258)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3258), c3258, "attribute", "name", "value", ""), RT.Var(c3258, "codeValue25"));
            }

            /// <summary>
            /// Reads the listID attribute of the context node. When the attribute is absent, the
            /// result is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjs(EvalContext c3259)
            {
                return RT.Axis(RT.Dot(c3259), c3259, "attribute", "name", "listID", "");
            }

            /// <summary>
            /// Reads the listVersionID attribute of the context node, yielding nothing when it is
            /// absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjt(EvalContext c3260)
            {
                return RT.Axis(RT.Dot(c3260), c3260, "attribute", "name", "listVersionID", "");
            }

            /// <summary>
            /// Selects the LineTotalBasisAmount children of each advance-payment IncludedTradeTax,
            /// from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zju(EvalContext c3261)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3261), c3261, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3261,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3261,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3261,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3261,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3261,
                        "child",
                        "name",
                        "LineTotalBasisAmount",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true(); no part of the context node affects the result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjv(EvalContext c3262)
            {
                return RT.Call(c3262, "true");
            }

            /// <summary>
            /// Selects the TaxPointDate children of each advance-payment IncludedTradeTax, from the
            /// document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjw(EvalContext c3263)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3263), c3263, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3263,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3263,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3263,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3263,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3263,
                        "child",
                        "name",
                        "TaxPointDate",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true() for any context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjx(EvalContext c3264)
            {
                return RT.Call(c3264, "true");
            }

            /// <summary>
            /// Selects the TypeCode children of each advance-payment IncludedTradeTax. These are
            /// the same elements whose per-node count ziy requires to be one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjy(EvalContext c3265)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3265), c3265, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3265,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3265,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3265,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3265,
                            "child",
                            "name",
                            "IncludedTradeTax",
                            "ram"),
                        c3265,
                        "child",
                        "name",
                        "TypeCode",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Returns the context item (.) as is, for example a TypeCode element when it runs on
            /// one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zjz(EvalContext c3266)
            {
                return RT.Dot(c3266);
            }

            /// <summary>
            /// Code-list check for codeValue26 against the cl element with id 26 in the code
            /// database file. An empty value passes without the file being read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zka(EvalContext c3267)
            {
                // The first operand of || tests for a zero-length codeValue26; only when that is
                // false does the lookup run, using the predicate delegates cached in snc and snd.
                bool t3267 = /* or-expr */
                    RT.EBV(
                        /* comparison */
                        RT.Cmp(
                            "=",
                            /* isGeneralComparison */false,
                            RT.Call(c3267, "string-length", RT.Var(c3267, "codeValue26")),
                            RT.I(decimal.Zero)))
                     || RT.EBV(
                         RT.Axis(
                             RT.Axis(
                                 RT.Axis(
                                     RT.Filter(RT.Call(c3267, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c3267, null),
                                     c3267,
                                     "child",
                                     "name",
                                     "codedb",
                                     ""),
                                 c3267,
                                 "child",
                                 "name",
                                 "cl",
                                 "",
                                 /* predicates */
                                 new XFunc[]
                                 {
                                     snc ?? (snc = new XFunc(nps.zkb))
                                 }),
                             c3267,
                             "child",
                             "name",
                             "enumeration",
                             "",
                             /* predicates */
                             new XFunc[]
                             {
                                 snd ?? (snd = new XFunc(nps.zkc))
                             }));
                // The result is false only for a non-empty codeValue26 that no enumeration value
                // under a cl element with id 26 matches.
                return RT.B(t3267);
            }

            /// <summary>
            /// Predicate for the cl step of zka. It keeps cl elements whose id attribute equals 26.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkb(EvalContext c3268)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3268), c3268, "attribute", "name", "id", ""), RT.I(26));
            }

            /// <summary>
            /// Predicate for the enumeration step of zka. It requires the value attribute to equal
            /// codeValue26.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkc(EvalContext c3269)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3269), c3269, "attribute", "name", "value", ""), RT.Var(c3269, "codeValue26"));
            }

            /// <summary>
            /// Selects the InvoiceSpecifiedReferencedDocument children of SpecifiedAdvancePayment.
            /// This path is five steps from the root, one fewer than the IncludedTradeTax child
            /// paths, and the following path methods build on it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkd(EvalContext c3270)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Root(c3270), c3270, "child", "name", "CrossIndustryInvoice", "rsm"),
                                    c3270,
                                    "child",
                                    "name",
                                    "SupplyChainTradeTransaction",
                                    "rsm"),
                                c3270,
                                "child",
                                "name",
                                "ApplicableHeaderTradeSettlement",
                                "ram"),
                            c3270,
                            "child",
                            "name",
                            "SpecifiedAdvancePayment",
                            "ram"),
                        c3270,
                        "child",
                        "name",
                        "InvoiceSpecifiedReferencedDocument",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Asserts exactly one ram:IssuerAssignedID child under the context node. A count of 0
            /// or of 2 or more fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zke(EvalContext c3271)
            {
                return RT.Cmp("=", false, RT.Call(c3271, "count", RT.Axis(RT.Dot(c3271), c3271, "child", "name", "IssuerAssignedID", "ram")), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the AttachmentBinaryObject children of each referenced document under
            /// SpecifiedAdvancePayment, from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkf(EvalContext c3272)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3272), c3272, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3272,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3272,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3272,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3272,
                            "child",
                            "name",
                            "InvoiceSpecifiedReferencedDocument",
                            "ram"),
                        c3272,
                        "child",
                        "name",
                        "AttachmentBinaryObject",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true() regardless of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkg(EvalContext c3273)
            {
                return RT.Call(c3273, "true");
            }

            /// <summary>
            /// Selects the DateTimeString elements inside FormattedIssueDateTime of each referenced
            /// document. This is the deepest path here, and its last step uses the qdt prefix
            /// instead of ram, so the element must carry that prefix's namespace to match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkh(EvalContext c3274)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Axis(RT.Root(c3274), c3274, "child", "name", "CrossIndustryInvoice", "rsm"),
                                            c3274,
                                            "child",
                                            "name",
                                            "SupplyChainTradeTransaction",
                                            "rsm"),
                                        c3274,
                                        "child",
                                        "name",
                                        "ApplicableHeaderTradeSettlement",
                                        "ram"),
                                    c3274,
                                    "child",
                                    "name",
                                    "SpecifiedAdvancePayment",
                                    "ram"),
                                c3274,
                                "child",
                                "name",
                                "InvoiceSpecifiedReferencedDocument",
                                "ram"),
                            c3274,
                            "child",
                            "name",
                            "FormattedIssueDateTime",
                            "ram"),
                        c3274,
                        "child",
                        "name",
                        "DateTimeString",
                        "qdt"),
                    RT.Empty());
            }

            /// <summary>
            /// Reads the format attribute of the context node, yielding nothing when it is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zki(EvalContext c3275)
            {
                return RT.Axis(RT.Dot(c3275), c3275, "attribute", "name", "format", "");
            }

            /// <summary>
            /// Reads the format attribute of the context node. It builds the same expression as zki
            /// but is a separate method that returns its own result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkj(EvalContext c3276)
            {
                return RT.Axis(RT.Dot(c3276), c3276, "attribute", "name", "format", "");
            }

            /// <summary>
            /// Code-list check with the same test as zit: codeValue17 must be empty or listed under
            /// the cl element with id 17. It uses its own cached delegates snm and snn, so it
            /// shares no delegate instances with zit.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkk(EvalContext c3277)
            {
                // || again skips the code database lookup when codeValue17 has length 0. Otherwise
                // both predicates filter the path from the codedb root.
                bool t3277 = /* or-expr */
                    RT.EBV(
                        /* comparison */
                        RT.Cmp(
                            "=",
                            /* isGeneralComparison */false,
                            RT.Call(c3277, "string-length", RT.Var(c3277, "codeValue17")),
                            RT.I(decimal.Zero)))
                     || RT.EBV(
                         RT.Axis(
                             RT.Axis(
                                 RT.Axis(
                                     RT.Filter(RT.Call(c3277, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c3277, null),
                                     c3277,
                                     "child",
                                     "name",
                                     "codedb",
                                     ""),
                                 c3277,
                                 "child",
                                 "name",
                                 "cl",
                                 "",
                                 /* predicates */
                                 new XFunc[]
                                 {
                                     snm ?? (snm = new XFunc(nps.zkl))
                                 }),
                             c3277,
                             "child",
                             "name",
                             "enumeration",
                             "",
                             /* predicates */
                             new XFunc[]
                             {
                                 snn ?? (snn = new XFunc(nps.zkm))
                             }));
                // The result is true when codeValue17 is empty or matches an enumeration value
                // under a cl element with id 17, the same outcome zit gives for the same variable.
                return RT.B(t3277);
            }

            /// <summary>
            /// Predicate for the cl step of zkk. It keeps cl elements whose id attribute equals 17.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkl(EvalContext c3278)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3278), c3278, "attribute", "name", "id", ""), RT.I(17));
            }

            /// <summary>
            /// Predicate for the enumeration step of zkk. It matches the value attribute against
            /// codeValue17.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkm(EvalContext c3279)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3279), c3279, "attribute", "name", "value", ""), RT.Var(c3279, "codeValue17"));
            }

            /// <summary>
            /// Selects the IssuerAssignedID children of each referenced document under
            /// SpecifiedAdvancePayment, walking from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkn(EvalContext c3280)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3280), c3280, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3280,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3280,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3280,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3280,
                            "child",
                            "name",
                            "InvoiceSpecifiedReferencedDocument",
                            "ram"),
                        c3280,
                        "child",
                        "name",
                        "IssuerAssignedID",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Reads the schemeID attribute of the context node. When the attribute is absent, the
            /// result is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zko(EvalContext c3281)
            {
                return RT.Axis(RT.Dot(c3281), c3281, "attribute", "name", "schemeID", "");
            }

            /// <summary>
            /// Selects the LineID children of each referenced document under
            /// SpecifiedAdvancePayment, from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkp(EvalContext c3282)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3282), c3282, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3282,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3282,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3282,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3282,
                            "child",
                            "name",
                            "InvoiceSpecifiedReferencedDocument",
                            "ram"),
                        c3282,
                        "child",
                        "name",
                        "LineID",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true(), so it holds for any context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkq(EvalContext c3283)
            {
                return RT.Call(c3283, "true");
            }

            /// <summary>
            /// Selects the Name children of each referenced document under SpecifiedAdvancePayment,
            /// from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkr(EvalContext c3284)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3284), c3284, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3284,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3284,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3284,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3284,
                            "child",
                            "name",
                            "InvoiceSpecifiedReferencedDocument",
                            "ram"),
                        c3284,
                        "child",
                        "name",
                        "Name",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true() with no dependence on the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zks(EvalContext c3285)
            {
                return RT.Call(c3285, "true");
            }

            /// <summary>
            /// Selects the ReferenceTypeCode children of each referenced document under
            /// SpecifiedAdvancePayment, from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkt(EvalContext c3286)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3286), c3286, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3286,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3286,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3286,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3286,
                            "child",
                            "name",
                            "InvoiceSpecifiedReferencedDocument",
                            "ram"),
                        c3286,
                        "child",
                        "name",
                        "ReferenceTypeCode",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Evaluates true() for every context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zku(EvalContext c3287)
            {
                return RT.Call(c3287, "true");
            }

            /// <summary>
            /// Selects the TypeCode children of each referenced document. These sit under
            /// InvoiceSpecifiedReferencedDocument rather than IncludedTradeTax, so they are
            /// distinct from the elements zjy selects.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkv(EvalContext c3288)
            {
                return RT.Union(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(RT.Root(c3288), c3288, "child", "name", "CrossIndustryInvoice", "rsm"),
                                        c3288,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm"),
                                    c3288,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram"),
                                c3288,
                                "child",
                                "name",
                                "SpecifiedAdvancePayment",
                                "ram"),
                            c3288,
                            "child",
                            "name",
                            "InvoiceSpecifiedReferencedDocument",
                            "ram"),
                        c3288,
                        "child",
                        "name",
                        "TypeCode",
                        "ram"),
                    RT.Empty());
            }

            /// <summary>
            /// Returns the context item (.) unchanged, for example a referenced document's TypeCode
            /// element when it runs on one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> zkw(EvalContext c3289)
            {
                return RT.Dot(c3289);
            }
        }
    }
}
