/*
 * Defines evaluation steps for checks on the buyer party of a cross-industry invoice. Each step
 * takes an EvalContext and returns a List<object> built from RT calls. The steps come in three
 * kinds. Path steps start at the document root and walk CrossIndustryInvoice,
 * SupplyChainTradeTransaction, ApplicableHeaderTradeAgreement and BuyerTradeParty down to a child.
 * Count and attribute steps read only from the current context node. Lookup steps test a
 * codeValueN variable against enumeration entries in FACTUR-X_EXTENDED_codedb.xml, using two
 * predicate steps apiece that are cached as XFunc fields on first use.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Tests the id attribute of the context node for equality with 13. It has the same
            /// shape as xrl, xrv, xsd and xsl, which act as the cl filters in the lookup steps.
            /// </summary>
            internal List<object> xqj(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "id", "", null), RT.I(13));
            }
            /// <summary>
            /// Partner of xqj: compares the value attribute of the context node with the variable
            /// codeValue13, the way xrm, xrw, xse and xsm compare against their own codeValue
            /// variables.
            /// </summary>
            internal List<object> xqk(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "value", "", null), RT.Var(__ctxt, "codeValue13"));
            }
            /// <summary>
            /// Selects the BuyerTradeParty element under the header trade agreement. The upper two
            /// levels use the rsm prefix and the rest use ram, so a document whose root element or
            /// namespaces differ yields no nodes here. The union with RT.Empty() adds no nodes of
            /// its own.
            /// </summary>
            internal List<object> xql(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Passes when the context node has zero or one ram:ID child. For example, a count of 0
            /// gives 0 &lt;= 1, which passes, and a count of 2 fails.
            /// </summary>
            internal List<object> xqm(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "ID", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Uses "=" rather than "&lt;=", so Name is mandatory: a party with no Name fails, just
            /// as one with two Names does.
            /// </summary>
            internal List<object> xqn(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "Name", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Allows RoleCode to be absent but not repeated.
            /// </summary>
            internal List<object> xqo(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "RoleCode", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Allows Description to be absent but not repeated.
            /// </summary>
            internal List<object> xqp(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "Description", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// PostalTradeAddress must appear exactly once under the context node, so an absent
            /// address fails. The address is then reached by xrp.
            /// </summary>
            internal List<object> xqq(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "PostalTradeAddress", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// URIUniversalCommunication may be absent or appear once.
            /// </summary>
            internal List<object> xqr(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// More than one SpecifiedTaxRegistration child fails. Zero or one passes.
            /// </summary>
            internal List<object> xqs(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "SpecifiedTaxRegistration", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Descends through DefinedTradeContact to EmailURIUniversalCommunication. If the party
            /// has several contacts, the email nodes of all of them are gathered into one
            /// selection.
            /// </summary>
            internal List<object> xqt(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one URIID under the context node. The count is taken on the node's
            /// direct children only, so a URIID nested deeper does not count.
            /// </summary>
            internal List<object> xqu(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "URIID", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Goes one level below the email nodes of xqt to their CompleteNumber children.
            /// </summary>
            internal List<object> xqv(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "EmailURIUniversalCommunication", "ram", null), __ctxt, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the result of the zero-argument true function and never looks at the context
            /// node. Its result is therefore the same for every node.
            /// </summary>
            internal List<object> xqw(EvalContext __ctxt) {
                    return RT.Call(__ctxt, "true", new List<object>[] {});
            }
            /// <summary>
            /// Reaches URIID under each contact's email node, the element whose single occurrence
            /// xqu counts.
            /// </summary>
            internal List<object> xqx(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "EmailURIUniversalCommunication", "ram", null), __ctxt, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node. The result is empty when the
            /// attribute is absent.
            /// </summary>
            internal List<object> xqy(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Selects the fax communication node under every DefinedTradeContact of the buyer
            /// party.
            /// </summary>
            internal List<object> xqz(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one CompleteNumber child. The body is identical to xre's.
            /// </summary>
            internal List<object> xra(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects URIID under the fax node, parallel to xqx for email.
            /// </summary>
            internal List<object> xrb(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "FaxUniversalCommunication", "ram", null), __ctxt, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the result of the true function, regardless of the context node.
            /// </summary>
            internal List<object> xrc(EvalContext __ctxt) {
                    return RT.Call(__ctxt, "true", new List<object>[] {});
            }
            /// <summary>
            /// Selects the telephone communication node under every DefinedTradeContact of the
            /// buyer party.
            /// </summary>
            internal List<object> xrd(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one CompleteNumber child, the same test as xra.
            /// </summary>
            internal List<object> xre(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects URIID under the telephone node, the third of the parallel email, fax and
            /// telephone paths.
            /// </summary>
            internal List<object> xrf(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "DefinedTradeContact", "ram", null), __ctxt, "child", "name", "TelephoneUniversalCommunication", "ram", null), __ctxt, "child", "name", "URIID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the result of the true function, regardless of the context node.
            /// </summary>
            internal List<object> xrg(EvalContext __ctxt) {
                    return RT.Call(__ctxt, "true", new List<object>[] {});
            }
            /// <summary>
            /// Selects GlobalID directly under BuyerTradeParty. A party may have several GlobalID
            /// children, and all of them are selected.
            /// </summary>
            internal List<object> xrh(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "GlobalID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node; xrj contains the same body.
            /// </summary>
            internal List<object> xri(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Reads the schemeID attribute, the same node xri returns. The list
            /// check for list 11 is thus made against the scheme attribute, not against the
            /// GlobalID text.
            /// </summary>
            internal List<object> xrj(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Passes at once when codeValue11 has a string length of 0, so an empty value passes
            /// without the code database being read. Otherwise it passes only if the document
            /// contains codedb/cl filtered by xrl (id = 11) with an enumeration child filtered by
            /// xrm (value = codeValue11). For example, a nonempty codeValue11 with no enumeration
            /// carrying that value gives an empty node list, an effective boolean value of false,
            /// and a failed check. The ?? assignments build each XFunc delegate on the first call
            /// and reuse it afterwards.
            /// </summary>
            internal List<object> xrk(EvalContext __ctxt) {
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(__ctxt, "string-length", new List<object>[] { RT.Var(__ctxt, "codeValue11") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(__ctxt, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), __ctxt, null), __ctxt, "child", "name", "codedb", "", null), __ctxt, "child", "name", "cl", "", new XFunc[] { qtp ?? (qtp = new XFunc(nps.xrl)) }), __ctxt, "child", "name", "enumeration", "", new XFunc[] { qtq ?? (qtq = new XFunc(nps.xrm)) })));
            }
            /// <summary>
            /// The cl filter for xrk: keeps the list whose id attribute equals 11.
            /// </summary>
            internal List<object> xrl(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "id", "", null), RT.I(11));
            }
            /// <summary>
            /// The enumeration filter for xrk: keeps entries whose value attribute equals
            /// codeValue11.
            /// </summary>
            internal List<object> xrm(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "value", "", null), RT.Var(__ctxt, "codeValue11"));
            }
            /// <summary>
            /// Selects the ID directly under BuyerTradeParty, the element whose number xqm limits
            /// to at most one.
            /// </summary>
            internal List<object> xrn(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "ID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node.
            /// </summary>
            internal List<object> xro(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Selects the party's own PostalTradeAddress, not the one under
            /// SpecifiedLegalOrganization that xsf selects.
            /// </summary>
            internal List<object> xrp(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Requires exactly one CountryID in the address, so an address without a country
            /// fails.
            /// </summary>
            internal List<object> xrq(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "CountryID", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Allows CountrySubDivisionName to be absent or to appear once.
            /// </summary>
            internal List<object> xrr(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects CountryID inside the buyer party's postal address.
            /// </summary>
            internal List<object> xrs(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "PostalTradeAddress", "ram", null), __ctxt, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the context node itself rather than an attribute. Applied to a node from
            /// xrs, this gives the CountryID element, not its schemeID.
            /// </summary>
            internal List<object> xrt(EvalContext __ctxt) {
                    return RT.Dot(__ctxt);
            }
            /// <summary>
            /// Same structure as xrk, but for list id 10 and codeValue10. An empty codeValue10
            /// passes without a lookup. This step caches its filters in qtz and qua.
            /// </summary>
            internal List<object> xru(EvalContext __ctxt) {
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(__ctxt, "string-length", new List<object>[] { RT.Var(__ctxt, "codeValue10") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(__ctxt, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), __ctxt, null), __ctxt, "child", "name", "codedb", "", null), __ctxt, "child", "name", "cl", "", new XFunc[] { qtz ?? (qtz = new XFunc(nps.xrv)) }), __ctxt, "child", "name", "enumeration", "", new XFunc[] { qua ?? (qua = new XFunc(nps.xrw)) })));
            }
            /// <summary>
            /// The cl filter for xru: keeps the list whose id equals 10.
            /// </summary>
            internal List<object> xrv(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "id", "", null), RT.I(10));
            }
            /// <summary>
            /// The enumeration filter for xru: keeps entries whose value equals codeValue10.
            /// </summary>
            internal List<object> xrw(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "value", "", null), RT.Var(__ctxt, "codeValue10"));
            }
            /// <summary>
            /// Selects PostcodeCode in the buyer party's own postal address.
            /// </summary>
            internal List<object> xrx(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "PostalTradeAddress", "ram", null), __ctxt, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the listID attribute of the context node. The result is empty when the
            /// attribute is absent.
            /// </summary>
            internal List<object> xry(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "listID", "", null);
            }
            /// <summary>
            /// Reads the listVersionID attribute, the companion of the listID read by xry.
            /// </summary>
            internal List<object> xrz(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "listVersionID", "", null);
            }
            /// <summary>
            /// Selects the ID of the legal organisation, one level below BuyerTradeParty. This is
            /// not the ID directly under the party, which xrn selects.
            /// </summary>
            internal List<object> xsa(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "SpecifiedLegalOrganization", "ram", null), __ctxt, "child", "name", "ID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the schemeID attribute of the context node, for example the legal organisation
            /// ID selected by xsa.
            /// </summary>
            internal List<object> xsb(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Lookup against list id 12 using codeValue12, with the filters cached in quh and qui.
            /// As in xrk, a string length of 0 short-circuits to true before the code database is
            /// read.
            /// </summary>
            internal List<object> xsc(EvalContext __ctxt) {
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(__ctxt, "string-length", new List<object>[] { RT.Var(__ctxt, "codeValue12") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(__ctxt, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), __ctxt, null), __ctxt, "child", "name", "codedb", "", null), __ctxt, "child", "name", "cl", "", new XFunc[] { quh ?? (quh = new XFunc(nps.xsd)) }), __ctxt, "child", "name", "enumeration", "", new XFunc[] { qui ?? (qui = new XFunc(nps.xse)) })));
            }
            /// <summary>
            /// The cl filter for xsc: keeps the list whose id equals 12.
            /// </summary>
            internal List<object> xsd(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "id", "", null), RT.I(12));
            }
            /// <summary>
            /// The enumeration filter for xsc: keeps entries whose value equals codeValue12.
            /// </summary>
            internal List<object> xse(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "value", "", null), RT.Var(__ctxt, "codeValue12"));
            }
            /// <summary>
            /// Selects the legal organisation's postal address, two levels below the party rather
            /// than the one level of xrp.
            /// </summary>
            internal List<object> xsf(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "SpecifiedLegalOrganization", "ram", null), __ctxt, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Same rule as xrq, applied to whichever address is the context node: exactly one
            /// CountryID.
            /// </summary>
            internal List<object> xsg(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "CountryID", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Same rule as xrr: zero or one CountrySubDivisionName.
            /// </summary>
            internal List<object> xsh(EvalContext __ctxt) {
                    return RT.Cmp("<=", false, RT.Call(__ctxt, "count", new List<object>[] { RT.Axis(RT.Dot(__ctxt), __ctxt, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects CountryID in the legal organisation's address.
            /// </summary>
            internal List<object> xsi(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "SpecifiedLegalOrganization", "ram", null), __ctxt, "child", "name", "PostalTradeAddress", "ram", null), __ctxt, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Returns the context node unchanged, like xrt.
            /// </summary>
            internal List<object> xsj(EvalContext __ctxt) {
                    return RT.Dot(__ctxt);
            }
            /// <summary>
            /// Identical in logic to xru, with the same list id 10 and codeValue10, but it keeps
            /// its own delegate cache in qup and quq. Editing one of these two steps therefore
            /// leaves the other untouched.
            /// </summary>
            internal List<object> xsk(EvalContext __ctxt) {
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(__ctxt, "string-length", new List<object>[] { RT.Var(__ctxt, "codeValue10") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(__ctxt, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), __ctxt, null), __ctxt, "child", "name", "codedb", "", null), __ctxt, "child", "name", "cl", "", new XFunc[] { qup ?? (qup = new XFunc(nps.xsl)) }), __ctxt, "child", "name", "enumeration", "", new XFunc[] { quq ?? (quq = new XFunc(nps.xsm)) })));
            }
            /// <summary>
            /// The cl filter for xsk: keeps the list whose id equals 10.
            /// </summary>
            internal List<object> xsl(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "id", "", null), RT.I(10));
            }
            /// <summary>
            /// The enumeration filter for xsk: keeps entries whose value equals codeValue10.
            /// </summary>
            internal List<object> xsm(EvalContext __ctxt) {
                    return RT.Cmp("=", false, RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "value", "", null), RT.Var(__ctxt, "codeValue10"));
            }
            /// <summary>
            /// Selects PostcodeCode in the legal organisation's address.
            /// </summary>
            internal List<object> xsn(EvalContext __ctxt) {
                    return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(__ctxt), __ctxt, "child", "name", "CrossIndustryInvoice", "rsm", null), __ctxt, "child", "name", "SupplyChainTradeTransaction", "rsm", null), __ctxt, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), __ctxt, "child", "name", "BuyerTradeParty", "ram", null), __ctxt, "child", "name", "SpecifiedLegalOrganization", "ram", null), __ctxt, "child", "name", "PostalTradeAddress", "ram", null), __ctxt, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }
            /// <summary>
            /// Reads the listID attribute of the context node.
            /// </summary>
            internal List<object> xso(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "listID", "", null);
            }
            /// <summary>
            /// Reads the listVersionID attribute of the context node. The result is empty when the
            /// attribute is absent.
            /// </summary>
            internal List<object> xsp(EvalContext __ctxt) {
                    return RT.Axis(RT.Dot(__ctxt), __ctxt, "attribute", "name", "listVersionID", "", null);
            }
        }
    }
}
