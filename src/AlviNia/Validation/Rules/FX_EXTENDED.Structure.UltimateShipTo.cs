/*
 * Registers validation rules for the Cross Industry Invoice on the shared pattern P82. Each
 * AddRule call takes an absolute path into the invoice's ApplicableHeaderTradeDelivery or
 * ApplicableHeaderTradeSettlement subtree, and the returned CompiledRule then receives AddCheck
 * and AddLet entries, each paired with its own XFunc delegate. Pattern82_Part35 covers the
 * ultimate ship-to party's telephone contact, description, identifiers, postal address and legal
 * organisation. Pattern82_Part36 continues with that organisation's address, the party's tax
 * registration and URI communication, then moves on to the settlement header and its trade tax.
 * Both methods append to the same P82 instance, in source order.
 */
namespace AlviNia.Validation.Rules
{
	#pragma warning disable 1591, 0219

	using System;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Xml.Xsl;

	using System.Resources;
	using System.Windows.Forms;



	internal partial class FX_EXTENDED: CompiledRuleSet
	{
		
		/// <summary>
		/// Adds ten rules to P82 for the ultimate ship-to party, ending with the legal
		/// organisation's PostalTradeAddress; the CountryID rule for that address is added first
		/// thing in Pattern82_Part36.
		/// </summary>
		private void Pattern82_Part35()
		{
			    // P82 is read once into a local, and every rule below is added to that one pattern
			    // object, so the rules from both methods accumulate on it.
			    CompiledPattern p = P82;
	    CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.yrp));
	    // Every check with severity "fatal" in this file passes new bool(), which is false, and
	    // every "warning" check passes true; what that flag changes is decided inside AddCheck.
	    r.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.yrq));
	    // On the telephone contact the CompleteNumber child is required while URIID is only a
	    // not-used warning, the reverse of the URIUniversalCommunication rules in
	    // Pattern82_Part36.
	    CompiledRule r2 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.yrr));
	    r2.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.yrs));
	    CompiledRule r3 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:Description", new XFunc(ft.nps.yrt));
	    r3.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Description' is marked as not used in the given context.", new XFunc(ft.nps.yru));
	    CompiledRule r4 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:GlobalID", new XFunc(ft.nps.yrv));
	    // The let codeValue11 is registered on the GlobalID rule before its checks; the two
	    // schemeID checks then run as a presence test followed by an allowed-value test.
	    r4.AddLet("codeValue11", new XFunc(ft.nps.yrw));
	    r4.AddCheck(new bool(), "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yrx));
	    r4.AddCheck(new bool(), "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.yry));
	    CompiledRule r5 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:ID", new XFunc(ft.nps.ysb));
	    r5.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.ysc));
	    CompiledRule r6 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.ysd));
	    // Child counts are checked from the PostalTradeAddress context because a missing CountryID
	    // has no node for a CountryID path to match; the value itself is checked by the rule on
	    // the CountryID path that follows.
	    r6.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.yse));
	    r6.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.ysf));
	    CompiledRule r7 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.ysg));
	    // The name codeValue10 is registered again on the legal organisation's CountryID rule in
	    // Pattern82_Part36, each time through its own AddLet call and delegate.
	    r7.AddLet("codeValue10", new XFunc(ft.nps.ysh));
	    r7.AddCheck(new bool(), "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.ysi));
	    CompiledRule r8 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.ysl));
	    // A PostcodeCode carrying both listID and listVersionID is reported by two separate
	    // warning checks, one per attribute.
	    r8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.ysm));
	    r8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.ysn));
	    CompiledRule r9 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.yso));
	    // Unlike the GlobalID rule, this ID rule has no required-attribute check, only the
	    // allowed-value check on schemeID.
	    r9.AddLet("codeValue12", new XFunc(ft.nps.ysp));
	    r9.AddCheck(new bool(), "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.ysq));
	    CompiledRule r10 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.yst));
	    // The same two count checks as on the ship-to party's own PostalTradeAddress, here applied
	    // to the legal organisation's address.
	    r10.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.ysu));
	    r10.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.ysv));
		}
		
		/// <summary>
		/// Continues P82 where Pattern82_Part35 stops, then leaves the ship-to party for the header
		/// settlement; the locals r to r10 are new in this method's scope.
		/// </summary>
		private void Pattern82_Part36()
		{
			    CompiledPattern p = P82;
	    CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.ysw));
	    r.AddLet("codeValue10", new XFunc(ft.nps.ysx));
	    r.AddCheck(new bool(), "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.ysy));
	    CompiledRule r2 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.ytb));
	    r2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.ytc));
	    r2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.ytd));
	    CompiledRule r3 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.yte));
	    // The tax registration must hold exactly one ID, and the rule on that ID then requires its
	    // schemeID attribute without checking its value.
	    r3.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.ytf));
	    CompiledRule r4 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.ytg));
	    r4.AddCheck(new bool(), "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yth));
	    CompiledRule r5 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.yti));
	    // URIUniversalCommunication requires URIID, and the rule on URIID requires a schemeID and
	    // checks it against codeValue13's rule, while a CompleteNumber here is only a not-used
	    // warning.
	    r5.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.ytj));
	    CompiledRule r6 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.ytk));
	    r6.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.ytl));
	    CompiledRule r7 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.ytm));
	    r7.AddLet("codeValue13", new XFunc(ft.nps.ytn));
	    r7.AddCheck(new bool(), "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yto));
	    r7.AddCheck(new bool(), "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.ytp));
	    // From here the paths leave UltimateShipToTradeParty; the settlement header gets four
	    // count checks, from at most one PaymentReference to at least one ApplicableTradeTax.
	    CompiledRule r8 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", new XFunc(ft.nps.yts));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:PaymentReference' may occur at maximum 1 times.", new XFunc(ft.nps.ytt));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:InvoiceCurrencyCode' must occur exactly 1 times.", new XFunc(ft.nps.ytu));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:ApplicableTradeTax' must occur at least 1 times.", new XFunc(ft.nps.ytv));
	    r8.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTradeSettlementHeaderMonetarySummation' must occur exactly 1 times.", new XFunc(ft.nps.ytw));
	    CompiledRule r9 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax", new XFunc(ft.nps.ytx));
	    // Each ApplicableTradeTax is checked for six children: CalculatedAmount, TypeCode,
	    // BasisAmount and CategoryCode exactly once, LineTotalBasisAmount and
	    // AllowanceChargeBasisAmount at most once. For example, a tax with two BasisAmount
	    // elements fails only the BasisAmount check, while one with no LineTotalBasisAmount passes
	    // that check.
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CalculatedAmount' must occur exactly 1 times.", new XFunc(ft.nps.yty));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", new XFunc(ft.nps.ytz));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:BasisAmount' must occur exactly 1 times.", new XFunc(ft.nps.yua));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:LineTotalBasisAmount' may occur at maximum 1 times.", new XFunc(ft.nps.yub));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:AllowanceChargeBasisAmount' may occur at maximum 1 times.", new XFunc(ft.nps.yuc));
	    r9.AddCheck(new bool(), "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", new XFunc(ft.nps.yud));
	    // Only the currencyID attribute of AllowanceChargeBasisAmount is flagged here, as a
	    // warning; the element's own count is checked from the ApplicableTradeTax rule above.
	    CompiledRule r10 = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:AllowanceChargeBasisAmount", new XFunc(ft.nps.yue));
	    r10.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.yuf));
		}
	}
	#pragma warning restore 1591
}
