/*
 * Builds the XPath-style expressions that check the ram:UltimateShipToTradeParty branch under
 * rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery. Each
 * method takes an EvalContext and returns its result as a List<object>, whether that result is a
 * node selection, an attribute read or a boolean. Methods that select a path from the document
 * root are interleaved with methods that test the context node: count bounds on a named child,
 * reads of schemeID, listID or listVersionID, the constant true, or a code-list lookup. The three
 * lookup methods compare a codeValue variable against the enumerations of one cl entry in
 * FACTUR-X_EXTENDED_codedb.xml. Their filter delegates are kept in fields, built on the first call
 * and reused on later calls.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Tests count(ram:URIUniversalCommunication) &lt;= 1 on the context node, so a missing
            /// element passes. For example, 0 or 1 children give true and 2 give false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrd(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Same upper bound as yrd, applied to ram:SpecifiedTaxRegistration children: zero or
            /// one passes, two or more fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yre(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects the email communication elements of the party's DefinedTradeContact,
            /// starting from the document root. The innermost Axis call is the first step,
            /// rsm:CrossIndustryInvoice. If any step matches nothing, the result is an empty
            /// selection. The union with an empty sequence adds no nodes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrf(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one ram:URIID child. Unlike the &lt;= bounds above, a count of 0
            /// fails here as well as a count of 2.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrg(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Same seven-step path as yrf's email selection, taken one step further to
            /// ram:CompleteNumber.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrh(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the result of calling true() with no arguments, so the outcome does not
            /// depend on the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yri(EvalContext context) {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Email path extended to ram:URIID, the same child name whose count yrg bounds.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrj(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the unprefixed schemeID attribute of the context node, since the namespace
            /// argument is the empty string. The result is empty when the attribute is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrk(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Selects ram:FaxUniversalCommunication under the contact, at the same depth as the
            /// email element selected by yrf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrl(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one ram:CompleteNumber child; zero or several fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrm(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Fax path continued to ram:URIID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrn(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Constant true(), as in yri.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yro(EvalContext context) {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects ram:TelephoneUniversalCommunication under the contact.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrp(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Same exactly-one test on ram:CompleteNumber as yrm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrq(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Telephone path continued to ram:URIID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrr(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Constant true(), independent of the context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrs(EvalContext context) {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects ram:Description directly under the party. That is five steps, one fewer than
            /// the contact paths.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrt(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "Description", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Constant true().
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yru(EvalContext context) {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects ram:GlobalID directly under the party.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrv(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrw(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Same attribute read as yrw, with the same result for the same context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrx(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Checks codeValue11 against code list 11 and returns a boolean. When the variable's
            /// string length is not zero, it loads the codedb root of FACTUR-X_EXTENDED_codedb.xml
            /// and keeps the cl children whose id is 11. The result is true if any enumeration
            /// under them has a value equal to the variable. For example, a value with no matching
            /// enumeration, or a codedb with no cl of id 11, gives an empty selection and so false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yry(EvalContext context) {
                bool isValid;
                // Tests string-length(codeValue11) = 0 and negates it, so the document lookup runs
                // only for a value of non-zero length.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue11") }), RT.I(decimal.Zero)))) {
                    // The codedb element is taken in the empty namespace, so the lookup file's
                    // elements carry no prefix.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    // Built on the first call and kept in rur, so later evaluations reuse the same
                    // delegate over the predicate nps.yrz.
                    if (rur == null) {
                        rur = new XFunc(nps.yrz);
                    }
                    // Keeps only the cl children that pass the rur predicate; if none do, codeList
                    // is empty and the next step cannot match.
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rur });
                    // Same build-once pattern for the enumeration filter, kept in rus.
                    if (rus == null) {
                        rus = new XFunc(nps.ysa);
                    }
                    // A non-empty selection of matching enumeration elements counts as true, and
                    // an empty one as false.
                    isValid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { rus }));
                } else {
                    // A zero-length code value is accepted without consulting the code list.
                    isValid = true;
                }
                // The bool is wrapped back into the List<object> form that every method here
                // returns.
                return RT.B(isValid);
            }
            /// <summary>
            /// Predicate for cl elements: the id attribute compared with the number 11. A cl
            /// without an id attribute yields an empty comparison and does not match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yrz(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
            }
            /// <summary>
            /// Predicate for enumeration elements: the value attribute equals the codeValue11
            /// variable read from the context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysa(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
            }
            /// <summary>
            /// Selects ram:ID directly under the party.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysb(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysc(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Selects the party's ram:PostalTradeAddress.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysd(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one ram:CountryID child on the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yse(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Allows at most one ram:CountrySubDivisionName child, so the element may be omitted.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysf(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects ram:CountryID under the party's PostalTradeAddress.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysg(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the context node itself, so the value examined is the node rather than a
            /// child or attribute of it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysh(EvalContext context) {
                return RT.Dot(context);
            }
            /// <summary>
            /// Same lookup shape as yry, but for codeValue10 against the cl whose id is 10. The
            /// result is true for a zero-length value or for a matching enumeration value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysi(EvalContext context) {
                bool isValid;
                // A negated zero-length test, as in yry; only a non-empty codeValue10 reaches the
                // document lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(decimal.Zero)))) {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    // Uses its own fields, rvb and rvc, separate from rur and rus, so each lookup
                    // method caches its own pair of predicates.
                    if (rvb == null) {
                        rvb = new XFunc(nps.ysj);
                    }
                    // Keeps cl entries passing rvb, which wraps nps.ysj.
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rvb });
                    if (rvc == null) {
                        rvc = new XFunc(nps.ysk);
                    }
                    // True when at least one enumeration under the kept cl entries passes rvc.
                    isValid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { rvc }));
                } else {
                    // A zero-length codeValue10 counts as valid.
                    isValid = true;
                }
                return RT.B(isValid);
            }
            /// <summary>
            /// cl predicate: the id attribute equals 10.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysj(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
            }
            /// <summary>
            /// enumeration predicate: the value attribute equals codeValue10.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysk(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
            }
            /// <summary>
            /// Selects ram:PostcodeCode under the party's PostalTradeAddress.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysl(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the unprefixed listID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysm(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }
            /// <summary>
            /// Reads the unprefixed listVersionID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysn(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
            }
            /// <summary>
            /// Selects ram:ID under the party's ram:SpecifiedLegalOrganization.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yso(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysp(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Lookup for codeValue12 against the cl whose id is 12, using the same steps as yry. A
            /// zero-length value returns true; otherwise the result is true only if a matching
            /// enumeration value exists.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysq(EvalContext context) {
                bool isValid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue12") }), RT.I(decimal.Zero)))) {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    // Predicates kept in rvj and rvk, built on the first call.
                    if (rvj == null) {
                        rvj = new XFunc(nps.ysr);
                    }
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rvj });
                    if (rvk == null) {
                        rvk = new XFunc(nps.yss);
                    }
                    // A non-empty selection of matching enumerations counts as true.
                    isValid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { rvk }));
                } else {
                    // A zero-length codeValue12 counts as valid.
                    isValid = true;
                }
                return RT.B(isValid);
            }
            /// <summary>
            /// cl predicate: the id attribute equals 12.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysr(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
            }
            /// <summary>
            /// enumeration predicate: the value attribute equals codeValue12.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yss(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
            }
            /// <summary>
            /// Selects the PostalTradeAddress nested inside SpecifiedLegalOrganization, not the
            /// party's own address selected by ysd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yst(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Same exactly-one CountryID test as yse.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysu(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Same at-most-one CountrySubDivisionName test as ysf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysv(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects the CountryID of the legal organization's address, seven steps deep.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysw(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the context node unchanged, as ysh does.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysx(EvalContext context) {
                return RT.Dot(context);
            }
            /// <summary>
            /// Repeats ysi's check of codeValue10 against cl 10 through its own cached fields, rvr
            /// and rvs. For the same variable value and code file it gives the same result as ysi.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysy(EvalContext context) {
                bool isValid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(decimal.Zero)))) {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    // rvr wraps nps.ysz and is created only once.
                    if (rvr == null) {
                        rvr = new XFunc(nps.ysz);
                    }
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rvr });
                    if (rvs == null) {
                        rvs = new XFunc(nps.yta);
                    }
                    // True when any enumeration under a kept cl entry passes rvs.
                    isValid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { rvs }));
                } else {
                    // A zero-length codeValue10 is accepted without the lookup.
                    isValid = true;
                }
                return RT.B(isValid);
            }
            /// <summary>
            /// cl predicate: the id attribute equals 10, the same test as ysj.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ysz(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
            }
            /// <summary>
            /// enumeration predicate: the value attribute equals codeValue10, the same test as ysk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yta(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
            }
            /// <summary>
            /// Selects the PostcodeCode of the legal organization's address.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ytb(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the listID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ytc(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }
            /// <summary>
            /// Reads the listVersionID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ytd(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
            }
            /// <summary>
            /// Selects the party's ram:SpecifiedTaxRegistration elements, whose count yre bounds at
            /// one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yte(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one ram:ID child on the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ytf(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects ram:ID under SpecifiedTaxRegistration.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> ytg(EvalContext context) {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node; the result is empty when the
            /// attribute is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> yth(EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
        }
    }
}
