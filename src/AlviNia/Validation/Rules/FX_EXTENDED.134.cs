using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED: CompiledRuleSet {
		internal sealed partial class ft {
			/// <summary>
			/// Passes when the variable codeValue11 is empty; otherwise at least one enumeration in
			/// list 11 of the bundled code database must have a value equal to it. The predicate
			/// delegates are created on the first call, kept in static fields and reused by later
			/// calls.
			/// </summary>
			internal List<object> IsCodeValue11Listed(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue11")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.sye = ((FX_EXTENDED.ft.sye == null) ? new XFunc(nps.IsCodeList11) : FX_EXTENDED.ft.sye)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.syf = ((FX_EXTENDED.ft.syf == null) ? new XFunc(nps.MatchesCodeValue11) : FX_EXTENDED.ft.syf)})));
			}

			/// <summary>
			/// Keeps only the code list whose id attribute equals 11. The attribute is compared
			/// against the number 11 rather than a string, and a list without an id never matches.
			/// </summary>
			internal List<object> IsCodeList11(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(11m));
			}

			/// <summary>
			/// A list entry matches when its value attribute equals codeValue11. An enumeration
			/// that has no value attribute never matches.
			/// </summary>
			internal List<object> MatchesCodeValue11(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue11"));
			}

			/// <summary>
			/// Selects every payee ID under the payment terms from the document root. Repeated
			/// payment terms each add their own nodes, and the union with an empty set leaves this
			/// selection unchanged.
			/// </summary>
			internal List<object> PayeePartyIdContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Returns the schemeID attribute of the context ID. The result is empty when the
			/// attribute is absent.
			/// </summary>
			internal List<object> PayeePartyIdSchemeId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			internal List<object> PayeeAddressContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Exactly one CountryID is required, so an address with no country fails as well as
			/// one with two.
			/// </summary>
			internal List<object> PayeeAddressHasOneCountry(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountryID", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// CountrySubDivisionName may be absent, but it may not repeat.
			/// </summary>
			internal List<object> PayeeAddressHasAtMostOneSubdivision(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1m));
			}

			internal List<object> PayeeCountryContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Returns the CountryID node itself, whose text is checked against code list 10.
			/// </summary>
			internal List<object> PayeeCountryValue(EvalContext ctx) {
				return RT.Dot(ctx);
			}

			/// <summary>
			/// Same test as IsCodeValue11Listed, but against list 10 and the variable codeValue10.
			/// An empty codeValue10 passes.
			/// </summary>
			internal List<object> IsCodeValue10Listed(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue10")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.syo = ((FX_EXTENDED.ft.syo == null) ? new XFunc(nps.IsCodeList10) : FX_EXTENDED.ft.syo)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.syp = ((FX_EXTENDED.ft.syp == null) ? new XFunc(nps.MatchesCodeValue10) : FX_EXTENDED.ft.syp)})));
			}

			internal List<object> IsCodeList10(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(10m));
			}

			internal List<object> MatchesCodeValue10(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue10"));
			}

			internal List<object> PayeePostcodeContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "PostcodeCode", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Returns the listID attribute of the postcode. The result is empty when the attribute
			/// is absent.
			/// </summary>
			internal List<object> PayeePostcodeListId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listID", "", null);
			}

			/// <summary>
			/// Returns the listVersionID attribute of the postcode. The result is empty when the
			/// attribute is absent.
			/// </summary>
			internal List<object> PayeePostcodeListVersionId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listVersionID", "", null);
			}

			internal List<object> PayeeLegalIdContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty()});
			}

			internal List<object> PayeeLegalIdSchemeId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Same test against list 12 and the variable codeValue12. An empty codeValue12 passes.
			/// </summary>
			internal List<object> IsCodeValue12Listed(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue12")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.syw = ((FX_EXTENDED.ft.syw == null) ? new XFunc(nps.IsCodeList12) : FX_EXTENDED.ft.syw)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.syx = ((FX_EXTENDED.ft.syx == null) ? new XFunc(nps.MatchesCodeValue12) : FX_EXTENDED.ft.syx)})));
			}

			internal List<object> IsCodeList12(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(12m));
			}

			internal List<object> MatchesCodeValue12(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue12"));
			}

			/// <summary>
			/// The legal organization's address sits one level deeper than the payee's own
			/// PostalTradeAddress. The two addresses are checked by separate rules.
			/// </summary>
			internal List<object> PayeeLegalAddressContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Same cardinality rule as PayeeAddressHasOneCountry, applied to the legal
			/// organization's address.
			/// </summary>
			internal List<object> PayeeLegalAddressHasOneCountry(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountryID", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Same rule as PayeeAddressHasAtMostOneSubdivision, applied to the legal
			/// organization's address.
			/// </summary>
			internal List<object> PayeeLegalAddressHasAtMostOneSubdivision(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1m));
			}

			internal List<object> PayeeLegalCountryContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Returns the legal address CountryID node itself for the list 10 check.
			/// </summary>
			internal List<object> PayeeLegalCountryValue(EvalContext ctx) {
				return RT.Dot(ctx);
			}

			/// <summary>
			/// Uses the same variable, codeValue10, and the same list 10 as the payee address
			/// country check. The legal-organization country is therefore held to the same code
			/// list.
			/// </summary>
			internal List<object> IsLegalCountryCodeValue10Listed(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue10")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.sze = ((FX_EXTENDED.ft.sze == null) ? new XFunc(nps.IsLegalCountryCodeList10) : FX_EXTENDED.ft.sze)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.szf = ((FX_EXTENDED.ft.szf == null) ? new XFunc(nps.MatchesLegalCountryCodeValue10) : FX_EXTENDED.ft.szf)})));
			}

			internal List<object> IsLegalCountryCodeList10(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(10m));
			}

			internal List<object> MatchesLegalCountryCodeValue10(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue10"));
			}

			internal List<object> PayeeLegalPostcodeContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "PostcodeCode", "ram", null), RT.Empty()});
			}

			internal List<object> PayeeLegalPostcodeListId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listID", "", null);
			}

			internal List<object> PayeeLegalPostcodeListVersionId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "listVersionID", "", null);
			}

			internal List<object> PayeeTaxRegistrationContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// A tax registration must carry exactly one ID. An empty SpecifiedTaxRegistration
			/// fails.
			/// </summary>
			internal List<object> PayeeTaxRegistrationHasOneId(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null)}), RT.I(1m));
			}

			internal List<object> PayeeTaxIdContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty()});
			}

			internal List<object> PayeeTaxIdSchemeId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			internal List<object> PayeeUriCommunicationContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// Each URI communication must hold exactly one URIID.
			/// </summary>
			internal List<object> PayeeUriCommunicationHasOneUriId(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "URIID", "ram", null)}), RT.I(1m));
			}

			internal List<object> PayeeUriCompleteNumberContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null), ctx, "child", "name", "CompleteNumber", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// A rule built on this expression can never fail.
			/// </summary>
			internal List<object> AlwaysTrue(EvalContext ctx) {
				return RT.Call(ctx, "true", new List<object>[0]);
			}

			internal List<object> PayeeUriIdContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null), ctx, "child", "name", "URIID", "ram", null), RT.Empty()});
			}

			internal List<object> PayeeUriIdSchemeId(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects the same schemeID attribute as PayeeUriIdSchemeId. It is evaluated by the
			/// code-list check rather than the presence check.
			/// </summary>
			internal List<object> PayeeUriIdSchemeIdForCodeList(EvalContext ctx) {
				return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Same test against list 13 and the variable codeValue13. An empty codeValue13 passes.
			/// </summary>
			internal List<object> IsCodeValue13Listed(EvalContext ctx) {
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]{RT.Var(ctx, "codeValue13")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), ctx, null), ctx, "child", "name", "codedb", "", null), ctx, "child", "name", "cl", "", new XFunc[]{FX_EXTENDED.ft.szv = ((FX_EXTENDED.ft.szv == null) ? new XFunc(nps.IsCodeList13) : FX_EXTENDED.ft.szv)}), ctx, "child", "name", "enumeration", "", new XFunc[]{FX_EXTENDED.ft.szw = ((FX_EXTENDED.ft.szw == null) ? new XFunc(nps.MatchesCodeValue13) : FX_EXTENDED.ft.szw)})));
			}

			internal List<object> IsCodeList13(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(13m));
			}

			internal List<object> MatchesCodeValue13(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue13"));
			}

			/// <summary>
			/// The summation sits directly under the header settlement, not under the payment terms
			/// like the payee paths above.
			/// </summary>
			internal List<object> MonetarySummationContext(EvalContext ctx) {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), RT.Empty()});
			}

			/// <summary>
			/// LineTotalAmount is mandatory and may not repeat.
			/// </summary>
			internal List<object> HasOneLineTotalAmount(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// ChargeTotalAmount is optional but may appear at most once.
			/// </summary>
			internal List<object> HasAtMostOneChargeTotalAmount(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// AllowanceTotalAmount is optional but may appear at most once.
			/// </summary>
			internal List<object> HasAtMostOneAllowanceTotalAmount(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AllowanceTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// TaxBasisTotalAmount is mandatory and may not repeat.
			/// </summary>
			internal List<object> HasOneTaxBasisTotalAmount(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxBasisTotalAmount", "ram", null)}), RT.I(1m));
			}

			/// <summary>
			/// Only totals whose currencyID equals the invoice currency are counted. TaxTotalAmount
			/// elements in any other currency are not limited by this rule.
			/// </summary>
			internal List<object> HasAtMostOneTaxTotalInInvoiceCurrency(EvalContext ctx) {
				return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxTotalAmount", "ram", new XFunc[]{FX_EXTENDED.ft.tad = ((FX_EXTENDED.ft.tad == null) ? new XFunc(nps.IsInInvoiceCurrency) : FX_EXTENDED.ft.tad)})}), RT.I(1m));
			}

			/// <summary>
			/// Goes up two levels from TaxTotalAmount, through the monetary summation to the header
			/// trade settlement, to read InvoiceCurrencyCode. A TaxTotalAmount without a currencyID
			/// attribute, or one in an invoice that has no InvoiceCurrencyCode, never matches.
			/// </summary>
			internal List<object> IsInInvoiceCurrency(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "InvoiceCurrencyCode", "ram", null));
			}
		}

	}
}
