/*
 * Expresses rule parts over an invoice tree as XPath-style expressions: node selections under
 * rsm:CrossIndustryInvoice and ram:ApplicableHeaderTradeSettlement, and checks on the invoicer and
 * payee trade parties found there. Each method takes an EvalContext and returns a List<object>
 * sequence. One group starts from the document root and follows fixed child steps to the nodes a
 * rule runs on. Another group works relative to the context node: it counts children, reads
 * attributes such as schemeID, listID and listVersionID, or compares values. Three methods look a
 * code variable up in a separate code database document, filtering through predicate methods held
 * as XFunc delegates that are created on first use and kept in fields of ft.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            [SpecialName]
            internal List<object> zcb(EvalContext c3060)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3060), c3060, "attribute", "name", "id", "", null), RT.I(new decimal((long)10)));
            }

            [SpecialName]
            internal List<object> zcc(EvalContext c3061)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3061), c3061, "attribute", "name", "value", "", null), RT.Var(c3061, "codeValue10"));
            }

            /// <summary>
            /// Selects, from the root, the PostcodeCode of the invoicer's legal organization
            /// address through rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction,
            /// ram:ApplicableHeaderTradeSettlement, ram:InvoicerTradeParty,
            /// ram:SpecifiedLegalOrganization and ram:PostalTradeAddress; the path is the only
            /// non-empty operand given to Union.
            /// </summary>
            [SpecialName]
            internal List<object> zcd(EvalContext c3062)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3062), c3062, "child", "name", "CrossIndustryInvoice", "rsm", null), c3062, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3062, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3062, "child", "name", "InvoicerTradeParty", "ram", null), c3062, "child", "name", "SpecifiedLegalOrganization", "ram", null), c3062, "child", "name", "PostalTradeAddress", "ram", null), c3062, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads the unprefixed listID attribute of the context node; an element without that
            /// attribute gives an empty sequence.
            /// </summary>
            [SpecialName]
            internal List<object> zce(EvalContext c3063)
            {
                return RT.Axis(RT.Dot(c3063), c3063, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Reads the unprefixed listVersionID attribute of the context node, in the same way as
            /// zce reads listID.
            /// </summary>
            [SpecialName]
            internal List<object> zcf(EvalContext c3064)
            {
                return RT.Axis(RT.Dot(c3064), c3064, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Root path to the invoicer's ram:SpecifiedTaxRegistration elements; each registration
            /// is a separate node, so relative tests such as zch run once per registration.
            /// </summary>
            [SpecialName]
            internal List<object> zcg(EvalContext c3065)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3065), c3065, "child", "name", "CrossIndustryInvoice", "rsm", null), c3065, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3065, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3065, "child", "name", "InvoicerTradeParty", "ram", null), c3065, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:ID) = 1 on the context node: exactly one ID child is needed, so
            /// a registration with zero IDs and one with two IDs both make the comparison false.
            /// </summary>
            [SpecialName]
            internal List<object> zch(EvalContext c3066)
            {
                return RT.Cmp("=", false, RT.Call(c3066, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3066), c3066, "child", "name", "ID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path one step deeper than zcg, down to ram:ID inside each invoicer tax
            /// registration.
            /// </summary>
            [SpecialName]
            internal List<object> zci(EvalContext c3067)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3067), c3067, "child", "name", "CrossIndustryInvoice", "rsm", null), c3067, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3067, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3067, "child", "name", "InvoicerTradeParty", "ram", null), c3067, "child", "name", "SpecifiedTaxRegistration", "ram", null), c3067, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads the unprefixed schemeID attribute of the context node.
            /// </summary>
            [SpecialName]
            internal List<object> zcj(EvalContext c3068)
            {
                return RT.Axis(RT.Dot(c3068), c3068, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Root path to the invoicer's ram:URIUniversalCommunication elements.
            /// </summary>
            [SpecialName]
            internal List<object> zck(EvalContext c3069)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3069), c3069, "child", "name", "CrossIndustryInvoice", "rsm", null), c3069, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3069, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3069, "child", "name", "InvoicerTradeParty", "ram", null), c3069, "child", "name", "URIUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:URIID) = 1 relative to the context. Unlike the &lt;= 1 tests
            /// further down, a missing URIID fails here as well as a repeated one.
            /// </summary>
            [SpecialName]
            internal List<object> zcl(EvalContext c3070)
            {
                return RT.Cmp("=", false, RT.Call(c3070, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3070), c3070, "child", "name", "URIID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path to ram:CompleteNumber under the invoicer's URIUniversalCommunication.
            /// </summary>
            [SpecialName]
            internal List<object> zcm(EvalContext c3071)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3071), c3071, "child", "name", "CrossIndustryInvoice", "rsm", null), c3071, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3071, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3071, "child", "name", "InvoicerTradeParty", "ram", null), c3071, "child", "name", "URIUniversalCommunication", "ram", null), c3071, "child", "name", "CompleteNumber", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Calls true() with an empty argument array, so this expression holds whatever the
            /// context is; the bodies of zdd, zdj, zdn and zdp are identical.
            /// </summary>
            [SpecialName]
            internal List<object> zcn(EvalContext c3072)
            {
                return RT.Call(c3072, "true", new List<object>[0]);
            }

            /// <summary>
            /// Root path to ram:URIID under the invoicer's URIUniversalCommunication, the same path
            /// as zck with one extra child step.
            /// </summary>
            [SpecialName]
            internal List<object> zco(EvalContext c3073)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3073), c3073, "child", "name", "CrossIndustryInvoice", "rsm", null), c3073, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3073, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3073, "child", "name", "InvoicerTradeParty", "ram", null), c3073, "child", "name", "URIUniversalCommunication", "ram", null), c3073, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads schemeID of the context node; the body is the same as zcq, zcj, zdf, zdr, zds
            /// and zdx.
            /// </summary>
            [SpecialName]
            internal List<object> zcp(EvalContext c3074)
            {
                return RT.Axis(RT.Dot(c3074), c3074, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Second schemeID reader, identical to zcp.
            /// </summary>
            [SpecialName]
            internal List<object> zcq(EvalContext c3075)
            {
                return RT.Axis(RT.Dot(c3075), c3075, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list test for the variable codeValue13. An empty value passes at once.
            /// Otherwise the result is true only when the code database document has, under codedb,
            /// a cl element with id 13 that holds an enumeration whose value equals the variable.
            /// The bool is returned through B.
            /// </summary>
            [SpecialName]
            internal List<object> zcr(EvalContext c3076)
            {
                bool flag;
                // The string-length check runs before anything else, so the external document is
                // loaded only when there is a value to look up; a length of 0 makes the condition
                // false and leads to flag = true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3076, "string-length", new List<object>[]
                {
                    RT.Var(c3076, "codeValue13")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the code database by the file name given and takes its codedb child;
                    // Filter is passed no predicate here, so the document's root node reaches the
                    // child step unfiltered.
                    List<object> n = RT.Axis(RT.Filter(RT.Call(c3076, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c3076, null), c3076, "child", "name", "codedb", "", null);
                    // These locals only stage the arguments of the following Axis call: child
                    // axis, name test, element cl, empty namespace, and a one-slot filter array
                    // that is filled below before the call.
                    EvalContext evalContext = c3076;
                    string eAxis = "child";
                    string eAxis2 = "name";
                    string eName = "cl";
                    string uri = "";
                    XFunc[] array = new XFunc[1];
                    XFunc[] array2 = array;
                    int num = 0;
                    XFunc e;
                    // Reuses the delegate in ft.sfp once it exists; on the first evaluation it
                    // wraps nps.zcs, the @id = 13 test, and stores it, so later evaluations do not
                    // allocate a new XFunc.
                    if (( ft.sfp) != null)
                    {
                        e =  ft.sfp;
                    }
                    else
                    {
                        e = new XFunc( ft.nps.zcs);
                        ft.sfp = e;
                    }
                    array2[num] = e;
                    // nl holds the cl elements under codedb whose id equals 13. If none match, the
                    // enumeration step below has nothing to search and the final result is false.
                    List<object> nl = RT.Axis(n, evalContext, eAxis, eAxis2, eName, uri, array);
                    // Second staging block, shaped like the first but for enumeration children,
                    // filtered by nps.zct through the delegate kept in ft.sfq.
                    EvalContext evalContext2 = c3076;
                    string eAxis3 = "child";
                    string eAxis4 = "name";
                    string eName2 = "enumeration";
                    string uri2 = "";
                    XFunc[] array3 = new XFunc[1];
                    XFunc[] array4 = array3;
                    int num2 = 0;
                    XFunc e2;
                    if (( ft.sfq) != null)
                    {
                        e2 =  ft.sfq;
                    }
                    else
                    {
                        e2 = new XFunc( ft.nps.zct);
                        ft.sfq = e2;
                    }
                    array4[num2] = e2;
                    // The enumeration node set is turned into a boolean through EBV: it is true
                    // when at least one enumeration under the matching cl has a value equal to
                    // codeValue13. A listed value gives true; a value absent from the list gives
                    // false.
                    flag = RT.EBV(RT.Axis(nl, evalContext2, eAxis3, eAxis4, eName2, uri2, array3));
                }
                else
                {
                    // A codeValue13 of length 0 is treated as passing this check.
                    flag = true;
                }
                return RT.B(flag);
            }

            [SpecialName]
            internal List<object> zcs(EvalContext c3077)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3077), c3077, "attribute", "name", "id", "", null), RT.I(new decimal((long)13)));
            }

            [SpecialName]
            internal List<object> zct(EvalContext c3078)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3078), c3078, "attribute", "name", "value", "", null), RT.Var(c3078, "codeValue13"));
            }

            /// <summary>
            /// Root path to ram:PayeeTradeParty under the header settlement; one node per payee
            /// party element.
            /// </summary>
            [SpecialName]
            internal List<object> zcu(EvalContext c3079)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3079), c3079, "child", "name", "CrossIndustryInvoice", "rsm", null), c3079, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3079, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3079, "child", "name", "PayeeTradeParty", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:ID) &lt;= 1: an absent ID passes (0 &lt;= 1) and two IDs fail (2
            /// &lt;= 1 is false).
            /// </summary>
            [SpecialName]
            internal List<object> zcv(EvalContext c3080)
            {
                return RT.Cmp("<=", false, RT.Call(c3080, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3080), c3080, "child", "name", "ID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Expresses count(ram:Name) = 1, so Name must appear exactly once. This is stricter
            /// than the &lt;= 1 checks beside it, because 0 also fails.
            /// </summary>
            [SpecialName]
            internal List<object> zcw(EvalContext c3081)
            {
                return RT.Cmp("=", false, RT.Call(c3081, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3081), c3081, "child", "name", "Name", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Expresses count(ram:RoleCode) &lt;= 1: RoleCode may be left out but not repeated.
            /// </summary>
            [SpecialName]
            internal List<object> zcx(EvalContext c3082)
            {
                return RT.Cmp("<=", false, RT.Call(c3082, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3082), c3082, "child", "name", "RoleCode", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Expresses count(ram:URIUniversalCommunication) &lt;= 1 on the context node.
            /// </summary>
            [SpecialName]
            internal List<object> zcy(EvalContext c3083)
            {
                return RT.Cmp("<=", false, RT.Call(c3083, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3083), c3083, "child", "name", "URIUniversalCommunication", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Expresses count(ram:SpecifiedTaxRegistration) &lt;= 1 on the context node.
            /// </summary>
            [SpecialName]
            internal List<object> zcz(EvalContext c3084)
            {
                return RT.Cmp("<=", false, RT.Call(c3084, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3084), c3084, "child", "name", "SpecifiedTaxRegistration", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path to ram:EmailURIUniversalCommunication inside the payee's
            /// ram:DefinedTradeContact; every contact adds its own email nodes to the result.
            /// </summary>
            [SpecialName]
            internal List<object> zda(EvalContext c3085)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3085), c3085, "child", "name", "CrossIndustryInvoice", "rsm", null), c3085, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3085, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3085, "child", "name", "PayeeTradeParty", "ram", null), c3085, "child", "name", "DefinedTradeContact", "ram", null), c3085, "child", "name", "EmailURIUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:URIID) = 1 relative to the context, the same expression as zcl.
            /// </summary>
            [SpecialName]
            internal List<object> zdb(EvalContext c3086)
            {
                return RT.Cmp("=", false, RT.Call(c3086, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3086), c3086, "child", "name", "URIID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path to ram:CompleteNumber under the payee contact's
            /// EmailURIUniversalCommunication.
            /// </summary>
            [SpecialName]
            internal List<object> zdc(EvalContext c3087)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3087), c3087, "child", "name", "CrossIndustryInvoice", "rsm", null), c3087, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3087, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3087, "child", "name", "PayeeTradeParty", "ram", null), c3087, "child", "name", "DefinedTradeContact", "ram", null), c3087, "child", "name", "EmailURIUniversalCommunication", "ram", null), c3087, "child", "name", "CompleteNumber", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Calls true() with no arguments, identical to zcn.
            /// </summary>
            [SpecialName]
            internal List<object> zdd(EvalContext c3088)
            {
                return RT.Call(c3088, "true", new List<object>[0]);
            }

            /// <summary>
            /// Root path to ram:URIID under the payee contact's EmailURIUniversalCommunication.
            /// </summary>
            [SpecialName]
            internal List<object> zde(EvalContext c3089)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3089), c3089, "child", "name", "CrossIndustryInvoice", "rsm", null), c3089, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3089, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3089, "child", "name", "PayeeTradeParty", "ram", null), c3089, "child", "name", "DefinedTradeContact", "ram", null), c3089, "child", "name", "EmailURIUniversalCommunication", "ram", null), c3089, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads schemeID of the context node, identical to zcp.
            /// </summary>
            [SpecialName]
            internal List<object> zdf(EvalContext c3090)
            {
                return RT.Axis(RT.Dot(c3090), c3090, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Root path to the payee contact's ram:FaxUniversalCommunication elements.
            /// </summary>
            [SpecialName]
            internal List<object> zdg(EvalContext c3091)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3091), c3091, "child", "name", "CrossIndustryInvoice", "rsm", null), c3091, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3091, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3091, "child", "name", "PayeeTradeParty", "ram", null), c3091, "child", "name", "DefinedTradeContact", "ram", null), c3091, "child", "name", "FaxUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:CompleteNumber) = 1: exactly one CompleteNumber child, so both 0
            /// and 2 give false.
            /// </summary>
            [SpecialName]
            internal List<object> zdh(EvalContext c3092)
            {
                return RT.Cmp("=", false, RT.Call(c3092, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3092), c3092, "child", "name", "CompleteNumber", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path to ram:URIID under the payee contact's FaxUniversalCommunication.
            /// </summary>
            [SpecialName]
            internal List<object> zdi(EvalContext c3093)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3093), c3093, "child", "name", "CrossIndustryInvoice", "rsm", null), c3093, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3093, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3093, "child", "name", "PayeeTradeParty", "ram", null), c3093, "child", "name", "DefinedTradeContact", "ram", null), c3093, "child", "name", "FaxUniversalCommunication", "ram", null), c3093, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Calls true() with no arguments, identical to zcn.
            /// </summary>
            [SpecialName]
            internal List<object> zdj(EvalContext c3094)
            {
                return RT.Call(c3094, "true", new List<object>[0]);
            }

            /// <summary>
            /// Root path to the payee contact's ram:TelephoneUniversalCommunication elements.
            /// </summary>
            [SpecialName]
            internal List<object> zdk(EvalContext c3095)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3095), c3095, "child", "name", "CrossIndustryInvoice", "rsm", null), c3095, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3095, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3095, "child", "name", "PayeeTradeParty", "ram", null), c3095, "child", "name", "DefinedTradeContact", "ram", null), c3095, "child", "name", "TelephoneUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:CompleteNumber) = 1, the same expression as zdh.
            /// </summary>
            [SpecialName]
            internal List<object> zdl(EvalContext c3096)
            {
                return RT.Cmp("=", false, RT.Call(c3096, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3096), c3096, "child", "name", "CompleteNumber", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path to ram:URIID under the payee contact's TelephoneUniversalCommunication.
            /// </summary>
            [SpecialName]
            internal List<object> zdm(EvalContext c3097)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3097), c3097, "child", "name", "CrossIndustryInvoice", "rsm", null), c3097, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3097, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3097, "child", "name", "PayeeTradeParty", "ram", null), c3097, "child", "name", "DefinedTradeContact", "ram", null), c3097, "child", "name", "TelephoneUniversalCommunication", "ram", null), c3097, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Calls true() with no arguments, identical to zcn.
            /// </summary>
            [SpecialName]
            internal List<object> zdn(EvalContext c3098)
            {
                return RT.Call(c3098, "true", new List<object>[0]);
            }

            /// <summary>
            /// Root path to ram:Description directly under the payee party, not under its contact.
            /// </summary>
            [SpecialName]
            internal List<object> zdo(EvalContext c3099)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3099), c3099, "child", "name", "CrossIndustryInvoice", "rsm", null), c3099, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3099, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3099, "child", "name", "PayeeTradeParty", "ram", null), c3099, "child", "name", "Description", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Calls true() with no arguments, identical to zcn.
            /// </summary>
            [SpecialName]
            internal List<object> zdp(EvalContext c3100)
            {
                return RT.Call(c3100, "true", new List<object>[0]);
            }

            /// <summary>
            /// Root path to the payee's ram:GlobalID elements; several may exist, and each is
            /// returned as its own node.
            /// </summary>
            [SpecialName]
            internal List<object> zdq(EvalContext c3101)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3101), c3101, "child", "name", "CrossIndustryInvoice", "rsm", null), c3101, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3101, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3101, "child", "name", "PayeeTradeParty", "ram", null), c3101, "child", "name", "GlobalID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads schemeID of the context node, identical to zcp.
            /// </summary>
            [SpecialName]
            internal List<object> zdr(EvalContext c3102)
            {
                return RT.Axis(RT.Dot(c3102), c3102, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Reads schemeID of the context node, identical to zdr.
            /// </summary>
            [SpecialName]
            internal List<object> zds(EvalContext c3103)
            {
                return RT.Axis(RT.Dot(c3103), c3103, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// The same lookup as zcr, but for codeValue11 against the cl with id 11. It uses the
            /// filters zdu and zdv, whose delegates are kept in ft.sgr and ft.sgs.
            /// </summary>
            [SpecialName]
            internal List<object> zdt(EvalContext c3104)
            {
                bool flag;
                // A codeValue11 of length 0 skips the document lookup and passes.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3104, "string-length", new List<object>[]
                {
                    RT.Var(c3104, "codeValue11")
                }), RT.I(decimal.Zero))))
                {
                    // Takes the codedb element of the code database document named in the call, as
                    // in zcr.
                    List<object> n = RT.Axis(RT.Filter(RT.Call(c3104, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c3104, null), c3104, "child", "name", "codedb", "", null);
                    EvalContext evalContext = c3104;
                    string eAxis = "child";
                    string eAxis2 = "name";
                    string eName = "cl";
                    string uri = "";
                    XFunc[] array = new XFunc[1];
                    XFunc[] array2 = array;
                    int num = 0;
                    XFunc e;
                    // Creates the XFunc over nps.zdu on first use and keeps it in ft.sgr for later
                    // evaluations.
                    if (( ft.sgr) != null)
                    {
                        e =  ft.sgr;
                    }
                    else
                    {
                        e = new XFunc( ft.nps.zdu);
                        ft.sgr = e;
                    }
                    array2[num] = e;
                    // nl holds the cl elements under codedb whose id equals 11.
                    List<object> nl = RT.Axis(n, evalContext, eAxis, eAxis2, eName, uri, array);
                    EvalContext evalContext2 = c3104;
                    string eAxis3 = "child";
                    string eAxis4 = "name";
                    string eName2 = "enumeration";
                    string uri2 = "";
                    XFunc[] array3 = new XFunc[1];
                    XFunc[] array4 = array3;
                    int num2 = 0;
                    XFunc e2;
                    // Creates the XFunc over nps.zdv on first use and keeps it in ft.sgs.
                    if (( ft.sgs) != null)
                    {
                        e2 =  ft.sgs;
                    }
                    else
                    {
                        e2 = new XFunc( ft.nps.zdv);
                        ft.sgs = e2;
                    }
                    array4[num2] = e2;
                    // True when any enumeration of the matching cl has a value equal to
                    // codeValue11, and false when none does or no cl matched.
                    flag = RT.EBV(RT.Axis(nl, evalContext2, eAxis3, eAxis4, eName2, uri2, array3));
                }
                else
                {
                    // A codeValue11 of length 0 passes this check.
                    flag = true;
                }
                return RT.B(flag);
            }

            [SpecialName]
            internal List<object> zdu(EvalContext c3105)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3105), c3105, "attribute", "name", "id", "", null), RT.I(new decimal((long)11)));
            }

            [SpecialName]
            internal List<object> zdv(EvalContext c3106)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3106), c3106, "attribute", "name", "value", "", null), RT.Var(c3106, "codeValue11"));
            }

            /// <summary>
            /// Root path to ram:ID directly under the payee party, not the ID inside a tax
            /// registration.
            /// </summary>
            [SpecialName]
            internal List<object> zdw(EvalContext c3107)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3107), c3107, "child", "name", "CrossIndustryInvoice", "rsm", null), c3107, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3107, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3107, "child", "name", "PayeeTradeParty", "ram", null), c3107, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads schemeID of the context node, identical to zcp.
            /// </summary>
            [SpecialName]
            internal List<object> zdx(EvalContext c3108)
            {
                return RT.Axis(RT.Dot(c3108), c3108, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Root path to the payee's ram:PostalTradeAddress elements.
            /// </summary>
            [SpecialName]
            internal List<object> zdy(EvalContext c3109)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3109), c3109, "child", "name", "CrossIndustryInvoice", "rsm", null), c3109, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3109, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3109, "child", "name", "PayeeTradeParty", "ram", null), c3109, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Expresses count(ram:CountryID) = 1, so an address must carry exactly one country.
            /// </summary>
            [SpecialName]
            internal List<object> zdz(EvalContext c3110)
            {
                return RT.Cmp("=", false, RT.Call(c3110, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3110), c3110, "child", "name", "CountryID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Expresses count(ram:CountrySubDivisionName) &lt;= 1: it may be absent but not
            /// repeated.
            /// </summary>
            [SpecialName]
            internal List<object> zea(EvalContext c3111)
            {
                return RT.Cmp("<=", false, RT.Call(c3111, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c3111), c3111, "child", "name", "CountrySubDivisionName", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Root path to ram:CountryID inside the payee's postal address.
            /// </summary>
            [SpecialName]
            internal List<object> zeb(EvalContext c3112)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3112), c3112, "child", "name", "CrossIndustryInvoice", "rsm", null), c3112, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3112, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3112, "child", "name", "PayeeTradeParty", "ram", null), c3112, "child", "name", "PostalTradeAddress", "ram", null), c3112, "child", "name", "CountryID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// The expression '.': returns what Dot gives for the context, with no further step or
            /// test.
            /// </summary>
            [SpecialName]
            internal List<object> zec(EvalContext c3113)
            {
                return RT.Dot(c3113);
            }

            /// <summary>
            /// The same lookup as zcr, but for codeValue10 against the cl with id 10. It uses the
            /// filters zee and zef, whose delegates are kept in ft.shc and ft.shd.
            /// </summary>
            [SpecialName]
            internal List<object> zed(EvalContext c3114)
            {
                bool flag;
                // A codeValue10 of length 0 skips the document lookup and passes.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3114, "string-length", new List<object>[]
                {
                    RT.Var(c3114, "codeValue10")
                }), RT.I(decimal.Zero))))
                {
                    // Takes the codedb element of the code database document, as in zcr and zdt.
                    List<object> n = RT.Axis(RT.Filter(RT.Call(c3114, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c3114, null), c3114, "child", "name", "codedb", "", null);
                    EvalContext evalContext = c3114;
                    string eAxis = "child";
                    string eAxis2 = "name";
                    string eName = "cl";
                    string uri = "";
                    XFunc[] array = new XFunc[1];
                    XFunc[] array2 = array;
                    int num = 0;
                    XFunc e;
                    // Creates the XFunc over nps.zee on first use and keeps it in ft.shc.
                    if (( ft.shc) != null)
                    {
                        e =  ft.shc;
                    }
                    else
                    {
                        e = new XFunc( ft.nps.zee);
                        ft.shc = e;
                    }
                    array2[num] = e;
                    // nl holds the cl elements under codedb whose id equals 10.
                    List<object> nl = RT.Axis(n, evalContext, eAxis, eAxis2, eName, uri, array);
                    EvalContext evalContext2 = c3114;
                    string eAxis3 = "child";
                    string eAxis4 = "name";
                    string eName2 = "enumeration";
                    string uri2 = "";
                    XFunc[] array3 = new XFunc[1];
                    XFunc[] array4 = array3;
                    int num2 = 0;
                    XFunc e2;
                    // Creates the XFunc over nps.zef on first use and keeps it in ft.shd.
                    if (( ft.shd) != null)
                    {
                        e2 =  ft.shd;
                    }
                    else
                    {
                        e2 = new XFunc( ft.nps.zef);
                        ft.shd = e2;
                    }
                    array4[num2] = e2;
                    // True when any enumeration of the matching cl has a value equal to
                    // codeValue10.
                    flag = RT.EBV(RT.Axis(nl, evalContext2, eAxis3, eAxis4, eName2, uri2, array3));
                }
                else
                {
                    // A codeValue10 of length 0 passes this check.
                    flag = true;
                }
                return RT.B(flag);
            }

            [SpecialName]
            internal List<object> zee(EvalContext c3115)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3115), c3115, "attribute", "name", "id", "", null), RT.I(new decimal((long)10)));
            }

            [SpecialName]
            internal List<object> zef(EvalContext c3116)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3116), c3116, "attribute", "name", "value", "", null), RT.Var(c3116, "codeValue10"));
            }

            /// <summary>
            /// Root path to ram:PostcodeCode in the payee's postal address, the payee counterpart
            /// of the invoicer path in zcd.
            /// </summary>
            [SpecialName]
            internal List<object> zeg(EvalContext c3117)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3117), c3117, "child", "name", "CrossIndustryInvoice", "rsm", null), c3117, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3117, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3117, "child", "name", "PayeeTradeParty", "ram", null), c3117, "child", "name", "PostalTradeAddress", "ram", null), c3117, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads listID of the context node, with the same body as zce.
            /// </summary>
            [SpecialName]
            internal List<object> zeh(EvalContext c3118)
            {
                return RT.Axis(RT.Dot(c3118), c3118, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Reads listVersionID of the context node, with the same body as zcf.
            /// </summary>
            [SpecialName]
            internal List<object> zei(EvalContext c3119)
            {
                return RT.Axis(RT.Dot(c3119), c3119, "attribute", "name", "listVersionID", "", null);
            }
        }
    }
}
