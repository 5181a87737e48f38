/*
 * Evaluates the ship-to checks of an extended invoice rule set. Each method takes an EvalContext
 * and returns a List<object> built from nested calls that mirror XPath steps, comparisons and
 * functions. Some methods select nodes from the document root under
 * rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery,
 * always unioned with an empty sequence. Others start from the current item and either test how
 * many children of one name it has or pick up an attribute such as schemeID, listID or
 * listVersionID. The code-list methods read a codeValue variable from the context, pass when its
 * string length is zero, and otherwise search a separate code database document through predicate
 * methods held in lazily created static XFunc fields, which are the only state this code writes.
 */
using System.Collections.Generic;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Count test for a node that may hold ram:CompleteNumber children. It passes only when
            /// exactly one such child exists, so a missing number (count 0) and a repeated one
            /// (count 2) both fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yoy(EvalContext context)
            {
                // The comparison uses "=" against the decimal one, so only a count of exactly 1
                // passes.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Selects the ram:URIID elements under the ship-to party's
            /// ram:DefinedTradeContact/ram:TelephoneUniversalCommunication, reading the path from
            /// the root down through seven child steps.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yoz(EvalContext context)
            {
                // If any step finds no element, for example when the ship-to party has no contact,
                // the path yields nothing and the union with RT.Empty() adds nothing.
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Calls the XPath function true with no arguments, so any rule that uses this method
            /// as its test passes for every node it is applied to.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypa(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]
                {
                });
            }
            
            /// <summary>
            /// Selects the ram:Description children of ram:ShipToTradeParty, with the same root
            /// path and empty-union shape as the other selectors.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypb(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "Description", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Same argument-free call to true as ypa, so this test cannot fail for any node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypc(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]
                {
                });
            }
            
            /// <summary>
            /// Selects the ram:GlobalID children of ram:ShipToTradeParty. An invoice can hold
            /// several of them, and each one is returned.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypd(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the current item. The result is empty when the
            /// attribute is absent, so anything that needs a value has to handle the empty case.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ype(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same schemeID selection as ype, starting from the current item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypf(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list membership test for the variable codeValue11. It passes when the value is
            /// empty, or when the code database holds an enumeration whose value attribute equals
            /// it inside a cl element whose id attribute is 11.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypg(EvalContext context)
            {
                // The two sides are joined with C#'s ||. When codeValue11 has string length 0 the
                // left side holds and the document lookup on the right is never evaluated. For a
                // non-empty value both filters must match: first yph picks the cl element, then
                // ypi picks a matching enumeration.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                {
                    RT.Var(context, "codeValue11")
                }), RT.I(System.Decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                {
                    RT.S("FACTUR-X_EXTENDED_codedb.xml")
                }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rrw != null) ? FX_EXTENDED.ft.rrw : (FX_EXTENDED.ft.rrw = new XFunc(FX_EXTENDED.ft.nps.yph)))
                }), context, "child", "name", "enumeration", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rrx != null) ? FX_EXTENDED.ft.rrx : (FX_EXTENDED.ft.rrx = new XFunc(FX_EXTENDED.ft.nps.ypi)))
                })));
            }
            
            /// <summary>
            /// Predicate for cl elements inside ypg. It keeps only a cl whose id attribute equals
            /// 11.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yph(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new System.Decimal(11L)));
            }
            
            /// <summary>
            /// Predicate for enumeration elements inside ypg. It keeps those whose value attribute
            /// equals codeValue11, the same variable whose length ypg tests first.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypi(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
            }
            
            /// <summary>
            /// Selects the ram:ID children of ram:ShipToTradeParty. Their schemeID attribute is
            /// read by ypk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypj(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the current item, or an empty result when it has
            /// none.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypk(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the ship-to party's ram:PostalTradeAddress. The count tests ypm and ypn look
            /// at the children of these nodes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypl(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Passes only when the current node has exactly one ram:CountryID child. An address
            /// with no country fails, and so does one with two.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypm(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Allows zero or one ram:CountrySubDivisionName child. A count of 0 or 1 satisfies
            /// "&lt;=" 1, while 2 fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypn(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Selects ram:CountryID under the ship-to party's ram:PostalTradeAddress, one step
            /// deeper than ypl.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypo(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the current item itself rather than a path from it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypp(EvalContext context)
            {
                return RT.Dot(context);
            }
            
            /// <summary>
            /// Code-list membership test for codeValue10. It has the same structure as ypg, but the
            /// cl element is chosen by id 10 and the enumeration is matched against codeValue10.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypq(EvalContext context)
            {
                // An empty codeValue10 (string length 0) passes at once because || short-circuits.
                // Otherwise the result is true only when a cl with id 10 contains an enumeration
                // whose value equals the variable.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                {
                    RT.Var(context, "codeValue10")
                }), RT.I(System.Decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                {
                    RT.S("FACTUR-X_EXTENDED_codedb.xml")
                }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rsh != null) ? FX_EXTENDED.ft.rsh : (FX_EXTENDED.ft.rsh = new XFunc(FX_EXTENDED.ft.nps.ypr)))
                }), context, "child", "name", "enumeration", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rsi != null) ? FX_EXTENDED.ft.rsi : (FX_EXTENDED.ft.rsi = new XFunc(FX_EXTENDED.ft.nps.yps)))
                })));
            }
            
            /// <summary>
            /// Keeps a cl element only when its id attribute equals 10. This is the first filter in
            /// ypq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new System.Decimal(10L)));
            }
            
            /// <summary>
            /// Keeps an enumeration element only when its value attribute equals codeValue10. This
            /// is the second filter in ypq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yps(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
            }
            
            /// <summary>
            /// Selects ram:PostcodeCode under the ship-to party's ram:PostalTradeAddress. Its
            /// listID and listVersionID attributes are read by ypu and ypv.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypt(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the listID attribute of the current item, or an empty result when it is
            /// absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypu(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Returns the listVersionID attribute of the current item, or an empty result when it
            /// is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypv(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
            }
            
            /// <summary>
            /// Selects ram:ID under the ship-to party's ram:SpecifiedLegalOrganization. Its
            /// schemeID is read by ypx.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypw(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypx(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list membership test for codeValue12. It passes on an empty value, or when a cl
            /// with id 12 in the code database holds an enumeration whose value equals codeValue12.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypy(EvalContext context)
            {
                // Because of the short-circuit ||, the code database document is requested only
                // when codeValue12 is non-empty.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                {
                    RT.Var(context, "codeValue12")
                }), RT.I(System.Decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                {
                    RT.S("FACTUR-X_EXTENDED_codedb.xml")
                }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rsp != null) ? FX_EXTENDED.ft.rsp : (FX_EXTENDED.ft.rsp = new XFunc(FX_EXTENDED.ft.nps.ypz)))
                }), context, "child", "name", "enumeration", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rsq != null) ? FX_EXTENDED.ft.rsq : (FX_EXTENDED.ft.rsq = new XFunc(FX_EXTENDED.ft.nps.yqa)))
                })));
            }
            
            /// <summary>
            /// Keeps a cl element whose id attribute equals 12. This is the first filter in ypy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ypz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new System.Decimal(12L)));
            }
            
            /// <summary>
            /// Keeps an enumeration whose value attribute equals codeValue12. This is the second
            /// filter in ypy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqa(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
            }
            
            /// <summary>
            /// Selects the ram:PostalTradeAddress of the ship-to party's
            /// ram:SpecifiedLegalOrganization. This is a different node from the party's own
            /// address selected by ypl.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqb(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Passes only when the current node has exactly one ram:CountryID child. This is the
            /// same count rule as ypm, applied here to the legal organization's address.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Allows at most one ram:CountrySubDivisionName child. Counts 0 and 1 pass, and 2 or
            /// more fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqd(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Selects ram:CountryID in the legal organization's postal address, seven child steps
            /// below the root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqe(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the current item unchanged, as ypp does.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqf(EvalContext context)
            {
                return RT.Dot(context);
            }
            
            /// <summary>
            /// Code-list membership test for codeValue10, written out again with its own predicates
            /// yqh and yqi. It passes on an empty value, or when a cl with id 10 holds an
            /// enumeration equal to codeValue10.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqg(EvalContext context)
            {
                // As in ypq, a zero string length settles the result before the code database
                // document is touched.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                {
                    RT.Var(context, "codeValue10")
                }), RT.I(System.Decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                {
                    RT.S("FACTUR-X_EXTENDED_codedb.xml")
                }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rsx != null) ? FX_EXTENDED.ft.rsx : (FX_EXTENDED.ft.rsx = new XFunc(FX_EXTENDED.ft.nps.yqh)))
                }), context, "child", "name", "enumeration", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rsy != null) ? FX_EXTENDED.ft.rsy : (FX_EXTENDED.ft.rsy = new XFunc(FX_EXTENDED.ft.nps.yqi)))
                })));
            }
            
            /// <summary>
            /// Keeps a cl element whose id attribute equals 10. This is the first filter in yqg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqh(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new System.Decimal(10L)));
            }
            
            /// <summary>
            /// Keeps an enumeration whose value attribute equals codeValue10. This is the second
            /// filter in yqg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqi(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
            }
            
            /// <summary>
            /// Selects ram:PostcodeCode in the legal organization's postal address. Its listID and
            /// listVersionID are read by yqk and yql.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqj(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the listID attribute of the current item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqk(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Returns the listVersionID attribute of the current item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yql(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
            }
            
            /// <summary>
            /// Selects every ram:SpecifiedTaxRegistration of the ship-to party. Each one is checked
            /// by yqn.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqm(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Requires exactly one ram:ID child. A tax registration with no ID fails, and so does
            /// one with two IDs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqn(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Selects the ram:ID elements inside the ship-to party's tax registrations. Their
            /// schemeID is read by yqp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqo(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqp(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the ship-to party's ram:URIUniversalCommunication elements. Each one is
            /// checked by yqr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqq(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Passes only when the current node has exactly one ram:URIID child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Selects ram:CompleteNumber inside the ship-to party's ram:URIUniversalCommunication.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqs(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Argument-free call to true, so this test passes for every node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqt(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]
                {
                });
            }
            
            /// <summary>
            /// Selects ram:URIID inside the ship-to party's ram:URIUniversalCommunication. Its
            /// schemeID is read by yqv and yqw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqu(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqv(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same schemeID selection as yqv.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqw(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list membership test for codeValue13. It passes on an empty value, or when a cl
            /// with id 13 holds an enumeration whose value equals codeValue13, with rtp and rtq
            /// caching the two predicates.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqx(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                {
                    RT.Var(context, "codeValue13")
                }), RT.I(System.Decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                {
                    RT.S("FACTUR-X_EXTENDED_codedb.xml")
                }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rtp != null) ? FX_EXTENDED.ft.rtp : (FX_EXTENDED.ft.rtp = new XFunc(FX_EXTENDED.ft.nps.yqy)))
                }), context, "child", "name", "enumeration", "", new XFunc[]
                {
                    ((FX_EXTENDED.ft.rtq != null) ? FX_EXTENDED.ft.rtq : (FX_EXTENDED.ft.rtq = new XFunc(FX_EXTENDED.ft.nps.yqz)))
                })));
            }
            
            /// <summary>
            /// Keeps a cl element whose id attribute equals 13. This is the first filter in yqx.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqy(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new System.Decimal(13L)));
            }
            
            /// <summary>
            /// Keeps an enumeration whose value attribute equals codeValue13. This is the second
            /// filter in yqx.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yqz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
            }
            
            /// <summary>
            /// Selects ram:UltimateShipToTradeParty. It sits directly under
            /// ram:ApplicableHeaderTradeDelivery beside ram:ShipToTradeParty, so this path is one
            /// step shorter than the ship-to paths above.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yra(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null),
                    RT.Empty()
                });
            }
            
            /// <summary>
            /// Allows at most one ram:ID child on the current node. An absent ID (count 0) passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrb(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)
                }), RT.I(System.Decimal.One));
            }
            
            /// <summary>
            /// Allows at most one ram:RoleCode child. Counts 0 and 1 pass, and 2 or more fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrc(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram", null)
                }), RT.I(System.Decimal.One));
            }
        }
    }
}
