/*
 * Builds the XPath-style expressions that check the seller party and the seller tax representative
 * party under the header trade agreement of a CrossIndustryInvoice document. Most methods take an
 * EvalContext and return a sequence as a List<object>. One group spells out absolute paths from
 * the document root through the rsm and ram elements, naming the nodes a check applies to. Another
 * group is evaluated on one such node and counts its children against 1 with = or <=. A third
 * group tests a codeValueN variable against an enumeration in FACTUR-X_EXTENDED_codedb.xml, using
 * filter predicates that are created on first use and kept in fields.
 */
namespace AlviNia.Validation.Rules{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;


    internal partial class FX_EXTENDED : CompiledRuleSet {

        internal sealed partial class ft {

            /// <summary>
            /// Passes when codeValue35 is empty, or when it appears as the value attribute of an
            /// enumeration under the cl element whose id is 35 in the code database document. C# ||
            /// short-circuits, so when string-length is 0 the document is never loaded. For
            /// example, a value of "" gives length 0 and passes at once. A non-empty value passes
            /// only if a matching enumeration exists. The filter delegates are created the first
            /// time and then reused from rgi and rgj.
            /// </summary>
            internal System.Collections.Generic.List<object> ydw(EvalContext c2431) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c2431, "string-length", new System.Collections.Generic.List<object>[] { RT.Var(c2431, "codeValue35") }), RT.I(0m)))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2431, "document", new System.Collections.Generic.List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2431, null), c2431, "child", "name", "codedb", "", null), c2431, "child", "name", "cl", "", new XFunc[] { rgi ?? (rgi = new XFunc(nps.ydx)) }), c2431, "child", "name", "enumeration", "", new XFunc[] { rgj ?? (rgj = new XFunc(nps.ydy)) })))));
            }
            
            /// <summary>
            /// Filter for the cl step in ydw. It keeps the cl elements whose id attribute compares
            /// equal to the number 35.
            /// </summary>
            internal System.Collections.Generic.List<object> ydx(EvalContext c2432) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2432), c2432, "attribute", "name", "id", "", null), RT.I(35m));
            }
            
            /// <summary>
            /// Filter for the enumeration step in ydw. It keeps the enumeration elements whose
            /// value attribute equals the current codeValue35, so the enumeration set is non-empty
            /// only when the code is listed.
            /// </summary>
            internal System.Collections.Generic.List<object> ydy(EvalContext c2433) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2433), c2433, "attribute", "name", "value", "", null), RT.Var(c2433, "codeValue35"));
            }
            
            /// <summary>
            /// Selects the URIUniversalCommunication elements of the
            /// SellerTaxRepresentativeTradeParty. The second member of the union is the empty
            /// sequence, so only the path contributes nodes, and a document without that party
            /// yields nothing.
            /// </summary>
            internal System.Collections.Generic.List<object> ydz(EvalContext c2434) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2434), c2434, "child", "name", "CrossIndustryInvoice", "rsm", null), c2434, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2434, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2434, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2434, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Evaluated on a URIUniversalCommunication node, this requires exactly one URIID
            /// child. Zero or two children make the count differ from 1, so the test fails.
            /// </summary>
            internal System.Collections.Generic.List<object> yea(EvalContext c2435) {
                return RT.Cmp("=", false, RT.Call(c2435, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2435), c2435, "child", "name", "URIID", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Goes one step below the path in ydz and selects the CompleteNumber children of the
            /// tax representative's URIUniversalCommunication elements.
            /// </summary>
            internal System.Collections.Generic.List<object> yeb(EvalContext c2436) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2436), c2436, "child", "name", "CrossIndustryInvoice", "rsm", null), c2436, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2436, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2436, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2436, "child", "name", "URIUniversalCommunication", "ram", null), c2436, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Invokes the function named true with no arguments, so the result does not depend on
            /// the node it is evaluated on.
            /// </summary>
            internal System.Collections.Generic.List<object> yec(EvalContext c2437) {
                return RT.Call(c2437, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects the URIID children of the tax representative's URIUniversalCommunication,
            /// the same elements whose count yea checks.
            /// </summary>
            internal System.Collections.Generic.List<object> yed(EvalContext c2438) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2438), c2438, "child", "name", "CrossIndustryInvoice", "rsm", null), c2438, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2438, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2438, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2438, "child", "name", "URIUniversalCommunication", "ram", null), c2438, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node. The result is empty when the node
            /// has no such attribute.
            /// </summary>
            internal System.Collections.Generic.List<object> yee(EvalContext c2439) {
                return RT.Axis(RT.Dot(c2439), c2439, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Builds the same schemeID attribute step as yee, evaluated on whatever node the
            /// caller supplies.
            /// </summary>
            internal System.Collections.Generic.List<object> yef(EvalContext c2440) {
                return RT.Axis(RT.Dot(c2440), c2440, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same two-branch test as ydw, using codeValue13 and the cl element with id 13. An
            /// empty code passes without a lookup. Otherwise at least one enumeration whose value
            /// matches must exist. The predicates are cached in rgs and rgt.
            /// </summary>
            internal System.Collections.Generic.List<object> yeg(EvalContext c2441) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c2441, "string-length", new System.Collections.Generic.List<object>[] { RT.Var(c2441, "codeValue13") }), RT.I(0m)))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2441, "document", new System.Collections.Generic.List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2441, null), c2441, "child", "name", "codedb", "", null), c2441, "child", "name", "cl", "", new XFunc[] { rgs ?? (rgs = new XFunc(nps.yeh)) }), c2441, "child", "name", "enumeration", "", new XFunc[] { rgt ?? (rgt = new XFunc(nps.yei)) })))));
            }
            
            /// <summary>
            /// Filter for yeg's cl step. It keeps the code list whose id attribute equals 13.
            /// </summary>
            internal System.Collections.Generic.List<object> yeh(EvalContext c2442) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2442), c2442, "attribute", "name", "id", "", null), RT.I(13m));
            }
            
            /// <summary>
            /// Filter for yeg's enumeration step. It matches the value attribute against
            /// codeValue13.
            /// </summary>
            internal System.Collections.Generic.List<object> yei(EvalContext c2443) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2443), c2443, "attribute", "name", "value", "", null), RT.Var(c2443, "codeValue13"));
            }
            
            /// <summary>
            /// Selects every SellerTradeParty element directly under the
            /// ApplicableHeaderTradeAgreement of the root CrossIndustryInvoice.
            /// </summary>
            internal System.Collections.Generic.List<object> yej(EvalContext c2444) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2444), c2444, "child", "name", "CrossIndustryInvoice", "rsm", null), c2444, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2444, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2444, "child", "name", "SellerTradeParty", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Evaluated on a seller party, this requires exactly one Name child.
            /// </summary>
            internal System.Collections.Generic.List<object> yek(EvalContext c2445) {
                return RT.Cmp("=", false, RT.Call(c2445, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2445), c2445, "child", "name", "Name", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Evaluated on a seller party, this allows zero or one RoleCode child. For example,
            /// two RoleCode children give a count of 2, and 2 &lt;= 1 fails.
            /// </summary>
            internal System.Collections.Generic.List<object> yel(EvalContext c2446) {
                return RT.Cmp("<=", false, RT.Call(c2446, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2446), c2446, "child", "name", "RoleCode", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Allows at most one Description child on the context node, so an absent description
            /// passes.
            /// </summary>
            internal System.Collections.Generic.List<object> yem(EvalContext c2447) {
                return RT.Cmp("<=", false, RT.Call(c2447, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2447), c2447, "child", "name", "Description", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Requires exactly one PostalTradeAddress child. Unlike the &lt;= checks, a missing
            /// address fails here.
            /// </summary>
            internal System.Collections.Generic.List<object> yen(EvalContext c2448) {
                return RT.Cmp("=", false, RT.Call(c2448, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2448), c2448, "child", "name", "PostalTradeAddress", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Allows at most one URIUniversalCommunication child on the context node.
            /// </summary>
            internal System.Collections.Generic.List<object> yeo(EvalContext c2449) {
                return RT.Cmp("<=", false, RT.Call(c2449, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2449), c2449, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Counts only the SpecifiedTaxRegistration children that pass yeq, and allows at most
            /// one. For example, one registration tagged VA and one tagged FC give a count of 1
            /// here, so the test passes. A second VA registration would fail it. The predicate is
            /// cached in rhb.
            /// </summary>
            internal System.Collections.Generic.List<object> yep(EvalContext c2450) {
                return RT.Cmp("<=", false, RT.Call(c2450, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2450), c2450, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] { rhb ?? (rhb = new XFunc(nps.yeq)) }) }), RT.I(1m));
            }
            
            /// <summary>
            /// Predicate for yep. It keeps a registration when the schemeID attribute of its ID
            /// child equals "VA". A registration without an ID child has no attribute to compare,
            /// so it is not kept.
            /// </summary>
            internal System.Collections.Generic.List<object> yeq(EvalContext c2451) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c2451), c2451, "child", "name", "ID", "ram", null), c2451, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Same at-most-one rule as yep, but for registrations that pass yes. It is cached in
            /// rhd, so the VA and FC counts are independent.
            /// </summary>
            internal System.Collections.Generic.List<object> yer(EvalContext c2452) {
                return RT.Cmp("<=", false, RT.Call(c2452, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2452), c2452, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] { rhd ?? (rhd = new XFunc(nps.yes)) }) }), RT.I(1m));
            }
            
            /// <summary>
            /// Predicate for yer. It keeps a registration whose ID child has schemeID equal to
            /// "FC".
            /// </summary>
            internal System.Collections.Generic.List<object> yes(EvalContext c2453) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c2453), c2453, "child", "name", "ID", "ram", null), c2453, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            /// <summary>
            /// Selects the EmailURIUniversalCommunication elements of each DefinedTradeContact of
            /// the seller party.
            /// </summary>
            internal System.Collections.Generic.List<object> yet(EvalContext c2454) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2454), c2454, "child", "name", "CrossIndustryInvoice", "rsm", null), c2454, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2454, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2454, "child", "name", "SellerTradeParty", "ram", null), c2454, "child", "name", "DefinedTradeContact", "ram", null), c2454, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Evaluated on an e-mail communication node, this requires exactly one URIID child.
            /// </summary>
            internal System.Collections.Generic.List<object> yeu(EvalContext c2455) {
                return RT.Cmp("=", false, RT.Call(c2455, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2455), c2455, "child", "name", "URIID", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Selects the CompleteNumber children beneath the seller contact's
            /// EmailURIUniversalCommunication.
            /// </summary>
            internal System.Collections.Generic.List<object> yev(EvalContext c2456) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2456), c2456, "child", "name", "CrossIndustryInvoice", "rsm", null), c2456, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2456, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2456, "child", "name", "SellerTradeParty", "ram", null), c2456, "child", "name", "DefinedTradeContact", "ram", null), c2456, "child", "name", "EmailURIUniversalCommunication", "ram", null), c2456, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Invokes the zero-argument true function, with the same result on every node it is
            /// evaluated on.
            /// </summary>
            internal System.Collections.Generic.List<object> yew(EvalContext c2457) {
                return RT.Call(c2457, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects the URIID elements under the seller contact's e-mail communication, the same
            /// children that yeu counts.
            /// </summary>
            internal System.Collections.Generic.List<object> yex(EvalContext c2458) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2458), c2458, "child", "name", "CrossIndustryInvoice", "rsm", null), c2458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2458, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2458, "child", "name", "SellerTradeParty", "ram", null), c2458, "child", "name", "DefinedTradeContact", "ram", null), c2458, "child", "name", "EmailURIUniversalCommunication", "ram", null), c2458, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node, such as a URIID selected by yex.
            /// </summary>
            internal System.Collections.Generic.List<object> yey(EvalContext c2459) {
                return RT.Axis(RT.Dot(c2459), c2459, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the FaxUniversalCommunication elements of the seller's DefinedTradeContact.
            /// </summary>
            internal System.Collections.Generic.List<object> yez(EvalContext c2460) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2460), c2460, "child", "name", "CrossIndustryInvoice", "rsm", null), c2460, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2460, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2460, "child", "name", "SellerTradeParty", "ram", null), c2460, "child", "name", "DefinedTradeContact", "ram", null), c2460, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Evaluated on a fax communication node, this requires exactly one CompleteNumber
            /// child.
            /// </summary>
            internal System.Collections.Generic.List<object> yfa(EvalContext c2461) {
                return RT.Cmp("=", false, RT.Call(c2461, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2461), c2461, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Selects the URIID children of the seller contact's FaxUniversalCommunication.
            /// </summary>
            internal System.Collections.Generic.List<object> yfb(EvalContext c2462) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2462), c2462, "child", "name", "CrossIndustryInvoice", "rsm", null), c2462, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2462, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2462, "child", "name", "SellerTradeParty", "ram", null), c2462, "child", "name", "DefinedTradeContact", "ram", null), c2462, "child", "name", "FaxUniversalCommunication", "ram", null), c2462, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Calls true with no arguments, so the outcome does not depend on the node.
            /// </summary>
            internal System.Collections.Generic.List<object> yfc(EvalContext c2463) {
                return RT.Call(c2463, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects the TelephoneUniversalCommunication elements of the seller's
            /// DefinedTradeContact.
            /// </summary>
            internal System.Collections.Generic.List<object> yfd(EvalContext c2464) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2464), c2464, "child", "name", "CrossIndustryInvoice", "rsm", null), c2464, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2464, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2464, "child", "name", "SellerTradeParty", "ram", null), c2464, "child", "name", "DefinedTradeContact", "ram", null), c2464, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Evaluated on a telephone node, this requires exactly one CompleteNumber child. It is
            /// the same test as yfa, applied under a different parent.
            /// </summary>
            internal System.Collections.Generic.List<object> yfe(EvalContext c2465) {
                return RT.Cmp("=", false, RT.Call(c2465, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2465), c2465, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Selects the URIID children beneath the seller contact's telephone communication.
            /// </summary>
            internal System.Collections.Generic.List<object> yff(EvalContext c2466) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2466), c2466, "child", "name", "CrossIndustryInvoice", "rsm", null), c2466, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2466, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2466, "child", "name", "SellerTradeParty", "ram", null), c2466, "child", "name", "DefinedTradeContact", "ram", null), c2466, "child", "name", "TelephoneUniversalCommunication", "ram", null), c2466, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Calls the zero-argument true function.
            /// </summary>
            internal System.Collections.Generic.List<object> yfg(EvalContext c2467) {
                return RT.Call(c2467, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects the GlobalID children of the seller party. A party can carry several, and
            /// each one is returned.
            /// </summary>
            internal System.Collections.Generic.List<object> yfh(EvalContext c2468) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2468), c2468, "child", "name", "CrossIndustryInvoice", "rsm", null), c2468, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2468, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2468, "child", "name", "SellerTradeParty", "ram", null), c2468, "child", "name", "GlobalID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node, for example a GlobalID from yfh.
            /// </summary>
            internal System.Collections.Generic.List<object> yfi(EvalContext c2469) {
                return RT.Axis(RT.Dot(c2469), c2469, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Builds the same schemeID attribute step as yfi.
            /// </summary>
            internal System.Collections.Generic.List<object> yfj(EvalContext c2470) {
                return RT.Axis(RT.Dot(c2470), c2470, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same shape as ydw, using codeValue11 and the code list with id 11. An empty
            /// codeValue11 short-circuits to true. A non-empty one must match an enumeration value.
            /// The predicates are kept in rhw and rhx.
            /// </summary>
            internal System.Collections.Generic.List<object> yfk(EvalContext c2471) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c2471, "string-length", new System.Collections.Generic.List<object>[] { RT.Var(c2471, "codeValue11") }), RT.I(0m)))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2471, "document", new System.Collections.Generic.List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2471, null), c2471, "child", "name", "codedb", "", null), c2471, "child", "name", "cl", "", new XFunc[] { rhw ?? (rhw = new XFunc(nps.yfl)) }), c2471, "child", "name", "enumeration", "", new XFunc[] { rhx ?? (rhx = new XFunc(nps.yfm)) })))));
            }
            
            /// <summary>
            /// Filter for yfk's cl step. It keeps the list whose id attribute equals 11.
            /// </summary>
            internal System.Collections.Generic.List<object> yfl(EvalContext c2472) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2472), c2472, "attribute", "name", "id", "", null), RT.I(11m));
            }
            
            /// <summary>
            /// Filter for yfk's enumeration step. It compares the value attribute with codeValue11.
            /// </summary>
            internal System.Collections.Generic.List<object> yfm(EvalContext c2473) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2473), c2473, "attribute", "name", "value", "", null), RT.Var(c2473, "codeValue11"));
            }
            
            /// <summary>
            /// Selects the ID children of the seller party.
            /// </summary>
            internal System.Collections.Generic.List<object> yfn(EvalContext c2474) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2474), c2474, "child", "name", "CrossIndustryInvoice", "rsm", null), c2474, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2474, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2474, "child", "name", "SellerTradeParty", "ram", null), c2474, "child", "name", "ID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node, such as a seller ID from yfn.
            /// </summary>
            internal System.Collections.Generic.List<object> yfo(EvalContext c2475) {
                return RT.Axis(RT.Dot(c2475), c2475, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the PostalTradeAddress elements of the seller party, the nodes that the
            /// CountryID and CountrySubDivisionName counts apply to.
            /// </summary>
            internal System.Collections.Generic.List<object> yfp(EvalContext c2476) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2476), c2476, "child", "name", "CrossIndustryInvoice", "rsm", null), c2476, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2476, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2476, "child", "name", "SellerTradeParty", "ram", null), c2476, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Requires exactly one CountryID child of the context address.
            /// </summary>
            internal System.Collections.Generic.List<object> yfq(EvalContext c2477) {
                return RT.Cmp("=", false, RT.Call(c2477, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2477), c2477, "child", "name", "CountryID", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Allows the context address at most one CountrySubDivisionName child.
            /// </summary>
            internal System.Collections.Generic.List<object> yfr(EvalContext c2478) {
                return RT.Cmp("<=", false, RT.Call(c2478, "count", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(c2478), c2478, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(1m));
            }
            
            /// <summary>
            /// Selects the CountryID elements inside the seller's postal address.
            /// </summary>
            internal System.Collections.Generic.List<object> yfs(EvalContext c2479) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2479), c2479, "child", "name", "CrossIndustryInvoice", "rsm", null), c2479, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2479, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2479, "child", "name", "SellerTradeParty", "ram", null), c2479, "child", "name", "PostalTradeAddress", "ram", null), c2479, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Returns the context item unchanged, so the value comes from whatever node the caller
            /// evaluates it on.
            /// </summary>
            internal System.Collections.Generic.List<object> yft(EvalContext c2480) {
                return RT.Dot(c2480);
            }
            
            /// <summary>
            /// Same lookup pattern as ydw, using codeValue10 and the cl element with id 10. A
            /// zero-length value passes without opening the code database. The predicates are
            /// cached in rih and rii.
            /// </summary>
            internal System.Collections.Generic.List<object> yfu(EvalContext c2481) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c2481, "string-length", new System.Collections.Generic.List<object>[] { RT.Var(c2481, "codeValue10") }), RT.I(0m)))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2481, "document", new System.Collections.Generic.List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2481, null), c2481, "child", "name", "codedb", "", null), c2481, "child", "name", "cl", "", new XFunc[] { rih ?? (rih = new XFunc(nps.yfv)) }), c2481, "child", "name", "enumeration", "", new XFunc[] { rii ?? (rii = new XFunc(nps.yfw)) })))));
            }
            
            /// <summary>
            /// Filter for yfu's cl step. It keeps the list whose id attribute equals 10.
            /// </summary>
            internal System.Collections.Generic.List<object> yfv(EvalContext c2482) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2482), c2482, "attribute", "name", "id", "", null), RT.I(10m));
            }
            
            /// <summary>
            /// Filter for yfu's enumeration step. It keeps the entries whose value attribute equals
            /// codeValue10.
            /// </summary>
            internal System.Collections.Generic.List<object> yfw(EvalContext c2483) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2483), c2483, "attribute", "name", "value", "", null), RT.Var(c2483, "codeValue10"));
            }
            
            /// <summary>
            /// Selects the PostcodeCode elements inside the seller's postal address.
            /// </summary>
            internal System.Collections.Generic.List<object> yfx(EvalContext c2484) {
                return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2484), c2484, "child", "name", "CrossIndustryInvoice", "rsm", null), c2484, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2484, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2484, "child", "name", "SellerTradeParty", "ram", null), c2484, "child", "name", "PostalTradeAddress", "ram", null), c2484, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }
            
            /// <summary>
            /// Reads the listID attribute of the context node, for example a PostcodeCode from yfx.
            /// The result is empty when the attribute is absent.
            /// </summary>
            internal System.Collections.Generic.List<object> yfy(EvalContext c2485) {
                return RT.Axis(RT.Dot(c2485), c2485, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Reads the listVersionID attribute of the context node. Like listID, it yields an
            /// empty result when the attribute is missing.
            /// </summary>
            internal System.Collections.Generic.List<object> yfz(EvalContext c2486) {
                return RT.Axis(RT.Dot(c2486), c2486, "attribute", "name", "listVersionID", "", null);
            }
        }
    }
}
