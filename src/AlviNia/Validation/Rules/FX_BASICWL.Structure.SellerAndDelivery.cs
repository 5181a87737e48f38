/*
 * Registers XPath-addressed validation rules for the seller party and the header delivery section
 * of a CrossIndustryInvoice document onto P47 of the FX_BASICWL rule set. Each AddRule call takes
 * an absolute path and returns a CompiledRule. The AddLet and AddCheck calls that follow attach to
 * that returned rule, either through the local variable or chained onto the AddRule call.
 * Occurrence, code and required-attribute checks are fatal, while not-used checks are warnings.
 */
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
		/// <summary>
		/// Covers the seller's postal address, legal organization ID, tax registrations and URI
		/// communication. The local rule variable is reassigned for every rule with more than one
		/// let or check, so each later AddCheck attaches only to the path registered just before
		/// it.
		/// </summary>
		private void Pattern47_Part5()
		{
			CompiledRule rule;
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress", fp.hcn.jby);
			// The first argument is false here and on every fatal check in both methods, and true
			// only on the FX-NOT-USED warnings.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", fp.hcn.jbz);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", fp.hcn.jca);
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID", fp.hcn.jcb);
			// The let is registered on this rule ahead of its FX-CODE check. The same name
			// codeValue7 is registered again on the ship-to CountryID rule, each time on a
			// separate rule object.
			rule.AddLet("codeValue7", fp.hcn.jcc);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", fp.hcn.jcd);
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", fp.hcn.jcg);
			rule.AddLet("codeValue6", fp.hcn.jch);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fp.hcn.jci);
			// The SpecifiedTaxRegistration paths split registrations by ram:ID/@schemeID. A
			// schemeID of "VA" matches the VA paths and "FC" matches the FC paths. A schemeID of
			// "XY", or no ram:ID at all, matches only this variant, whose check is a warning.
			// XPath compares node-sets item by item, so a registration holding both a VA ID and an
			// FC ID matches both the VA and FC rules and not this one.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]", fp.hcn.jcl).AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]' is marked as not used in the given context.", fp.hcn.jcn);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]", fp.hcn.jco).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fp.hcn.jcq);
			// Selecting ram:ID under the FC predicate picks every ID of a matching registration.
			// An ID without schemeID that sits beside an FC-tagged ID is therefore also a context
			// for this required-attribute check; the VA pair below works the same way.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID", fp.hcn.jcr).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fp.hcn.jct);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]", fp.hcn.jcu).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fp.hcn.jcw);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID", fp.hcn.jcx).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fp.hcn.jcz);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication", fp.hcn.jda).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", fp.hcn.jdb);
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID", fp.hcn.jdc);
			rule.AddLet("codeValue8", fp.hcn.jdd);
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fp.hcn.jde);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fp.hcn.jdf);
		}
		/// <summary>
		/// Covers the header trade delivery: the actual delivery event and its date string, the
		/// despatch advice reference, and the ship-to party with its GlobalID, ID and postal
		/// address.
		/// </summary>
		private void Pattern47_Part6()
		{
			CompiledRule rule;
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent", fp.hcn.jdi).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:OccurrenceDateTime' must occur exactly 1 times.", fp.hcn.jdj);
			// The rule targets udt:DateTimeString one level below OccurrenceDateTime, whose single
			// occurrence is checked on the event rule above. The format checks therefore run on
			// each date string present.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString", fp.hcn.jdk);
			rule.AddLet("codeValue3", fp.hcn.jdl);
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", fp.hcn.jdm);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", fp.hcn.jdn);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument", fp.hcn.jdq).AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", fp.hcn.jdr);
			// These two child paths carry only warning-level checks, unlike the fatal occurrence
			// check on the parent reference rule.
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:FormattedIssueDateTime", fp.hcn.jds).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.", fp.hcn.jdt);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:IssuerAssignedID", fp.hcn.jdu).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hcn.jdv);
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty", fp.hcn.jdw);
			// ID and GlobalID are each capped at one per ship-to party, but neither is required,
			// unlike CountryID on the address below.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", fp.hcn.jdx);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.", fp.hcn.jdy);
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:GlobalID", fp.hcn.jdz);
			rule.AddLet("codeValue5", fp.hcn.jea);
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fp.hcn.jeb);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fp.hcn.jec);
			P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:ID", fp.hcn.jef).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hcn.jeg);
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress", fp.hcn.jeh);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", fp.hcn.jei);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", fp.hcn.jej);
			// Repeats the seller CountryID rule for the ship-to address, with its own let and code
			// check registered on this path.
			rule = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CountryID", fp.hcn.jek);
			rule.AddLet("codeValue7", fp.hcn.jel);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", fp.hcn.jem);
		}
	} // end of class FX_BASICWL
} // end of namespace AlviNia.Validation.Rules
