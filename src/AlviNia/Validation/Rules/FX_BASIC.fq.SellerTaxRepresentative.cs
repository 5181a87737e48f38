/*
 * Builds the node-selecting and boolean expressions that check party and contract data in the
 * header trade agreement of a CrossIndustryInvoice document, written as XPath steps over the rsm
 * and ram prefixes. The methods come in runs: a path method selects nodes from the document root,
 * and the methods after it take one node as the context item and return a count check, a constant
 * true, the schemeID attribute or a code-list result. The code-list methods read a variable such
 * as codeValue15. When it is non-empty, they look it up among the enumeration entries of one cl
 * element in FACTUR-X_BASIC_codedb.xml. Their predicates are wrapped once in XFunc delegates kept
 * in fields and reused on later calls, so those predicates expect a cl, enumeration or tax
 * registration node as context.
 */
namespace AlviNia.Validation.Rules
{
    using AlviNia.Validation;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Evaluates the XPath function true() with no arguments, so the test it backs passes
            /// whatever the context node is.
            /// </summary>
            [SpecialName]
            internal List<object> mtf(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects every ram:SpecifiedTaxRegistration under ram:BuyerTradeParty by child steps
            /// from the root through rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction and
            /// ram:ApplicableHeaderTradeAgreement. The union with an empty sequence leaves that
            /// node set as it is, and the result is empty if any step finds no match.
            /// </summary>
            [SpecialName]
            internal List<object> mtg(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Requires exactly one ram:ID child under the context node: a count of 1 gives true,
            /// while 0 or 2 both compare unequal to 1 and give false.
            /// </summary>
            [SpecialName]
            internal List<object> mth(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
            }

            /// <summary>
            /// Goes one step past mtg's path to select the ram:ID children of the buyer's tax
            /// registrations, so tests run against these nodes see the ID element itself as
            /// context.
            /// </summary>
            [SpecialName]
            internal List<object> mti(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Returns the unprefixed schemeID attribute of the context node, or an empty sequence
            /// when the node has none; mtk builds the same expression.
            /// </summary>
            [SpecialName]
            internal List<object> mtj(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            [SpecialName]
            internal List<object> mtk(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list check on the variable codeValue15. An empty value is accepted without
            /// reading any file. Otherwise the value must equal the value attribute of an
            /// enumeration under the cl element whose id is 15 in the code database document.
            /// </summary>
            [SpecialName]
            internal List<object> mtl(EvalContext context)
            {
                bool valid;
                // Tests string-length($codeValue15) = 0 and negates it, so this branch runs only
                // for a non-empty string; e.g. "ABC" has length 3, 3 = 0 is false, and the lookup
                // below decides.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue15") }), RT.I(decimal.Zero))))
                {
                    // Reads FACTUR-X_BASIC_codedb.xml through the XPath document() function and
                    // steps to its codedb element children.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    // Keeps only cl elements whose id attribute equals 15, with mtm as the
                    // predicate; the ?? assignment builds the XFunc on first use and reuses the
                    // cached instance afterwards.
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { ktb ?? (ktb = new XFunc(jpd.mtm)) });
                    // Filters that list's enumeration children with mtn and takes the effective
                    // boolean value: true when at least one entry matches, false when none do,
                    // including when no cl with id 15 exists.
                    valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { ktc ?? (ktc = new XFunc(jpd.mtn)) }));
                }
                else
                {
                    // A codeValue15 string of length 0 counts as valid, and the code database is
                    // not consulted.
                    valid = true;
                }
                return RT.B(valid);
            }

            [SpecialName]
            internal List<object> mtm(EvalContext context)
            {
                // Predicate for the cl step that compares the cl's id attribute with the number
                // 15. A cl with id="15" matches, while a cl with no id yields nothing to compare
                // and fails.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(15L)));
            }

            [SpecialName]
            internal List<object> mtn(EvalContext context)
            {
                // Predicate for the enumeration step: true when the entry's value attribute equals
                // codeValue15, which is read from the evaluation context each time the predicate
                // runs.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue15"));
            }

            [SpecialName]
            internal List<object> mto(EvalContext context)
            {
                // Selects ram:URIUniversalCommunication under the buyer party, along the same root
                // path as mtg.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mtp(EvalContext context)
            {
                // Requires exactly one ram:URIID child of the context node; zero or two give
                // false.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mtq(EvalContext context)
            {
                // Selects the ram:URIID children under the buyer's URI communication, one step
                // deeper than mto.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mtr(EvalContext context)
            {
                // Returns the context node's schemeID attribute; mts builds the identical
                // expression.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            [SpecialName]
            internal List<object> mts(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Same code-list check as mtl, but for codeValue14 against the cl with id 14, with its
            /// predicates mtu and mtv cached in ktj and ktk.
            /// </summary>
            [SpecialName]
            internal List<object> mtt(EvalContext context)
            {
                bool valid;
                // Only a non-empty codeValue14 reaches the file lookup; an empty string skips it
                // and counts as valid.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue14") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { ktj ?? (ktj = new XFunc(jpd.mtu)) });
                    // Valid when at least one enumeration under cl 14 has a value equal to
                    // codeValue14. A value listed twice still gives true, and a value missing from
                    // the list gives false.
                    valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { ktk ?? (ktk = new XFunc(jpd.mtv)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            [SpecialName]
            internal List<object> mtu(EvalContext context)
            {
                // Matches the cl whose id attribute compares equal to 14.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(14L)));
            }

            [SpecialName]
            internal List<object> mtv(EvalContext context)
            {
                // Matches enumeration entries whose value attribute equals codeValue14.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue14"));
            }

            [SpecialName]
            internal List<object> mtw(EvalContext context)
            {
                // Selects ram:ContractReferencedDocument directly under the header trade
                // agreement, four child steps from the root.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "ContractReferencedDocument", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mtx(EvalContext context)
            {
                // Requires exactly one ram:IssuerAssignedID under the context node; none or
                // several give false.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mty(EvalContext context)
            {
                // Selects the ram:FormattedIssueDateTime children of the contract referenced
                // document.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "ContractReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mtz(EvalContext context)
            {
                // Constant true() test, so nothing about the context node can make it fail.
                return RT.Call(context, "true", new List<object>[0]);
            }

            [SpecialName]
            internal List<object> mua(EvalContext context)
            {
                // Selects the contract document's ram:IssuerAssignedID children, the same element
                // name that mtx counts below a context node.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "ContractReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mub(EvalContext context)
            {
                // Returns the context node's schemeID attribute, empty when it has none.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            [SpecialName]
            internal List<object> muc(EvalContext context)
            {
                // Selects ram:SellerTaxRepresentativeTradeParty under the header trade agreement;
                // mud, mue and muf count children of a node like this one.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mud(EvalContext context)
            {
                // Requires exactly one ram:Name child of the context node.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mue(EvalContext context)
            {
                // Requires exactly one ram:PostalTradeAddress child of the context node.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "PostalTradeAddress", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> muf(EvalContext context)
            {
                // Requires exactly one ram:SpecifiedTaxRegistration child. Unlike mvj and mvl, it
                // counts every registration regardless of its schemeID.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mug(EvalContext context)
            {
                // Selects the ram:GlobalID children of the seller tax representative.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> muh(EvalContext context)
            {
                // Constant true() result, independent of the context node.
                return RT.Call(context, "true", new List<object>[0]);
            }

            [SpecialName]
            internal List<object> mui(EvalContext context)
            {
                // Selects the ram:ID children of the seller tax representative.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> muj(EvalContext context)
            {
                // Constant true() result for whatever context it is given.
                return RT.Call(context, "true", new List<object>[0]);
            }

            [SpecialName]
            internal List<object> muk(EvalContext context)
            {
                // Selects the ram:PostalTradeAddress elements of the seller tax representative.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mum(EvalContext context)
            {
                // Requires exactly one ram:CountryID child of the context address.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mun(EvalContext context)
            {
                // Allows at most one ram:CountrySubDivisionName: a count of 0 or 1 satisfies <= 1,
                // and a count of 2 does not.
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> muo(EvalContext context)
            {
                // Selects the ram:CountryID elements of the seller tax representative's address,
                // six child steps from the root.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mup(EvalContext context)
            {
                // Returns the context item itself, the XPath expression ".".
                return RT.Dot(context);
            }

            /// <summary>
            /// Code-list check for codeValue13 against the cl with id 13, with the same empty-value
            /// shortcut and lookup as mtl and predicates cached in kuf and kug.
            /// </summary>
            [SpecialName]
            internal List<object> muq(EvalContext context)
            {
                bool valid;
                // A codeValue13 of length 0 goes to the else branch and is valid without the
                // document being read.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue13") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { kuf ?? (kuf = new XFunc(jpd.mur)) });
                    // True if any enumeration value in cl 13 equals codeValue13, false if none
                    // does.
                    valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { kug ?? (kug = new XFunc(jpd.mus)) }));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            [SpecialName]
            internal List<object> mur(EvalContext context)
            {
                // Predicate choosing the cl element whose id is 13.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(13L)));
            }

            [SpecialName]
            internal List<object> mus(EvalContext context)
            {
                // Predicate matching an enumeration whose value attribute equals codeValue13.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
            }

            [SpecialName]
            internal List<object> mut(EvalContext context)
            {
                // Selects ram:SpecifiedLegalOrganization under the seller tax representative.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> muu(EvalContext context)
            {
                // Constant true() result.
                return RT.Call(context, "true", new List<object>[0]);
            }

            [SpecialName]
            internal List<object> muv(EvalContext context)
            {
                // Selects the seller tax representative's ram:SpecifiedTaxRegistration elements.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> muw(EvalContext context)
            {
                // Requires exactly one ram:ID in the context tax registration.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mux(EvalContext context)
            {
                // Selects the ram:ID elements of those tax registrations, one step below muv's
                // path.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> muy(EvalContext context)
            {
                // Returns the context node's schemeID attribute; muz builds the identical
                // expression.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            [SpecialName]
            internal List<object> muz(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list check for codeValue16 against the cl with id 16, with its predicates mvb
            /// and mvc cached in kup and kuq.
            /// </summary>
            [SpecialName]
            internal List<object> mva(EvalContext context)
            {
                bool valid;
                // Negated test of string-length($codeValue16) = 0, so an empty value bypasses the
                // lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue16") }), RT.I(decimal.Zero))))
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                    List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { kup ?? (kup = new XFunc(jpd.mvb)) });
                    // Effective boolean value of the matching enumeration entries, so an empty
                    // match set yields false.
                    valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { kuq ?? (kuq = new XFunc(jpd.mvc)) }));
                }
                else
                {
                    // An empty codeValue16 is accepted as valid.
                    valid = true;
                }
                return RT.B(valid);
            }

            [SpecialName]
            internal List<object> mvb(EvalContext context)
            {
                // Matches the cl element whose id is 16.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(16L)));
            }

            [SpecialName]
            internal List<object> mvc(EvalContext context)
            {
                // Matches enumerations whose value attribute equals codeValue16.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue16"));
            }

            [SpecialName]
            internal List<object> mvd(EvalContext context)
            {
                // Selects ram:URIUniversalCommunication of the seller tax representative.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mve(EvalContext context)
            {
                // Constant true() result.
                return RT.Call(context, "true", new List<object>[0]);
            }

            [SpecialName]
            internal List<object> mvf(EvalContext context)
            {
                // Selects ram:SellerTradeParty under the header trade agreement; mvg to mvl hold
                // count tests over the children of such a party.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), RT.Empty() });
            }

            [SpecialName]
            internal List<object> mvg(EvalContext context)
            {
                // Requires exactly one ram:Name child.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mvh(EvalContext context)
            {
                // Requires exactly one ram:PostalTradeAddress child.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "PostalTradeAddress", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mvi(EvalContext context)
            {
                // Allows zero or one ram:URIUniversalCommunication child; two or more give false.
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mvj(EvalContext context)
            {
                // Counts only the SpecifiedTaxRegistration children that mvk accepts and allows at
                // most one. For example, two registrations both with schemeID VA give 2 and fail,
                // while one VA plus one FC gives 1 and passes. The predicate delegate is cached in
                // kuy.
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] { kuy ?? (kuy = new XFunc(jpd.mvk)) }) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mvk(EvalContext context)
            {
                // Reads ram:ID/@schemeID of the registration and compares it with the string VA.
                // An ID without schemeID yields an empty sequence and does not match. If a
                // registration has several IDs, the comparison is true when any one of them has
                // schemeID VA.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            [SpecialName]
            internal List<object> mvl(EvalContext context)
            {
                // Same at-most-one rule as mvj, but over registrations accepted by mvm, with that
                // predicate cached in kva; a registration with schemeID VA is not counted here.
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] { kva ?? (kva = new XFunc(jpd.mvm)) }) }), RT.I(decimal.One));
            }

            [SpecialName]
            internal List<object> mvm(EvalContext context)
            {
                // Matches a registration whose ram:ID has schemeID FC, with the same any-match
                // behaviour as mvk when there are several IDs.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
        }
    }
}
