using System;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASICWL : CompiledRuleSet
	{
		private void Pattern47_Part5()
		{
			CompiledRule rule;
			// The seller address and the ship-to address in Part6 carry the same occurrence
			// constraints. A change to one pair of checks usually needs the matching change to the
			// other.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress", new XFunc(SellerAddressContext));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(SellerAddressCountryIdOccurs));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(SellerAddressSubDivisionOccurs));
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(SellerCountryIdContext));
			// The let name codeValue7 is also registered on the ship-to CountryID rule. Each rule
			// gets its own binding from its own XFunc, so the two lists can be changed
			// independently.
			rule.AddLet("codeValue7", new XFunc(SellerCountryIdCodeValue));
			// Registered after the AddLet on the same rule, so the let is declared before this
			// check on the rule object.
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(SellerCountryIdCodeCheck));
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(SellerLegalOrganizationIdContext));
			rule.AddLet("codeValue6", new XFunc(SellerLegalOrganizationIdCodeValue));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(SellerLegalOrganizationIdCodeCheck));
			// The predicate is the complement of the VA and FC rules below, so every seller tax
			// registration falls under exactly one of these three contexts. This includes a
			// registration whose ID has no schemeID at all. Such a registration lands here and
			// gets only the not-used warning, not the fatal checks.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]", new XFunc(SellerOtherTaxRegistrationContext)).AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]' is marked as not used in the given context.", new XFunc(SellerOtherTaxRegistrationNotUsed));
			// Only registrations whose ID carries schemeID "FC" reach this context. A registration
			// with several ID children still matches if any one of them has "FC", and this
			// occurrence check is what reports it.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]", new XFunc(SellerFcTaxRegistrationContext)).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(SellerFcTaxRegistrationIdOccurs));
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID", new XFunc(SellerFcTaxIdContext)).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(SellerFcTaxIdSchemeRequired));
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]", new XFunc(SellerVaTaxRegistrationContext)).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(SellerVaTaxRegistrationIdOccurs));
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID", new XFunc(SellerVaTaxIdContext)).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(SellerVaTaxIdSchemeRequired));
			// Only the URIUniversalCommunication container is checked here. The value rules for
			// URIID sit on the child context below.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication", new XFunc(SellerUriCommunicationContext)).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(SellerUriCommunicationUriIdOccurs));
			// The two schemeID checks on URIID are separate, so a missing attribute and a
			// disallowed value are reported under different ids (FX-ATTR-REQUIRED and FX-CODE).
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(SellerUriIdContext));
			rule.AddLet("codeValue8", new XFunc(SellerUriIdCodeValue));
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(SellerUriIdSchemeRequired));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(SellerUriIdCodeCheck));
		}
		private void Pattern47_Part6()
		{
			CompiledRule rule;
			// All not-used rules pass true as the first AddCheck argument and use severity
			// "warning". The occurrence, attribute and code rules pass false with "fatal".
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent", new XFunc(DeliveryEventContext)).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:OccurrenceDateTime' must occur exactly 1 times.", new XFunc(DeliveryEventOccurrenceOccurs));
			// DateTimeString is validated only for the format attribute and its allowed code
			// values. The date text itself is not checked by this rule.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString", new XFunc(DeliveryDateTimeContext));
			rule.AddLet("codeValue3", new XFunc(DeliveryDateTimeCodeValue));
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc(DeliveryDateTimeFormatRequired));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc(DeliveryDateTimeCodeCheck));
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument", new XFunc(DespatchAdviceContext)).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", new XFunc(DespatchAdviceIssuerIdOccurs));
			// FormattedIssueDateTime is tolerated under the despatch advice reference but produces
			// a warning rather than a fatal error.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:FormattedIssueDateTime", new XFunc(DespatchAdviceIssueDateContext)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.", new XFunc(DespatchAdviceIssueDateNotUsed));
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:IssuerAssignedID", new XFunc(DespatchAdviceIssuerIdContext)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(DespatchAdviceIssuerIdSchemeNotUsed));
			// ID and GlobalID are each limited to one occurrence but neither is required, so a
			// ship-to party without either passes these checks.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty", new XFunc(ShipToContext));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", new XFunc(ShipToIdOccurs));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.", new XFunc(ShipToGlobalIdOccurs));
			// GlobalID requires a schemeID from the allowed code list, while ship-to ID only warns
			// when schemeID is present.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:GlobalID", new XFunc(ShipToGlobalIdContext));
			rule.AddLet("codeValue5", new XFunc(ShipToGlobalIdCodeValue));
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ShipToGlobalIdSchemeRequired));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ShipToGlobalIdCodeCheck));
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:ID", new XFunc(ShipToIdContext)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ShipToIdSchemeNotUsed));
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress", new XFunc(ShipToAddressContext));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ShipToAddressCountryIdOccurs));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ShipToAddressSubDivisionOccurs));
			// Uses the same let name codeValue7 as the seller CountryID rule, bound through
			// ShipToCountryIdCodeValue.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ShipToCountryIdContext));
			rule.AddLet("codeValue7", new XFunc(ShipToCountryIdCodeValue));
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ShipToCountryIdCodeCheck));
		}
	} // end of class FX_BASICWL
} // end of namespace AlviNia.Validation.Rules
