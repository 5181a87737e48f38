/*
 * Encodes XPath-style validation rules for the product end-user party of a cross-industry invoice.
 * Context methods select nodes under the path
 * CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty,
 * and test methods then check a context node: child counts, attribute selections, or membership of
 * a variable's value in a code list. The code-list tests read a variable named codeValueN, load
 * FACTUR-X_EXTENDED_codedb.xml, keep the cl element whose id is N, and pass if an enumeration
 * child's value equals the variable; an empty variable skips the lookup and passes. The predicates
 * for those lookups are wrapped in XFunc delegates that are built on first use and kept in fields
 * for later calls.
 */
namespace AlviNia.Validation.Rules
{
    using System.Xml.XPath;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Selects every ram:TelephoneUniversalCommunication under the end-user party's
            /// ram:DefinedTradeContact, walking one child step per nested Axis call from the
            /// document root. The innermost call runs first, so the chain reads from the bottom up.
            /// </summary>
            internal List<object> xux(EvalContext c)
            {
                // The union with an empty sequence adds no nodes; the result is just the nodes the
                // path found, and no match gives an empty list.
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "DefinedTradeContact", "ram", null),
                        c, "child", "name", "TelephoneUniversalCommunication", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Test run against one telephone communication node: the arguments encode
            /// count(ram:CompleteNumber) = 1.
            /// </summary>
            internal List<object> xuy(EvalContext c)
            {
                // Only exactly one CompleteNumber child passes; zero children (count 0) or two
                // children (count 2) both make the comparison false.
                return RT.Cmp("=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "CompleteNumber", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Same path as xux plus one more child step to ram:URIID, so it yields URIID elements
            /// inside the telephone communication.
            /// </summary>
            internal List<object> xuz(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "DefinedTradeContact", "ram", null),
                        c, "child", "name", "TelephoneUniversalCommunication", "ram", null),
                        c, "child", "name", "URIID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// The check for the URIID context always evaluates true(). The context selection
            /// therefore applies no real constraint of its own.
            /// </summary>
            internal List<object> xva(EvalContext c)
            {
                return RT.Call(c, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ram:Description children of the end-user party, five child steps from the
            /// root.
            /// </summary>
            internal List<object> xvb(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "Description", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Constant true() test paired with the Description context, so any Description found
            /// passes.
            /// </summary>
            internal List<object> xvc(EvalContext c)
            {
                return RT.Call(c, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ram:GlobalID children of the end-user party.
            /// </summary>
            internal List<object> xvd(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "GlobalID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the unprefixed schemeID attribute of the current node. The empty prefix
            /// argument keeps the attribute out of any namespace.
            /// </summary>
            internal List<object> xve(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Same attribute selection as xve, repeated for a separate rule on the same context.
            /// </summary>
            internal List<object> xvf(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list membership test against list id 11 for the value held in the variable
            /// codeValue11.
            /// </summary>
            internal List<object> xvg(EvalContext c)
            {
                // The result starts as pass, so an empty variable produces true without any
                // lookup.
                bool valid = true;
                // Compares string-length($codeValue11) with 0. The body runs only for a non-empty
                // value; for example, a value of length 4 gives 4 = 0, which is false, and the
                // negation enters the lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c, "string-length", new List<object>[] { RT.Var(c, "codeValue11") }), RT.I(decimal.Zero))))
                {
                    // Loads FACTUR-X_EXTENDED_codedb.xml and steps to its top-level codedb
                    // element. The filter is passed no predicates, so it only wraps the loaded
                    // document.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(c, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c, null), c, "child", "name", "codedb", "", null);
                    // The predicate delegate is created on first use and reused afterwards, so
                    // repeated evaluations do not allocate a new XFunc.
                    if (qxl == null)
                        qxl = new XFunc(nps.xvh);
                    // Keeps only cl children whose id attribute equals 11. Because the later
                    // enumeration search runs inside this narrowed list, a value that appears only
                    // under another list id still fails.
                    List<object> codeList = RT.Axis(codedb, c, "child", "name", "cl", "", new XFunc[] { qxl });
                    // Second cached predicate, used to match enumeration values against the
                    // variable.
                    if (qxm == null)
                        qxm = new XFunc(nps.xvi);
                    // The effective boolean value of the enumeration selection is the outcome: one
                    // or more matching enumeration nodes give true, and none gives false.
                    valid = RT.EBV(RT.Axis(codeList, c, "child", "name", "enumeration", "", new XFunc[] { qxm }));
                }
                // Wraps the bool back into the List<object> result form that every method here
                // returns.
                return RT.B(valid);
            }

            /// <summary>
            /// Predicate for cl nodes: the node's id attribute compared with the number 11.
            /// </summary>
            internal List<object> xvh(EvalContext c)
            {
                // The id is compared with a numeric item, not a string, so how the match works
                // depends on the comparison helper's type rules.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "id", "", null), RT.I(11m));
            }

            /// <summary>
            /// Predicate for enumeration nodes: their value attribute must equal the variable
            /// codeValue11.
            /// </summary>
            internal List<object> xvi(EvalContext c)
            {
                // The variable is read at the time the predicate runs, so the binding must already
                // exist when xvg calls the enumeration step.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "value", "", null), RT.Var(c, "codeValue11"));
            }

            /// <summary>
            /// Selects ram:ID children directly under the end-user party. This is a separate path
            /// from the SpecifiedLegalOrganization and SpecifiedTaxRegistration IDs handled further
            /// down.
            /// </summary>
            internal List<object> xvj(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "ID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the schemeID attribute of each party ID node in context.
            /// </summary>
            internal List<object> xvk(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects the end-user party's own ram:PostalTradeAddress, not the one nested in
            /// SpecifiedLegalOrganization.
            /// </summary>
            internal List<object> xvl(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Address test: count(ram:CountryID) = 1, so a missing country or a repeated country
            /// both fail.
            /// </summary>
            internal List<object> xvm(EvalContext c)
            {
                // Worked case: an address with CountryID elements for two countries gives count 2,
                // and 2 = 1 is false.
                return RT.Cmp("=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Address test: count(ram:CountrySubDivisionName) &lt;= 1, so the element is optional
            /// but may not repeat.
            /// </summary>
            internal List<object> xvn(EvalContext c)
            {
                // Counts of 0 and 1 pass; a count of 2 fails because 2 <= 1 is false.
                return RT.Cmp("<=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects CountryID elements under the party's PostalTradeAddress, the nodes the
            /// code-list test xvq checks.
            /// </summary>
            internal List<object> xvo(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "PostalTradeAddress", "ram", null),
                        c, "child", "name", "CountryID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Returns the context node itself as the selection, the "." expression.
            /// </summary>
            internal List<object> xvp(EvalContext c)
            {
                // The result is whatever node the rule is currently evaluating, with no filtering.
                return RT.Dot(c);
            }

            /// <summary>
            /// Code-list membership test with list id 10 and the variable codeValue10; its steps
            /// match xvg.
            /// </summary>
            internal List<object> xvq(EvalContext c)
            {
                bool valid = true;
                // If string-length($codeValue10) is 0, the lookup is skipped and the result stays
                // true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c, "string-length", new List<object>[] { RT.Var(c, "codeValue10") }), RT.I(decimal.Zero))))
                {
                    // The code database is loaded again on every non-empty evaluation; whether the
                    // document call caches it depends on the runtime.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(c, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c, null), c, "child", "name", "codedb", "", null);
                    // The cached id predicate for this rule is kept in its own field, separate
                    // from the one xwg uses for the same list.
                    if (qxv == null)
                        qxv = new XFunc(nps.xvr);
                    // Narrows to cl elements with id 10.
                    List<object> codeList = RT.Axis(codedb, c, "child", "name", "cl", "", new XFunc[] { qxv });
                    if (qxw == null)
                        qxw = new XFunc(nps.xvs);
                    // True only when an enumeration under list 10 has a value attribute equal to
                    // codeValue10.
                    valid = RT.EBV(RT.Axis(codeList, c, "child", "name", "enumeration", "", new XFunc[] { qxw }));
                }
                // Returns the outcome as a one-value result list.
                return RT.B(valid);
            }

            /// <summary>
            /// Selects the cl list whose id attribute equals 10.
            /// </summary>
            internal List<object> xvr(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "id", "", null), RT.I(10m));
            }

            /// <summary>
            /// Matches an enumeration's value attribute against codeValue10.
            /// </summary>
            internal List<object> xvs(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "value", "", null), RT.Var(c, "codeValue10"));
            }

            /// <summary>
            /// Selects PostcodeCode elements under the end-user party's PostalTradeAddress.
            /// </summary>
            internal List<object> xvt(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "PostalTradeAddress", "ram", null),
                        c, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the listID attribute of the postcode node in context.
            /// </summary>
            internal List<object> xvu(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Selects the listVersionID attribute of the same postcode node.
            /// </summary>
            internal List<object> xvv(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Selects ram:ID under the party's SpecifiedLegalOrganization, six child steps from
            /// the root.
            /// </summary>
            internal List<object> xvw(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                        c, "child", "name", "ID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the schemeID attribute of the legal organization ID.
            /// </summary>
            internal List<object> xvx(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list membership test for list id 12 and the variable codeValue12, with the same
            /// skip-on-empty rule as the other lookups.
            /// </summary>
            internal List<object> xvy(EvalContext c)
            {
                bool valid = true;
                // An empty codeValue12 leaves valid as true; only a non-empty value is looked up.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c, "string-length", new List<object>[] { RT.Var(c, "codeValue12") }), RT.I(decimal.Zero))))
                {
                    // Loads the code database and steps to its codedb root element.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(c, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c, null), c, "child", "name", "codedb", "", null);
                    if (qyd == null)
                        qyd = new XFunc(nps.xvz);
                    // Keeps only the cl list with id 12 so that matches from other lists are
                    // excluded.
                    List<object> codeList = RT.Axis(codedb, c, "child", "name", "cl", "", new XFunc[] { qyd });
                    if (qye == null)
                        qye = new XFunc(nps.xwa);
                    // Any enumeration under list 12 whose value equals codeValue12 makes the
                    // result true.
                    valid = RT.EBV(RT.Axis(codeList, c, "child", "name", "enumeration", "", new XFunc[] { qye }));
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Predicate for the cl list numbered 12.
            /// </summary>
            internal List<object> xvz(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "id", "", null), RT.I(12m));
            }

            /// <summary>
            /// Predicate matching enumeration values against codeValue12.
            /// </summary>
            internal List<object> xwa(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "value", "", null), RT.Var(c, "codeValue12"));
            }

            /// <summary>
            /// Selects the PostalTradeAddress nested inside SpecifiedLegalOrganization, a separate
            /// node from the one xvl selects.
            /// </summary>
            internal List<object> xwb(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                        c, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Requires exactly one ram:CountryID under the legal organization's address.
            /// </summary>
            internal List<object> xwc(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows at most one ram:CountrySubDivisionName under the legal organization's
            /// address.
            /// </summary>
            internal List<object> xwd(EvalContext c)
            {
                return RT.Cmp("<=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects CountryID under the legal organization's address, seven child steps from the
            /// root.
            /// </summary>
            internal List<object> xwe(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                        c, "child", "name", "PostalTradeAddress", "ram", null),
                        c, "child", "name", "CountryID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Returns the context node, as xvp does.
            /// </summary>
            internal List<object> xwf(EvalContext c)
            {
                return RT.Dot(c);
            }

            /// <summary>
            /// Code-list test for the legal organization's country, again against list 10 and
            /// codeValue10, with its own cached delegates.
            /// </summary>
            internal List<object> xwg(EvalContext c)
            {
                bool valid = true;
                // An empty codeValue10 short-circuits to pass.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c, "string-length", new List<object>[] { RT.Var(c, "codeValue10") }), RT.I(decimal.Zero))))
                {
                    // Same code database load and codedb step as the other lookups.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(c, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c, null), c, "child", "name", "codedb", "", null);
                    if (qyl == null)
                        qyl = new XFunc(nps.xwh);
                    List<object> codeList = RT.Axis(codedb, c, "child", "name", "cl", "", new XFunc[] { qyl });
                    if (qym == null)
                        qym = new XFunc(nps.xwi);
                    valid = RT.EBV(RT.Axis(codeList, c, "child", "name", "enumeration", "", new XFunc[] { qym }));
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Matches the cl list numbered 10 for this rule.
            /// </summary>
            internal List<object> xwh(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "id", "", null), RT.I(10m));
            }

            /// <summary>
            /// Matches enumeration values against codeValue10 for this rule.
            /// </summary>
            internal List<object> xwi(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "value", "", null), RT.Var(c, "codeValue10"));
            }

            /// <summary>
            /// Selects PostcodeCode under the legal organization's address.
            /// </summary>
            internal List<object> xwj(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                        c, "child", "name", "PostalTradeAddress", "ram", null),
                        c, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the listID attribute of the legal organization's postcode.
            /// </summary>
            internal List<object> xwk(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Selects the listVersionID attribute of that postcode.
            /// </summary>
            internal List<object> xwl(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Selects SpecifiedTaxRegistration children of the end-user party; an empty selection
            /// means no registration node is tested.
            /// </summary>
            internal List<object> xwm(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Each tax registration must contain exactly one ram:ID; none, or two, fails.
            /// </summary>
            internal List<object> xwn(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the ID inside each tax registration.
            /// </summary>
            internal List<object> xwo(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                        c, "child", "name", "ID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the schemeID attribute of the tax registration ID.
            /// </summary>
            internal List<object> xwp(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects URIUniversalCommunication directly under the end-user party, unlike xux,
            /// which goes through DefinedTradeContact.
            /// </summary>
            internal List<object> xwq(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "URIUniversalCommunication", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Requires exactly one URIID child in each URI communication node.
            /// </summary>
            internal List<object> xwr(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Call(c, "count", new List<object>[] { RT.Axis(RT.Dot(c), c, "child", "name", "URIID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects CompleteNumber under the party's URIUniversalCommunication.
            /// </summary>
            internal List<object> xws(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "URIUniversalCommunication", "ram", null),
                        c, "child", "name", "CompleteNumber", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Constant true() test for the CompleteNumber context, so any CompleteNumber found
            /// passes.
            /// </summary>
            internal List<object> xwt(EvalContext c)
            {
                return RT.Call(c, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects URIID under the party's URIUniversalCommunication.
            /// </summary>
            internal List<object> xwu(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "ProductEndUserTradeParty", "ram", null),
                        c, "child", "name", "URIUniversalCommunication", "ram", null),
                        c, "child", "name", "URIID", "ram", null),
                    RT.Empty() });
            }

            /// <summary>
            /// Selects the schemeID attribute of that URIID.
            /// </summary>
            internal List<object> xwv(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Same schemeID selection as xwv, feeding a separate rule.
            /// </summary>
            internal List<object> xww(EvalContext c)
            {
                return RT.Axis(RT.Dot(c), c, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list membership test for list id 13 and the variable codeValue13.
            /// </summary>
            internal List<object> xwx(EvalContext c)
            {
                bool valid = true;
                // When codeValue13 has length 0, valid remains true and nothing is loaded.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c, "string-length", new List<object>[] { RT.Var(c, "codeValue13") }), RT.I(decimal.Zero))))
                {
                    // Loads the code database and selects its codedb element.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(c, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c, null), c, "child", "name", "codedb", "", null);
                    if (qzc == null)
                        qzc = new XFunc(nps.xwy);
                    List<object> codeList = RT.Axis(codedb, c, "child", "name", "cl", "", new XFunc[] { qzc });
                    if (qzd == null)
                        qzd = new XFunc(nps.xwz);
                    // True when list 13 holds an enumeration whose value equals codeValue13, and
                    // false otherwise.
                    valid = RT.EBV(RT.Axis(codeList, c, "child", "name", "enumeration", "", new XFunc[] { qzd }));
                }
                return RT.B(valid);
            }

            /// <summary>
            /// Predicate for the cl list numbered 13.
            /// </summary>
            internal List<object> xwy(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "id", "", null), RT.I(13m));
            }

            /// <summary>
            /// Predicate matching enumeration values against codeValue13.
            /// </summary>
            internal List<object> xwz(EvalContext c)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c), c, "attribute", "name", "value", "", null), RT.Var(c, "codeValue13"));
            }

            /// <summary>
            /// Selects QuotationReferencedDocument directly under ApplicableHeaderTradeAgreement,
            /// four child steps from the root and outside the end-user party subtree.
            /// </summary>
            internal List<object> xxa(EvalContext c)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c),
                        c, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                        c, "child", "name", "QuotationReferencedDocument", "ram", null),
                    RT.Empty() });
            }
        }
    }
}
