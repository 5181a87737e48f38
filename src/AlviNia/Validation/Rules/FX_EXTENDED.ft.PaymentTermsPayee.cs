/*
 * Evaluates compiled XPath expressions over an invoice tree. They cover the payee party under the
 * payment terms and the header monetary summation. Each method takes an EvalContext and returns a
 * List<object> sequence built with RT helpers. The methods fall into three groups: absolute paths
 * that pick the nodes a rule applies to, tests run with such a node as context (child counts,
 * code-list lookups, a currency match, a constant true), and selectors for an attribute or the
 * context item. Code-list tests read a variable from ctx and look it up in the codedb XML
 * document. They filter with predicate delegates that are created on first use and kept in static
 * fields of ft.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED: CompiledRuleSet {
		internal sealed partial class ft {
			/// <summary>
			/// Passes when codeValue11 is empty; otherwise it passes only if the codedb document
			/// has a cl element with id 11 holding an enumeration whose value attribute equals
			/// codeValue11. The C# || short-circuits, so for an empty value the document is never
			/// opened. Example: codeValue11 = "" gives string-length 0 and true, while a value
			/// missing from list 11 yields an empty node sequence whose effective boolean value is
			/// false.
			/// </summary>
			internal List<object> zuy(EvalContext ctx) {
				// Each predicate delegate is stored in its static field the first time this runs
				// and is reused on later calls instead of being rebuilt.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue11")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.sye = ((FX_EXTENDED.ft.sye == null) ? new XFunc(nps.zuz) : FX_EXTENDED.ft.sye)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.syf = ((FX_EXTENDED.ft.syf == null) ? new XFunc(nps.zva) : FX_EXTENDED.ft.syf)})));
			}

			/// <summary>
			/// Predicate for the cl step of zuy: keeps cl elements whose id attribute compares
			/// equal to the number 11.
			/// </summary>
			internal List<object> zuz(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(11m));
			}

			/// <summary>
			/// Predicate for the enumeration step of zuy: compares the value attribute with
			/// codeValue11 as bound in ctx at call time.
			/// </summary>
			internal List<object> zva(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue11"));
			}

			/// <summary>
			/// Starts from the document root, so the selected ram:ID nodes of the payee party do
			/// not depend on the context node; the union with RT.Empty() adds no nodes.
			/// </summary>
			internal List<object> zvb(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Selects the schemeID attribute of the context node, giving an empty sequence when
			/// the node has none.
			/// </summary>
			internal List<object> zvc(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects the payee party's own ram:PostalTradeAddress elements, as opposed to the
			/// address under the legal organization.
			/// </summary>
			internal List<object> zvd(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Exactly one ram:CountryID child passes; a count of zero or of two both fail.
			/// </summary>
			internal List<object> zve(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountryID", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// At most one ram:CountrySubDivisionName child: a count of 0 or 1 passes, and 2 fails.
			/// </summary>
			internal List<object> zvf(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Selects the ram:CountryID elements of the payee party's postal address.
			/// </summary>
			internal List<object> zvg(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Returns the context item itself, with no axis step or conversion.
			/// </summary>
			internal List<object> zvh(EvalContext ctx) {
				return RT.Dot(ctx);
			}

			/// <summary>
			/// Same test as zuy, but against list 10 and the variable codeValue10.
			/// An empty codeValue10 passes.
			/// </summary>
			internal List<object> zvi(EvalContext ctx) {
				// Built the same way as zuy but with its own cached delegates syo and syp, so no
				// predicate field is shared with the list 11 check.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue10")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.syo = ((FX_EXTENDED.ft.syo == null) ? new XFunc(nps.zvj) : FX_EXTENDED.ft.syo)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.syp = ((FX_EXTENDED.ft.syp == null) ? new XFunc(nps.zvk) : FX_EXTENDED.ft.syp)})));
			}

			/// <summary>
			/// Predicate for the cl step of zvi, matching id against the number 10.
			/// </summary>
			internal List<object> zvj(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(10m));
			}

			/// <summary>
			/// Predicate for the enumeration step of zvi, matching value against codeValue10.
			/// </summary>
			internal List<object> zvk(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue10"));
			}

			/// <summary>
			/// Selects the ram:PostcodeCode elements of the payee party's postal address.
			/// </summary>
			internal List<object> zvl(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "PostcodeCode", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Selects the context node's listID attribute, giving an empty sequence when it is
			/// absent.
			/// </summary>
			internal List<object> zvm(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listID", "", null);
			}

			/// <summary>
			/// Selects the context node's listVersionID attribute, giving an empty sequence when it
			/// is absent.
			/// </summary>
			internal List<object> zvn(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listVersionID", "", null);
			}

			/// <summary>
			/// Selects the ram:ID of the payee's ram:SpecifiedLegalOrganization, one step deeper
			/// than the ID selected by zvb.
			/// </summary>
			internal List<object> zvo(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Selects the context node's schemeID attribute.
			/// </summary>
			internal List<object> zvp(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Code-list check for codeValue12 against the cl with id 12, shaped like zuy; an empty
			/// codeValue12 passes without opening the document.
			/// </summary>
			internal List<object> zvq(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue12")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.syw = ((FX_EXTENDED.ft.syw == null) ? new XFunc(nps.zvr) : FX_EXTENDED.ft.syw)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.syx = ((FX_EXTENDED.ft.syx == null) ? new XFunc(nps.zvs) : FX_EXTENDED.ft.syx)})));
			}

			/// <summary>
			/// Predicate for the cl step of zvq, matching id against the number 12.
			/// </summary>
			internal List<object> zvr(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(12m));
			}

			/// <summary>
			/// Predicate for the enumeration step of zvq, matching value against codeValue12.
			/// </summary>
			internal List<object> zvs(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue12"));
			}

			/// <summary>
			/// Selects the address nested under the legal organization, not the party's own address
			/// that zvd selects.
			/// </summary>
			internal List<object> zvt(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Same cardinality rule as zve, applied to the legal
			/// organization's address.
			/// </summary>
			internal List<object> zvu(EvalContext ctx) {
				// Counts only direct children of the context address, so a CountryID placed deeper
				// in the tree is not counted.
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountryID", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Same rule as zvf, applied to the legal
			/// organization's address.
			/// </summary>
			internal List<object> zvv(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Selects the ram:CountryID of the legal organization's address, one step deeper than
			/// the path in zvg.
			/// </summary>
			internal List<object> zvw(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Returns the context item itself, with no axis step or conversion.
			/// </summary>
			internal List<object> zvx(EvalContext ctx) {
				return RT.Dot(ctx);
			}

			/// <summary>
			/// Repeats the test of zvi exactly (list 10 against codeValue10), but through
			/// predicates zvz and zwa cached in fields sze and szf. The outcome depends only on the
			/// codeValue10 bound in ctx when it is called.
			/// </summary>
			internal List<object> zvy(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue10")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.sze = ((FX_EXTENDED.ft.sze == null) ? new XFunc(nps.zvz) : FX_EXTENDED.ft.sze)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.szf = ((FX_EXTENDED.ft.szf == null) ? new XFunc(nps.zwa) : FX_EXTENDED.ft.szf)})));
			}

			/// <summary>
			/// Same id test as zvj, with the number 10.
			/// </summary>
			internal List<object> zvz(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(10m));
			}

			/// <summary>
			/// Same value test as zvk, against codeValue10.
			/// </summary>
			internal List<object> zwa(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue10"));
			}

			/// <summary>
			/// Selects the ram:PostcodeCode elements of the legal organization's postal address.
			/// </summary>
			internal List<object> zwb(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "PostcodeCode", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Selects the context node's listID attribute.
			/// </summary>
			internal List<object> zwc(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listID", "", null);
			}

			/// <summary>
			/// Selects the context node's listVersionID attribute.
			/// </summary>
			internal List<object> zwd(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listVersionID", "", null);
			}

			/// <summary>
			/// Selects the payee party's ram:SpecifiedTaxRegistration elements.
			/// </summary>
			internal List<object> zwe(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Exactly one ram:ID child per tax registration passes; a registration with no ID or
			/// with two IDs fails.
			/// </summary>
			internal List<object> zwf(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Selects the ram:ID elements under the payee's tax registrations.
			/// </summary>
			internal List<object> zwg(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Selects the context node's schemeID attribute.
			/// </summary>
			internal List<object> zwh(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects the payee party's ram:URIUniversalCommunication elements.
			/// </summary>
			internal List<object> zwi(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Exactly one ram:URIID child per communication element passes.
			/// </summary>
			internal List<object> zwj(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "URIID", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Selects the ram:CompleteNumber elements under the payee's URIUniversalCommunication.
			/// </summary>
			internal List<object> zwk(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null), ctx, "child", "name", "CompleteNumber", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Calls true() with no arguments, so a test built on it cannot fail, whatever the
			/// context.
			/// </summary>
			internal List<object> zwl(EvalContext ctx) {
				return RT.Call(ctx, "true", new List<object>[0]);
			}

			/// <summary>
			/// Selects the ram:URIID elements under the payee's URIUniversalCommunication.
			/// </summary>
			internal List<object> zwm(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null), ctx, "child", "name", "URIID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Selects the context node's schemeID attribute.
			/// </summary>
			internal List<object> zwn(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects the same schemeID attribute as zwn. It is evaluated by the
			/// code-list check rather than the presence check.
			/// </summary>
			internal List<object> zwo(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Code-list check for codeValue13 against the cl with id 13, shaped like zuy; an empty
			/// codeValue13 passes without opening the document.
			/// </summary>
			internal List<object> zwp(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue13")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.szv = ((FX_EXTENDED.ft.szv == null) ? new XFunc(nps.zwq) : FX_EXTENDED.ft.szv)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.szw = ((FX_EXTENDED.ft.szw == null) ? new XFunc(nps.zwr) : FX_EXTENDED.ft.szw)})));
			}

			/// <summary>
			/// Predicate for the cl step of zwp, matching id against the number 13.
			/// </summary>
			internal List<object> zwq(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(13m));
			}

			/// <summary>
			/// Predicate for the enumeration step of zwp, matching value against codeValue13.
			/// </summary>
			internal List<object> zwr(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue13"));
			}

			/// <summary>
			/// Selects the header ram:SpecifiedTradeSettlementHeaderMonetarySummation, four steps
			/// below the root and outside the payment terms.
			/// </summary>
			internal List<object> zws(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Exactly one ram:LineTotalAmount child passes.
			/// </summary>
			internal List<object> zwt(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// At most one ram:ChargeTotalAmount, so an absent charge total passes.
			/// </summary>
			internal List<object> zwu(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// At most one ram:AllowanceTotalAmount, so an absent allowance total passes.
			/// </summary>
			internal List<object> zwv(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AllowanceTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Exactly one ram:TaxBasisTotalAmount child passes.
			/// </summary>
			internal List<object> zww(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxBasisTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Counts only the TaxTotalAmount children kept by the zwy predicate, so several totals
			/// may appear as long as at most one is in the invoice currency. Example: totals with
			/// currencyID EUR and USD under invoice currency EUR count 1 and pass, while two EUR
			/// totals count 2 and fail.
			/// </summary>
			internal List<object> zwx(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxTotalAmount", "ram", new XFunc[]{FX_EXTENDED.ft.tad = ((FX_EXTENDED.ft.tad == null) ? new XFunc(nps.zwy) : FX_EXTENDED.ft.tad)})}), RT.I(1m));
			}

			/// <summary>
			/// Walks up from TaxTotalAmount twice, first to the monetary summation and then to its
			/// parent, and compares currencyID with that element's ram:InvoiceCurrencyCode child.
			/// If either side is empty the comparison is false, and the total is not counted.
			/// </summary>
			internal List<object> zwy(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "InvoiceCurrencyCode", "ram", null));
			}
		}

	}
}
