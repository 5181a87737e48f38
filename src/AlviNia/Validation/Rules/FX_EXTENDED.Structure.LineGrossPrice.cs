/*
 * Registers validation rules on pattern P82 for parts of an invoice line's trade agreement: the
 * allowance and charge entries under the gross price, the gross price's basis quantity, charge
 * amount and included tax, and the item seller party with its contact channels. Each block calls
 * AddRule with an XPath context and an XFunc, then adds checks, and sometimes a let, to the
 * returned rule through the shared local r. So every AddCheck or AddLet belongs to the nearest
 * AddRule above it. Each XFunc is created through ??= and stored in a field, so once that field is
 * set, later runs reuse the same instance.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules {
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        /// <summary>
        /// Starts with the SequenceNumeric rule on the allowance branch, where ChargeIndicator is
        /// "false". Every later rule in this method covers the charge branch, where the indicator
        /// is "true".
        /// </summary>
        private void Pattern82_Part66() {
			// Both methods add to the same pattern object, P82, through this local.
			CompiledPattern c = P82;
			CompiledRule r;
			
			// The ??= only builds the XFunc when the field is still null. Each rule context and
			// each check has its own field, so sharing a field between two expressions would make
			// the second reuse the first one's XFunc.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:SequenceNumeric",
				ft.tjk ??= new XFunc(ft.nps.aafy)
			);
			// The first AddCheck argument is true on every FX-NOT-USED warning in this code and
			// false on every fatal FX-OCCURS or FX-CODE check. New checks should follow the same
			// pairing.
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:SequenceNumeric' is marked as not used in the given context.", ft.tjl ??= new XFunc(ft.nps.aaga));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]",
				ft.tjn ??= new XFunc(ft.nps.aagb)
			);
			// These two cardinality checks sit on the charge entry itself, not on a child element.
			// They use separate XFunc fields (tjo, tjp), so each element count is tested by its
			// own expression.
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", ft.tjo ??= new XFunc(ft.nps.aagd));
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", ft.tjp ??= new XFunc(ft.nps.aage));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount",
				ft.tjr ??= new XFunc(ft.nps.aagf)
			);
			// ActualAmount and BasisAmount get two separate rules with the same warning text. Only
			// the context path and the XFunc field tell them apart.
			r.AddCheck((true), "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", ft.tjs ??= new XFunc(ft.nps.aagh));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount",
				ft.tju ??= new XFunc(ft.nps.aagi)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", ft.tjv ??= new XFunc(ft.nps.aagk));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisQuantity",
				ft.tjx ??= new XFunc(ft.nps.aagl)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:BasisQuantity' is marked as not used in the given context.", ft.tjy ??= new XFunc(ft.nps.aagn));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax",
				ft.tka ??= new XFunc(ft.nps.aago)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:CategoryTradeTax' is marked as not used in the given context.", ft.tkb ??= new XFunc(ft.nps.aagq));
			
			// This is one of three ReasonCode rules split by @listID. In XPath, not(not(@listID))
			// is true when the attribute exists, so this context matches a ReasonCode whose listID
			// is present but not "5153". The other two rules cover listID="5153" and no listID.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(@listID=\"5153\") and  not(not (@listID))]",
				ft.tke ??= new XFunc(ft.nps.aagr)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element variant 'ram:ReasonCode[ not(@listID=\"5153\") and not(not (@listID))]' is marked as not used in the given context.", ft.tkf ??= new XFunc(ft.nps.aagu));
			
			// Matches only a ReasonCode whose listID equals "5153". This is the one ReasonCode
			// variant whose value is checked against allowed codes instead of being flagged as not
			// used.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[@listID=\"5153\"]",
				ft.tki ??= new XFunc(ft.nps.aagv)
			);
			// Adds a named variable, codeValue22, to this rule before its check. The name is given
			// as a string, so any expression that refers to it depends on this exact spelling.
			r.AddLet(
				"codeValue22",
				ft.tkj ??= new XFunc(ft.nps.aagy)
			);
			// This is a fatal FX-CODE check. Its message reports the value as not allowed and
			// refers to the ReasonCode variant by its listID predicate, not by the value found.
			r.AddCheck((false), "FX-CODE", "fatal", "Value of 'ram:ReasonCode[@listID=\"5153\"]' is not allowed.", ft.tkm ??= new XFunc(ft.nps.aagz));
			
			// Matches the ReasonCode elements that have no listID attribute at all. Together with
			// the two rules above, this covers every charge ReasonCode, with or without a listID.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]",
				ft.tkp ??= new XFunc(ft.nps.aahc)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.tkq ??= new XFunc(ft.nps.aahf));
			
			// Mirrors the allowance-side SequenceNumeric rule at the top of the previous method,
			// but for entries with ChargeIndicator "true".
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:SequenceNumeric",
				ft.tks ??= new XFunc(ft.nps.aahg)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:SequenceNumeric' is marked as not used in the given context.", ft.tkt ??= new XFunc(ft.nps.aahi));
		}
		/// <summary>
		/// Carries on P82 with the remaining gross price children, then moves on to the item seller
		/// party and its defined trade contact.
		/// </summary>
		private void Pattern82_Part67() {
			CompiledPattern c = P82;
			CompiledRule r;
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:BasisQuantity",
				ft.tku ??= new XFunc(ft.nps.aahj)
			);
			// Same let-then-check layout as the ReasonCode rule, using the variable name
			// codeValue15. The FX-CODE check below is on the @unitCode attribute of BasisQuantity.
			r.AddLet(
				"codeValue15",
				ft.tkv ??= new XFunc(ft.nps.aahk)
			);
			r.AddCheck((false), "FX-CODE", "fatal", "Value of '@unitCode' is not allowed.", ft.tky ??= new XFunc(ft.nps.aahl));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:ChargeAmount",
				ft.tkz ??= new XFunc(ft.nps.aaho)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", ft.tla ??= new XFunc(ft.nps.aahp));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:IncludedTradeTax",
				ft.tlb ??= new XFunc(ft.nps.aahq)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:IncludedTradeTax' is marked as not used in the given context.", ft.tlc ??= new XFunc(ft.nps.aahr));
			
			// All five checks on this rule are fatal and allow at most one occurrence each.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty",
				ft.tld ??= new XFunc(ft.nps.aahs)
			);
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", ft.tle ??= new XFunc(ft.nps.aaht));
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times.", ft.tlf ??= new XFunc(ft.nps.aahu));
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", ft.tlg ??= new XFunc(ft.nps.aahv));
			// The two SpecifiedTaxRegistration checks are told apart by ram:ID/@schemeID, "VA" or
			// "FC". So a seller party can carry one registration of each scheme without failing
			// either check.
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]' may occur at maximum 1 times.", ft.tli ??= new XFunc(ft.nps.aahw));
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]' may occur at maximum 1 times.", ft.tlk ??= new XFunc(ft.nps.aahy));
			
			// The email, fax and telephone contact rules each require exactly one of their key
			// child elements: URIID for email, CompleteNumber for fax and telephone. The child
			// that is not expected gets its own FX-NOT-USED warning rule.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication",
				ft.tll ??= new XFunc(ft.nps.aaia)
			);
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", ft.tlm ??= new XFunc(ft.nps.aaib));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber",
				ft.tln ??= new XFunc(ft.nps.aaic)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", ft.tlo ??= new XFunc(ft.nps.aaid));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID",
				ft.tlp ??= new XFunc(ft.nps.aaie)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tlq ??= new XFunc(ft.nps.aaif));
			
			// The fax channel reverses the email rule: CompleteNumber is required here, and URIID
			// is warned about as not used.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication",
				ft.tlr ??= new XFunc(ft.nps.aaig)
			);
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", ft.tls ??= new XFunc(ft.nps.aaih));
			
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID",
				ft.tlt ??= new XFunc(ft.nps.aaii)
			);
			r.AddCheck((true), "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.tlu ??= new XFunc(ft.nps.aaij));
			
			// The telephone channel gets only the required-CompleteNumber check. This method adds
			// no not-used rule under it.
			r = c.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication",
				ft.tlv ??= new XFunc(ft.nps.aaik)
			);
			r.AddCheck((false), "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", ft.tlw ??= new XFunc(ft.nps.aail));
		}
	}
}

#pragma warning restore 1591
