/*
 * Registers validation rules on the shared rule collection P82 for the manufacturer party, model
 * ID, origin country and seller-assigned ID of the product on each invoice line item. Each rule
 * pairs an absolute XPath context with a delegate from ft.nps and carries one or more checks, each
 * given a flag, an identifier, a severity, a message and its own delegate. Both methods only add
 * rules and return nothing.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED: CompiledRuleSet {
        /// <summary>
        /// Adds the rules for the manufacturer party's tax registrations and URI communication,
        /// plus the product's model ID and origin country.
        /// </summary>
        private void Pattern82_Part90() {
            // The two tax-registration rules differ only in their schemeID predicate, so a
            // registration whose ID carries any other scheme matches neither context, and the
            // occurrence and attribute checks are repeated once per scheme.
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=""FC""]", new XFunc(ft.nps.abiz)).AddCheck(false, @"FX-OCCURS", @"fatal", @"Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.abjb));
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=""FC""]/ram:ID", new XFunc(ft.nps.abjc)).AddCheck(false, @"FX-ATTR-REQUIRED", @"fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.abje));
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=""VA""]", new XFunc(ft.nps.abjf)).AddCheck(false, @"FX-OCCURS", @"fatal", @"Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.abjh));
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=""VA""]/ram:ID", new XFunc(ft.nps.abji)).AddCheck(false, @"FX-ATTR-REQUIRED", @"fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.abjk));
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.abjl)).AddCheck(false, @"FX-OCCURS", @"fatal", @"Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.abjm));
            // In this file, a true flag appears only on warning-level not-used checks and a false
            // flag only on fatal checks.
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.abjn)).AddCheck(true, @"FX-NOT-USED", @"warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.abjo));
            // Kept in a variable so that the let binding and both checks can be added to this same
            // rule in turn.
            CompiledRule uriRule = P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.abjp));
            uriRule.AddLet(@"codeValue13", new XFunc(ft.nps.abjq));
            uriRule.AddCheck(false, @"FX-ATTR-REQUIRED", @"fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.abjr));
            // This check is separate from the required-attribute check, so a missing schemeID and
            // a disallowed value are reported under different identifiers.
            uriRule.AddCheck(false, @"FX-CODE", @"fatal", @"Value of '@schemeID' is not allowed.", new XFunc(ft.nps.abjs));
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ModelID", new XFunc(ft.nps.abjv)).AddCheck(true, @"FX-NOT-USED", @"warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.abjw));
            // Occurrence of ram:ID is checked here on the parent element, and its value is checked
            // by the next rule on ram:ID itself, so an absent ID is reported by this check rather
            // than by the code check.
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:OriginTradeCountry", new XFunc(ft.nps.abjx)).AddCheck(false, @"FX-OCCURS", @"fatal", @"Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.abjy));
            CompiledRule countryRule = P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:OriginTradeCountry/ram:ID", new XFunc(ft.nps.abjz));
            countryRule.AddLet(@"codeValue10", new XFunc(ft.nps.abka));
            countryRule.AddCheck(false, @"FX-CODE", @"fatal", @"Value of 'ram:ID' is not allowed.", new XFunc(ft.nps.abkb));
        }

        /// <summary>
        /// Adds the single rule for the seller-assigned product ID, using the same not-used warning
        /// as the model ID rule.
        /// </summary>
        private void Pattern82_Part91() {
            P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:SellerAssignedID", new XFunc(ft.nps.abke)).AddCheck(true, @"FX-NOT-USED", @"warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.abkf));
        }
    }
}
