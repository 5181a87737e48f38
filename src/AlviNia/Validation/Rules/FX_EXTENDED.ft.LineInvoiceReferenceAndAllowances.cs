/*
 * Builds, as nested calls, XPath-style expressions for a validation rule set over an XML document
 * whose root element is CrossIndustryInvoice, each method taking an EvalContext and returning a
 * List<object>. Path methods walk from the root through SupplyChainTradeTransaction,
 * IncludedSupplyChainTradeLineItem and SpecifiedLineTradeSettlement to nodes under
 * InvoiceReferencedDocument, ReceivableSpecifiedTradeAccountingAccount or
 * SpecifiedTradeAllowanceCharge. Context methods read one attribute of the context node, compare a
 * count or a value, or call "true". Code-list checks look a variable up in a separate XML file and
 * pass whenever that variable is empty. Allowance paths are filtered by predicates taken from nps
 * once and kept in fields for later calls.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;


    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Path to the qdt DateTimeString under FormattedIssueDateTime of each line's
            /// InvoiceReferencedDocument.
            /// </summary>
            internal List<object> aazw(EvalContext context)
            {
                // The names are passed innermost first: root, then rsm CrossIndustryInvoice and
                // SupplyChainTradeTransaction, then the ram steps down to FormattedIssueDateTime,
                // and finally qdt DateTimeString. The second operand of the union is always
                // RT.Empty(), so the path in slot 0 is the only one that can add nodes.
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null), RT.Empty()});
            }

            /// <summary>
            /// Reads the unprefixed format attribute of the context node. aazy has exactly the same
            /// body, so a change to one does not reach the other.
            /// </summary>
            internal List<object> aazx(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Has the same body as aazx and also reads the format attribute of the context node.
            /// </summary>
            internal List<object> aazy(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }

            internal List<object> aazz(EvalContext context)
            {
                bool u;
                // Branch taken only when string-length(codeValue17) is not 0, so an empty value
                // never reaches the code-list lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                    {RT.Var(context, "codeValue17")}), RT.I(0m))))
                {
                    // Opens the XML file named by the literal, runs it through RT.Filter with no
                    // predicate, and steps to its unprefixed codedb child. The file name is fixed,
                    // so every call reads the same list.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                        {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                    // The locals b through g are the arguments of the next RT.Axis call, in the
                    // same order as the inline calls elsewhere: context, axis "child", test
                    // "name", local name "cl", an empty prefix, and a predicate array.
                    EvalContext   b = context;
                    string        c = "child";
                    string        d = "name";
                    string        e = "cl";
                    string        f = "";
                    // g and h point to the same one-element array, so the predicate stored through
                    // h[i] below is the one passed as g.
                    XFunc[]       g = new XFunc[1];
                    XFunc[]       h = g;
                    int           i = 0;
                    XFunc         j;
                    // udr caches the predicate on the cl step. The first call reads nps.abaa and
                    // stores it, and later calls reuse the field without reading nps again. The
                    // field is only paired with the member whose name matches the abaa method
                    // below, which tests @id = 17.
                    if (udr != null)
                    {
                        j = udr;
                    }
                    else
                    {
                        j = nps.abaa;
                        udr = j;
                    }

                    // Must run before the RT.Axis call on the next line, because that call
                    // receives g, the same array, and would otherwise get a null entry.
                    h[i] = j;
                    // k is the set of cl elements whose id passes the predicate in udr.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext  l = context;
                    string       m = "child";
                    string       n = "name";
                    string       o = "enumeration";
                    string       p = "";
                    // Second predicate array, for the enumeration step under the cl elements in k;
                    // q and r alias it in the same way g and h do.
                    XFunc[]      q = new XFunc[1];
                    XFunc[]      r = q;
                    int          s = 0;
                    XFunc        t;
                    // uds caches nps.abab in the same way udr caches nps.abaa. abab matches the
                    // enumeration's value attribute against codeValue17.
                    if (uds != null)
                    {
                        t = uds;
                    }
                    else
                    {
                        t = nps.abab;
                        uds = t;
                    }

                    r[s] = t;
                    // The check passes when RT.EBV reports that at least one matching enumeration
                    // entry exists. For a value that is absent from cl 17, the selection yields
                    // nothing.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                } else
                {
                    // An empty codeValue17, with string length 0, counts as passing, so an absent
                    // value is never reported by this check.
                    u = true;
                }

                // The bool is turned back into the List<object> form that every method here
                // returns.
                return RT.B(u);
            }

            /// <summary>
            /// Predicate for the cl step of aazz: the id attribute of the context node compared
            /// with 17 using "=" and a false flag.
            /// </summary>
            internal List<object> abaa(EvalContext context)
            {
                // The literal is built with RT.I from the decimal 17m. The codedb id it selects
                // must be the same list the codeValue17 variable refers to.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
                              RT.I(17m));
            }

            /// <summary>
            /// Predicate for the enumeration step of aazz: its value attribute compared with the
            /// variable codeValue17.
            /// </summary>
            internal List<object> abab(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
                              RT.Var(context, "codeValue17"));
            }

            /// <summary>
            /// Path to IssuerAssignedID under each line's InvoiceReferencedDocument, built the same
            /// way as aazw, with a union against RT.Empty().
            /// </summary>
            internal List<object> abac(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads the schemeID attribute of the context node, with an empty prefix.
            /// </summary>
            internal List<object> abad(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Path to the ram LineID child of each line's InvoiceReferencedDocument.
            /// </summary>
            internal List<object> abae(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Same body as abad: reads the schemeID attribute of the context node.
            /// </summary>
            internal List<object> abaf(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Path to the ram Name child of each line's InvoiceReferencedDocument.
            /// </summary>
            internal List<object> abag(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls "true" with an empty argument array, so the result does not depend on the
            /// context node.
            /// </summary>
            internal List<object> abah(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ReferenceTypeCode under each line's InvoiceReferencedDocument.
            /// </summary>
            internal List<object> abai(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Constant "true" call, the same as abah.
            /// </summary>
            internal List<object> abaj(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to the ram TypeCode child of each line's InvoiceReferencedDocument.
            /// </summary>
            internal List<object> abak(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Returns RT.Dot(context) unchanged, the context node used as a value.
            /// </summary>
            internal List<object> abal(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Code-list check with the same structure as aazz, but for the variable codeValue33
            /// and the cl whose id is 33. Its caches are uee and uef.
            /// </summary>
            internal List<object> abam(EvalContext context)
            {
                bool u;
                // An empty codeValue33 skips the lookup and passes. Only a non-empty value is
                // checked against the file.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                    {RT.Var(context, "codeValue33")}), RT.I(0m))))
                {
                    // Opens the same fixed file as aazz and steps to codedb before filtering the
                    // cl lists.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                        {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                    EvalContext   b = context;
                    string        c = "child";
                    string        d = "name";
                    string        e = "cl";
                    string        f = "";
                    XFunc[]       g = new XFunc[1];
                    XFunc[]       h = g;
                    int           i = 0;
                    XFunc         j;
                    // uee holds nps.aban after the first call; aban below tests @id = 33. g is
                    // filled through its alias h before the RT.Axis call.
                    if (uee != null)
                    {
                        j = uee;
                    }
                    else
                    {
                        j = nps.aban;
                        uee = j;
                    }

                    h[i] = j;
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext  l = context;
                    string       m = "child";
                    string       n = "name";
                    string       o = "enumeration";
                    string       p = "";
                    XFunc[]      q = new XFunc[1];
                    XFunc[]      r = q;
                    int          s = 0;
                    XFunc        t;
                    if (uef != null)
                    {
                        t = uef;
                    }
                    else
                    {
                        t = nps.abao;
                        uef = t;
                    }

                    r[s] = t;
                    // The result comes from RT.EBV of the enumeration entries whose value equals
                    // codeValue33, within cl 33; uef caches nps.abao for that test.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                } else
                {
                    // The empty case passes, as in aazz.
                    u = true;
                }

                return RT.B(u);
            }

            /// <summary>
            /// Predicate for the cl step of abam: the id attribute compared with 33.
            /// </summary>
            internal List<object> aban(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
                              RT.I(33m));
            }

            /// <summary>
            /// Predicate for the enumeration step of abam: the value attribute compared with the
            /// variable codeValue33.
            /// </summary>
            internal List<object> abao(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
                              RT.Var(context, "codeValue33"));
            }

            /// <summary>
            /// Path to the ram URIID child of each line's InvoiceReferencedDocument.
            /// </summary>
            internal List<object> abap(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Constant "true" call with no arguments.
            /// </summary>
            internal List<object> abaq(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ID under ReceivableSpecifiedTradeAccountingAccount in each line's
            /// SpecifiedLineTradeSettlement. Unlike the paths above, it does not pass through
            /// InvoiceReferencedDocument.
            /// </summary>
            internal List<object> abar(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ReceivableSpecifiedTradeAccountingAccount", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads the schemeID attribute of the context node.
            /// </summary>
            internal List<object> abas(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Path to the SpecifiedTradeAllowanceCharge elements of each line's settlement,
            /// filtered by abau. Only charges whose ChargeIndicator/Indicator equals neither
            /// "false" nor "true" are kept.
            /// </summary>
            internal List<object> abat(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                // d stops at SpecifiedLineTradeSettlement; the filtered step to
                // SpecifiedTradeAllowanceCharge is applied to d below with the locals e through j.
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                // The only step here that carries a predicate. The earlier steps pass null for
                // their predicate array.
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                // uel caches nps.abau on first use. Each allowance-path method has its own cache
                // field, so these fields are not shared.
                if (uel != null)
                {
                    m = uel;
                }
                else
                {
                    m = nps.abau;
                    uel = m;
                }

                k[l]  = m;
                // Stores the filtered step in slot 0 through b, which aliases aResult.
                b[c]  = RT.Axis(d, e, f, g, h, i, j);
                // Slot 1 is always RT.Empty(), so the union adds no other nodes.
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate that passes only when the indicator is neither "false" nor "true". Trace:
            /// "false" makes the outer not(...) false, so the result is false; "true" passes the
            /// first test but the inner not(...) gives false; a value such as "1" passes both tests
            /// and gives true.
            /// </summary>
            internal List<object> abau(EvalContext context)
            {
                bool a;
                // First test, not(Indicator = "false"). Both tests go through ram ChargeIndicator
                // and then udt Indicator.
                if (RT.EBV(RT.Call(context, "not", new List<object>[]
                    {RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"))})))
                {
                    // Evaluated only when the first test held, which mirrors a short-circuiting
                    // "and" of the two not(...) tests.
                    a = RT.EBV(RT.Call(context, "not", new List<object>[]
                        {RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"))}));
                }
                else
                {
                    // The indicator equals "false", so the second test is skipped and the
                    // predicate fails.
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Constant "true" call with no arguments.
            /// </summary>
            internal List<object> abav(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Same path as abat, but the predicate is abax, so only charges whose indicator equals
            /// "false" are kept. The cache field is ueo.
            /// </summary>
            internal List<object> abaw(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                // ueo caches nps.abax on the first call; after that nps is not read again by this
                // method.
                if (ueo != null)
                {
                    m = ueo;
                }
                else
                {
                    m = nps.abax;
                    ueo = m;
                }

                k[l]  = m;
                b[c]  = RT.Axis(d, e, f, g, h, i, j);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate: ChargeIndicator/Indicator of the context node equals the string "false".
            /// abbb, abbe, abbh, abbk and abbn have this same body.
            /// </summary>
            internal List<object> abax(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Checks that the context node has exactly one ram ChargeIndicator child; a count of 0
            /// or 2 fails.
            /// </summary>
            internal List<object> abay(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                                      {RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Checks that the context node has exactly one ram ActualAmount child.
            /// </summary>
            internal List<object> abaz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                                      {RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Path to ActualAmount of each SpecifiedTradeAllowanceCharge whose indicator equals
            /// "false" (through abbb, cached in ues).
            /// </summary>
            internal List<object> abba(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                if (ues != null)
                {
                    m = ues;
                }
                else
                {
                    m = nps.abbb;
                    ues = m;
                }

                k[l]  = m;
                // The filter applies to the charge step, and ActualAmount is a further unfiltered
                // step from the charges that remain.
                b[c]  = RT.Axis(RT.Axis(d, e, f, g, h, i, j), context, "child", "name", "ActualAmount", "ram", null);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate for abba: the indicator equals "false".
            /// </summary>
            internal List<object> abbb(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Reads the currencyID attribute of the context node.
            /// </summary>
            internal List<object> abbc(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Path to BasisAmount of each charge whose indicator equals "false"; the predicate
            /// abbe is cached in uev.
            /// </summary>
            internal List<object> abbd(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                if (uev != null)
                {
                    m = uev;
                }
                else
                {
                    m = nps.abbe;
                    uev = m;
                }

                k[l]  = m;
                // BasisAmount is taken from the charges that pass the filter, not directly from
                // the settlement.
                b[c]  = RT.Axis(RT.Axis(d, e, f, g, h, i, j), context, "child", "name", "BasisAmount", "ram", null);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate for abbd: the indicator equals "false".
            /// </summary>
            internal List<object> abbe(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Reads the currencyID attribute of the context node, the same as abbc.
            /// </summary>
            internal List<object> abbf(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Path to BasisQuantity of each charge whose indicator equals "false"; the predicate
            /// abbh is cached in uey.
            /// </summary>
            internal List<object> abbg(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                if (uey != null)
                {
                    m = uey;
                }
                else
                {
                    m = nps.abbh;
                    uey = m;
                }

                k[l]  = m;
                // BasisQuantity is the last step, taken under the filtered charges.
                b[c]  = RT.Axis(RT.Axis(d, e, f, g, h, i, j), context, "child", "name", "BasisQuantity", "ram", null);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate for abbg: the indicator equals "false".
            /// </summary>
            internal List<object> abbh(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Constant "true" call with no arguments.
            /// </summary>
            internal List<object> abbi(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to CategoryTradeTax of each charge whose indicator equals "false"; the
            /// predicate abbk is cached in ufb.
            /// </summary>
            internal List<object> abbj(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                if (ufb != null)
                {
                    m = ufb;
                }
                else
                {
                    m = nps.abbk;
                    ufb = m;
                }

                k[l]  = m;
                // CategoryTradeTax is reached as a child of the filtered charges.
                b[c]  = RT.Axis(RT.Axis(d, e, f, g, h, i, j), context, "child", "name", "CategoryTradeTax", "ram", null);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate for abbj: the indicator equals "false".
            /// </summary>
            internal List<object> abbk(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Constant "true" call with no arguments.
            /// </summary>
            internal List<object> abbl(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ReasonCode of each charge whose indicator equals "false"; the predicate abbn
            /// is cached in ufe.
            /// </summary>
            internal List<object> abbm(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                if (ufe != null)
                {
                    m = ufe;
                }
                else
                {
                    m = nps.abbn;
                    ufe = m;
                }

                k[l]  = m;
                // ReasonCode is taken under the filtered charges.
                b[c]  = RT.Axis(RT.Axis(d, e, f, g, h, i, j), context, "child", "name", "ReasonCode", "ram", null);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }

            /// <summary>
            /// Predicate for abbm: the indicator equals "false".
            /// </summary>
            internal List<object> abbn(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Returns the context node itself, the same as abal.
            /// </summary>
            internal List<object> abbo(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Code-list check with the same structure as aazz, for the variable codeValue28 and
            /// the cl whose id is 28. Its caches are ufh and ufi.
            /// </summary>
            internal List<object> abbp(EvalContext context)
            {
                bool u;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                    {RT.Var(context, "codeValue28")}), RT.I(0m))))
                {
                    // Opens the fixed file and steps to codedb. This is reached only when
                    // codeValue28 has a non-zero string length.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                        {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                    EvalContext   b = context;
                    string        c = "child";
                    string        d = "name";
                    string        e = "cl";
                    string        f = "";
                    XFunc[]       g = new XFunc[1];
                    XFunc[]       h = g;
                    int           i = 0;
                    XFunc         j;
                    // ufh holds nps.abbq after the first call; abbq below tests @id = 28.
                    if (ufh != null)
                    {
                        j = ufh;
                    }
                    else
                    {
                        j = nps.abbq;
                        ufh = j;
                    }

                    h[i] = j;
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext  l = context;
                    string       m = "child";
                    string       n = "name";
                    string       o = "enumeration";
                    string       p = "";
                    XFunc[]      q = new XFunc[1];
                    XFunc[]      r = q;
                    int          s = 0;
                    XFunc        t;
                    // ufi caches nps.abbr; abbr matches the enumeration value against codeValue28.
                    if (ufi != null)
                    {
                        t = ufi;
                    }
                    else
                    {
                        t = nps.abbr;
                        ufi = t;
                    }

                    r[s] = t;
                    // Passes when RT.EBV finds a matching enumeration entry within cl 28.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                } else
                {
                    // An empty codeValue28 passes without the lookup.
                    u = true;
                }

                return RT.B(u);
            }

            /// <summary>
            /// Predicate for the cl step of abbp: the id attribute compared with 28.
            /// </summary>
            internal List<object> abbq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
                              RT.I(28m));
            }

            /// <summary>
            /// Predicate for the enumeration step of abbp: the value attribute compared with the
            /// variable codeValue28.
            /// </summary>
            internal List<object> abbr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
                              RT.Var(context, "codeValue28"));
            }

            /// <summary>
            /// Reads the unprefixed listID attribute of the context node.
            /// </summary>
            internal List<object> abbs(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Path to SequenceNumeric of each charge whose indicator equals "false"; the predicate
            /// abbu is cached in ufl.
            /// </summary>
            internal List<object> abbt(EvalContext context)
            {
                var aResult = new List<object>[2];
                List<object>[] b  = aResult;
                int            c  = 0;
                List<object>   d  = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                EvalContext    e  = context;
                string         f  = "child";
                string         g  = "name";
                string         h  = "SpecifiedTradeAllowanceCharge";
                string         i  = "ram";
                XFunc[]        j  = new XFunc[1];
                XFunc[]        k  = j;
                int            l  = 0;
                XFunc          m;
                // ufl caches nps.abbu. A method named abbu is not defined here, so what it tests
                // is left to that member.
                if (ufl != null)
                {
                    m = ufl;
                }
                else
                {
                    m = nps.abbu;
                    ufl = m;
                }

                k[l]  = m;
                // SequenceNumeric is the last step, taken under the charges that pass the
                // predicate in ufl.
                b[c]  = RT.Axis(RT.Axis(d, e, f, g, h, i, j), context, "child", "name", "SequenceNumeric", "ram", null);
                aResult[1] = RT.Empty();
                return RT.Union(aResult);
            }
        }
    }
}
