namespace AlviNia.Validation.Rules
{
	#pragma warning disable 1591, 0219

	using System;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Xml.Xsl;

	using System.Resources;
	using System.Windows.Forms;



	/// <summary>
	/// Registers the rules for the extended profile, split into numbered part methods that each add
	/// a batch of rules to a shared pattern. Every rule is keyed by an absolute path from the
	/// rsm:CrossIndustryInvoice root, so a rule matches only elements at exactly that position.
	/// </summary>
	internal class FX_EXTENDED: CompiledRuleSet
	{
	    /// <summary>
	    /// Pattern 82 is shared by both part methods below. Both only add to it, so it must be
	    /// assigned before either of them runs.
	    /// </summary>
	    private CompiledPattern P82;
		
		/// <summary>
		/// Adds rules for the telephone contact, identifiers, postal addresses and legal
		/// organization of the ultimate ship-to party.
		/// </summary>
		private void Pattern82_Part35()
		{
			    // Both part methods bind the shared pattern to a local p so that every AddRule in
			    // this batch goes to the same pattern.
			    CompiledPattern p = P82;
	    // Each AddRule returns the rule it created, and the checks chained on that rule are
	    // evaluated in the context its path selects. Adding a check to the wrong r variable would
	    // move it to another element.
	    CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_DefinedTradeContact_TelephoneUniversalCommunication_d82e14809(nps, c));
	    // In this file, fatal checks pass new bool(), which is false, as their first argument,
	    // while the "not used" warnings pass true. A new check should follow the same pairing for
	    // its severity.
	    r.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_DefinedTradeContact_TelephoneUniversalCommunication_d82e14827(nps, c));
	    CompiledRule r2 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_DefinedTradeContact_TelephoneUniversalCommunication_ram_URIID_d82e14878(nps, c));
	    // A warning-level check, so a ram:URIID under the telephone contact is reported without
	    // being rejected.
	    r2.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_DefinedTradeContact_TelephoneUniversalCommunication_ram_URIID_d82e14897(nps, c));
	    CompiledRule r3 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:Description", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_Description_d82e14936(nps, c));
	    r3.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Description' is marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_Description_d82e14952(nps, c));
	    CompiledRule r4 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:GlobalID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_GlobalID_d82e14993(nps, c));
	    // The code-list value is added with AddLet before the two checks on this rule are
	    // registered. That keeps the same order as the other rules that combine a let with an
	    // FX-CODE check.
	    r4.AddLet("codeValue11", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_GlobalID_codeValue11_d82e15013(nps, c));
	    // Two separate checks cover @schemeID. The first reports a missing attribute, and the
	    // second reports a present value that is not allowed. Each one produces its own message.
	    r4.AddCheck(new bool(), "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_GlobalID_d82e15039(nps, c));
	    r4.AddCheck(new bool(), "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_GlobalID_d82e15067(nps, c));
	    CompiledRule r5 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:ID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_ID_d82e15138(nps, c));
	    // This rule's path selects ram:ID, but its message is about the @schemeID attribute. The
	    // warning is therefore raised on the ID element when that attribute is found.
	    r5.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_ID_d82e15157(nps, c));
	    CompiledRule r6 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_d82e15196(nps, c));
	    // The occurrence checks hang on the address rule, not on the CountryID rule, because the
	    // number of child elements can only be counted from the parent. "Exactly 1" rejects both
	    // zero and two or more.
	    r6.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_d82e15214(nps, c));
	    // "At maximum 1" allows the element to be absent but rejects duplicates.
	    r6.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_d82e15232(nps, c));
	    CompiledRule r7 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress/ram:CountryID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_ram_CountryID_d82e15273(nps, c));
	    // codeValue10 is the let name used for country codes. Part36 uses the same name for the
	    // legal organization's address, in a rule of its own. Because each let is attached to its
	    // own rule, the two do not share state.
	    r7.AddLet("codeValue10", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_ram_CountryID_codeValue10_d82e15298(nps, c));
	    r7.AddCheck(new bool(), "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_ram_CountryID_d82e15316(nps, c));
	    CompiledRule r8 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_ram_PostcodeCode_d82e15419(nps, c));
	    // The @listID and @listVersionID warnings are two checks on one rule, so a PostcodeCode
	    // that carries both attributes can produce two warnings.
	    r8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_ram_PostcodeCode_d82e15438(nps, c));
	    r8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_PostalTradeAddress_ram_PostcodeCode_d82e15456(nps, c));
	    CompiledRule r9 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:ID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_ID_d82e15500(nps, c));
	    // This rule uses a code value but has no FX-ATTR-REQUIRED check, so a legal organization
	    // ID without @schemeID is not reported by anything registered here.
	    r9.AddLet("codeValue12", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_ID_codeValue12_d82e15525(nps, c));
	    r9.AddCheck(new bool(), "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_ID_d82e15543(nps, c));
	    // The legal organization's address gets the same occurrence limits as the party's own
	    // postal address.
	    CompiledRule r10 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_d82e15576(nps, c));
	    r10.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_d82e15594(nps, c));
	    r10.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_d82e15612(nps, c));
		}
		
		/// <summary>
		/// Completes the ship-to party, with its legal-organization address, tax registration and
		/// URI communication, then starts the header settlement rules with tax and monetary totals.
		/// </summary>
		private void Pattern82_Part36()
		{
			    CompiledPattern p = P82;
	    // The same country code rule as in Part35, repeated for the legal organization's nested
	    // address path.
	    CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_ram_CountryID_d82e15655(nps, c));
	    r.AddLet("codeValue10", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_ram_CountryID_codeValue10_d82e15680(nps, c));
	    r.AddCheck(new bool(), "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_ram_CountryID_d82e15698(nps, c));
	    CompiledRule r2 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_ram_PostcodeCode_d82e15795(nps, c));
	    r2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_ram_PostcodeCode_d82e15814(nps, c));
	    r2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedLegalOrganization_ram_PostalTradeAddress_ram_PostcodeCode_d82e15832(nps, c));
	    // Requires exactly one ram:ID under each tax registration. The rule registered next then
	    // requires @schemeID on that ID.
	    CompiledRule r3 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedTaxRegistration", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedTaxRegistration_d82e15930(nps, c));
	    r3.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedTaxRegistration_d82e15948(nps, c));
	    CompiledRule r4 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedTaxRegistration/ram:ID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedTaxRegistration_ram_ID_d82e15989(nps, c));
	    r4.AddCheck(new bool(), "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_SpecifiedTaxRegistration_ram_ID_d82e16021(nps, c));
	    CompiledRule r5 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCommunication", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_d82e16068(nps, c));
	    // Under URI communication, ram:URIID is mandatory, while ram:CompleteNumber only draws a
	    // warning. This is the reverse of the telephone contact, where CompleteNumber is required
	    // and URIID draws the warning.
	    r5.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_d82e16086(nps, c));
	    CompiledRule r6 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_ram_CompleteNumber_d82e16127(nps, c));
	    r6.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_ram_CompleteNumber_d82e16145(nps, c));
	    CompiledRule r7 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCommunication/ram:URIID", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_ram_URIID_d82e16186(nps, c));
	    // codeValue13 is attached only to the URI rule. The party GlobalID uses codeValue11 and
	    // the legal organization ID uses codeValue12, so each identifier kind has its own let.
	    r7.AddLet("codeValue13", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_ram_URIID_codeValue13_d82e16206(nps, c));
	    r7.AddCheck(new bool(), "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_ram_URIID_d82e16238(nps, c));
	    r7.AddCheck(new bool(), "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeDelivery_UltimateShipToTradeParty_ram_URIUniversalCommunication_ram_URIID_d82e16266(nps, c));
	    // The header settlement has four occurrence checks on one rule, and each one reports
	    // independently. An invoice with no currency code and no tax breakdown therefore gets two
	    // fatal messages.
	    CompiledRule r8 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_d82e16337(nps, c));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:PaymentReference' may occur at maximum 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_d82e16355(nps, c));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:InvoiceCurrencyCode' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_d82e16373(nps, c));
	    // "At least 1" allows several ram:ApplicableTradeTax entries. The rule registered next
	    // applies its own checks to each of those entries separately.
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:ApplicableTradeTax' must occur at least 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_d82e16391(nps, c));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTradeSettlementHeaderMonetarySummation' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_d82e16409(nps, c));
	    CompiledRule r9 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16450(nps, c));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CalculatedAmount' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16468(nps, c));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16486(nps, c));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:BasisAmount' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16504(nps, c));
	    // LineTotalBasisAmount and AllowanceChargeBasisAmount are optional, with at most one each.
	    // BasisAmount, CalculatedAmount, TypeCode and CategoryCode must each appear exactly once
	    // per tax entry.
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:LineTotalBasisAmount' may occur at maximum 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16522(nps, c));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:AllowanceChargeBasisAmount' may occur at maximum 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16540(nps, c));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_d82e16558(nps, c));
	    // Only AllowanceChargeBasisAmount has a @currencyID warning here. The other tax amounts
	    // have no attribute rule in this batch.
	    CompiledRule r10 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:AllowanceChargeBasisAmount", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_ram_AllowanceChargeBasisAmount_d82e16603(nps, c));
	    r10.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", (nps, c) => rsm_CrossIndustryInvoice_SupplyChainTradeTransaction_ApplicableHeaderTradeSettlement_ram_ApplicableTradeTax_ram_AllowanceChargeBasisAmount_d82e16629(nps, c));
		}
	}
	#pragma warning restore 1591
}
