/*
 * Builds invoice validation rules by registering, on the shared pattern P26, one rule per context
 * path and then the checks for that path. Pattern26_Part2 covers the buyer and seller parties of
 * the header trade agreement. Pattern26_Part3 covers seller tax registrations and the header
 * settlement's currency and monetary totals. AddRule returns a rule that stays in the local
 * variable until the next AddRule, so each AddCheck and AddLet attaches to the rule most recently
 * added above it. Each check carries an identifier, a severity ("fatal" or "warning") and a
 * message.
 */
namespace AlviNia.Validation.Rules {
    internal partial class FX_MINIMUM: CompiledRuleSet {
        /// <summary>
        /// Across both methods, the boolean passed first to AddCheck is true on every FX-NOT-USED
        /// warning and false on every fatal occurrence, code and required-attribute check.
        /// </summary>
        private void Pattern26_Part2() {
            				CompiledPattern pattern = this.P26;
				// Both methods take the pattern from P26, so their rules are added to the same
				// pattern. Each AddRule and each AddCheck or AddLet is given its own member of
				// fn.eud as its last argument.
				CompiledRule rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID", fn.eud.gzf);
				rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fn.eud.gzg);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", fn.eud.gzh);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", fn.eud.gzi);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", fn.eud.gzj);
				rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:PostalTradeAddress' is marked as not used in the given context.", fn.eud.gzk);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization", fn.eud.gzl);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fn.eud.gzm);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", fn.eud.gzn);
				// The let is added to this rule ahead of its FX-CODE check. The same name,
				// codeValue4, is bound again on the seller legal organization ID rule with a
				// different fn.eud member.
				rule.AddLet("codeValue4", fn.eud.gzo);
				rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fn.eud.gzp);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration", fn.eud.gzs);
				rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:SpecifiedTaxRegistration' is marked as not used in the given context.", fn.eud.gzt);
				// Unlike the buyer, the seller must have exactly one name and exactly one postal
				// address.
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty", fn.eud.gzu);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", fn.eud.gzv);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", fn.eud.gzw);
				// These two checks split seller tax registrations by the ID's schemeID, "VA" or
				// "FC", and allow at most one of each. Registrations with any other schemeID fall
				// under the first rule of Pattern26_Part3.
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]' may occur at maximum 1 times.", fn.eud.gzx);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]' may occur at maximum 1 times.", fn.eud.gzz);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress", fn.eud.hab);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", fn.eud.hac);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID", fn.eud.had);
				// This is a separate let name from codeValue4, on the seller country code.
				rule.AddLet("codeValue5", fn.eud.hae);
				rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", fn.eud.haf);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", fn.eud.hai);
				rule.AddLet("codeValue4", fn.eud.haj);
				rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fn.eud.hak);
        }
        private void Pattern26_Part3() {
				CompiledPattern pattern = this.P26;
				// The predicate keeps registrations whose ID schemeID is neither "VA" nor "FC".
				// The two rules below select exactly "FC" and "VA", so every seller tax
				// registration matches at least one of the three contexts. For example, schemeID
				// "XY" draws only this warning, while "VA" is handled by the rule further down.
				CompiledRule rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]", fn.eud.han);
				rule.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]' is marked as not used in the given context.", fn.eud.hap);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]", fn.eud.haq);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fn.eud.has);
				// The filter sits on the parent registration, so this path selects every ram:ID of
				// a matching registration. That includes a second ID that has no schemeID.
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID", fn.eud.hat);
				rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fn.eud.hav);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]", fn.eud.haw);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fn.eud.hay);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID", fn.eud.haz);
				rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fn.eud.hbb);
				// The settlement must hold exactly one currency code and exactly one monetary
				// summation. The rules below then check each of them.
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", fn.eud.hbc);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:InvoiceCurrencyCode' must occur exactly 1 times.", fn.eud.hbd);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTradeSettlementHeaderMonetarySummation' must occur exactly 1 times.", fn.eud.hbe);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode", fn.eud.hbf);
				rule.AddLet("codeValue6", fn.eud.hbg);
				rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:InvoiceCurrencyCode' is not allowed.", fn.eud.hbh);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation", fn.eud.hbk);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TaxBasisTotalAmount' must occur exactly 1 times.", fn.eud.hbl);
				// The two TaxTotalAmount variants are told apart by comparing @currencyID with
				// InvoiceCurrencyCode or TaxCurrencyCode two levels up, on the settlement. For
				// example, with invoice currency EUR and tax currency USD, one EUR total and one
				// USD total are accepted. Two EUR totals break the first limit.
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]' may occur at maximum 1 times.", fn.eud.hbm);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]' may occur at maximum 1 times.", fn.eud.hbo);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GrandTotalAmount' must occur exactly 1 times.", fn.eud.hbq);
				rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DuePayableAmount' must occur exactly 1 times.", fn.eud.hbr);
				// On the due and grand totals, @currencyID only raises a not-used warning. On
				// TaxTotalAmount it tells the variants apart.
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:DuePayableAmount", fn.eud.hbs);
				rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fn.eud.hbt);
				rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:GrandTotalAmount", fn.eud.hbu);
				rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fn.eud.hbv);
        }
    }
}
