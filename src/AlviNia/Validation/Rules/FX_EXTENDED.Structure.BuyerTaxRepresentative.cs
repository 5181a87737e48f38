/*
 * Registers validation rules on the rule set P82 for the header trade agreement of a
 * cross-industry invoice, chiefly for the buyer tax representative party and the elements beneath
 * it. Each AddRule call takes an absolute XPath context and an XFunc and returns a CompiledRule.
 * The local variable rule is reassigned after each AddRule, so every AddCheck and AddLet call
 * belongs to the nearest AddRule above it, and moving a line moves its check to another context.
 * The checks cover occurrence counts, allowed values, one required attribute and not-used
 * warnings, each with its own code, severity and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		/// <summary>
		/// Adds the rule for the URIID of the buyer order reference, then the rules for the buyer
		/// tax representative party, its contact channels and its description; Pattern82_Part10
		/// covers the party's identifiers, addresses and tax registration.
		/// </summary>
		private void Pattern82_Part9()
		{
			CompiledRule rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:URIID", new XFunc(ft.nps.xnp));
			// Every FX-NOT-USED warning in this file passes true as the first argument, while
			// every FX-OCCURS, FX-CODE and FX-ATTR-REQUIRED fatal check passes false.
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.xnq));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty", new XFunc(ft.nps.xnr));
			// The party-level rule holds five count checks: ID, RoleCode and
			// URIUniversalCommunication may each occur at most once, and Name and
			// SpecifiedTaxRegistration must each occur exactly once. For example, a party with two
			// IDs and no Name fails two fatal checks.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", new XFunc(ft.nps.xns));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", new XFunc(ft.nps.xnt));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", new XFunc(ft.nps.xnu));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", new XFunc(ft.nps.xnv));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' must occur exactly 1 times.", new XFunc(ft.nps.xnw));
			// For the email channel, URIID must occur exactly once and CompleteNumber is flagged
			// as not used. Fax and telephone below reverse this: CompleteNumber must occur exactly
			// once and URIID is flagged. So an email element holding only a CompleteNumber yields
			// one fatal count failure and one warning.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(ft.nps.xnx));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.xny));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.xnz));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.xoa));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(ft.nps.xob));
			// This rule's context is the email URIID itself, so the warning concerns its @schemeID
			// attribute, not the element.
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xoc));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(ft.nps.xod));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.xoe));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(ft.nps.xof));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.xog));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.xoh));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.xoi));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.xoj));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.xok));
			// Description on the party only draws a warning; no count check limits it.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:Description", new XFunc(ft.nps.xol));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Description' is marked as not used in the given context.", new XFunc(ft.nps.xom));
		}

		/// <summary>
		/// Registers rules on P82 for the tax representative's global ID, ID, postal addresses,
		/// legal organization and tax registration.
		/// </summary>
		private void Pattern82_Part10()
		{
			CompiledRule rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:GlobalID", new XFunc(ft.nps.xon));
			// The let is registered on the GlobalID rule ahead of its two checks. Presence of
			// @schemeID and its allowed value are separate checks with separate messages.
			rule.AddLet("codeValue11", new XFunc(ft.nps.xoo));
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.xop));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xoq));
			// On the party's plain ram:ID, @schemeID is only warned about as not used, whereas on
			// GlobalID the same attribute is required and value-checked.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:ID", new XFunc(ft.nps.xou));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xov));
			// The same pair of counts is registered again for the legal organization's
			// PostalTradeAddress further down: CountryID exactly once, CountrySubDivisionName at
			// most once.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.xow));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.xox));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.xoy));
			// CountryID gets only a value check here; how often it occurs is counted by the
			// address rule above.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.xoz));
			rule.AddLet("codeValue10", new XFunc(ft.nps.xpa));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.xpb));
			// Only the @listID and @listVersionID attributes of PostcodeCode draw warnings; no
			// rule in this file checks the postcode value or its count.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.xpe));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xpf));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xpg));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.xph));
			// The name codeValue12 is bound on this rule only.
			rule.AddLet("codeValue12", new XFunc(ft.nps.xpi));
			// Unlike GlobalID, this rule has no separate required-attribute check.
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xpj));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.xpm));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.xpn));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.xpo));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.xpp));
			// The name codeValue10 is reused from the earlier CountryID rule. The two rules are
			// registered separately, each with its own let.
			rule.AddLet("codeValue10", new XFunc(ft.nps.xpq));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.xpr));
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.xpu));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xpv));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xpw));
			// Together with the party-level check, a valid party holds exactly one
			// SpecifiedTaxRegistration, and that registration holds exactly one ID.
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.xpx));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.xpy));
		}
	}
}
