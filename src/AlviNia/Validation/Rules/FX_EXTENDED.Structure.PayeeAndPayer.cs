/*
 * Registers validation rules on the pattern this.P82 for the payee and payer parties under the
 * header trade settlement of a cross industry invoice. Each braced block adds one rule keyed by an
 * absolute element path, sometimes binds a named value with AddLet, and attaches checks. Each
 * check pairs a code, a severity label, a message and a delegate taken from ft.nps.
 * Pattern82_Part45 covers the payee's postal addresses, legal organization, tax registration and
 * URI communication. Pattern82_Part46 finishes the payee URI ID, then covers the payer party's
 * child counts, contact channels and description. Both methods only add to this.P82.
 */
using System;
namespace AlviNia.Validation.Rules {
#pragma warning disable 1591
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        /// <summary>
        /// Adds ten rules for the payee party, walking from its postal address down through its
        /// legal organization, tax registration and URI communication elements; every rule lands on
        /// this.P82.
        /// </summary>
        private void Pattern82_Part45() {

            {
                // Each block opens its own scope, so p, r and r0_p can be declared again in the
                // next block without clashing names.
                CompiledPattern p = this.P82;
                // The path is absolute from the document root, so this rule targets only the
                // payee's own postal address country, not the same element under other parties.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.zeb));
                // r0_p is just a second reference to r, so calls through either variable go to the
                // same rule object.
                CompiledRule r0_p = r;
                // The same list name is bound again under the legal organization address, so both
                // country fields accept the same values.
                r0_p.AddLet("codeValue10", new XFunc(ft.nps.zec));
                // In this file the false first argument appears with every fatal check, and true
                // appears only with the warning-level FX-NOT-USED checks.
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.zed));
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.zeg));
                CompiledRule r0_p = r;
                // Each attribute has its own check, delegate and message, so removing one leaves
                // the other in place.
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zeh));
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zei));
            }
            {
                CompiledPattern p = this.P82;
                // This rule targets the legal organization ID element itself; the checks on the
                // organization's address come from separate rules further down.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.zej));
                CompiledRule r0_p = r;
                // codeValue12 is added before the check, the same let-then-check order used by
                // every code-list rule in this file.
                r0_p.AddLet("codeValue12", new XFunc(ft.nps.zek));
                // The message names the schemeID attribute although the path ends at ram:ID, so
                // the reported value sits on an attribute of the matched element.
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zel));
            }
            {
                CompiledPattern p = this.P82;
                // This container rule carries only count checks, while its CountryID and
                // PostcodeCode children get their own rules in the next two blocks.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.zeo));
                CompiledRule r0_p = r;
                // Exactly one means both a missing and a repeated CountryID fail.
                // CountrySubDivisionName in the next check only has its count capped, so leaving
                // it out passes.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.zep));
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.zeq));
            }
            {
                CompiledPattern p = this.P82;
                // Follows the payee postal address CountryID rule above, with the same message but
                // its own path and delegates.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.zer));
                CompiledRule r0_p = r;
                r0_p.AddLet("codeValue10", new XFunc(ft.nps.zes));
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.zet));
            }
            {
                CompiledPattern p = this.P82;
                // Adds the same pair of not-used attribute warnings as the payee postcode rule,
                // here applied to the legal organization's address.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.zew));
                CompiledRule r0_p = r;
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zex));
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zey));
            }
            {
                CompiledPattern p = this.P82;
                // Tax registration has only a count check at the container; the required-attribute
                // check sits on its ID child in the next block.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.zez));
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.zfa));
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.zfb));
                CompiledRule r0_p = r;
                // Unlike the URI ID rule in Pattern82_Part46, this ID gets only a
                // required-attribute check and no code-list let.
                r0_p.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zfc));
            }
            {
                CompiledPattern p = this.P82;
                // Together with the CompleteNumber rule below, this makes URIID mandatory here,
                // while a CompleteNumber only draws a warning.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.zfd));
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.zfe));
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.zff));
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.zfg));
            }
        }
        
        /// <summary>
        /// Continues P82 with the payee URI ID, then the payer party: its direct children, three
        /// contact channels and its description.
        /// </summary>
        private void Pattern82_Part46() {

            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.zfh));
                CompiledRule r0_p = r;
                // codeValue13 is added ahead of both checks of this rule.
                r0_p.AddLet("codeValue13", new XFunc(ft.nps.zfi));
                // Two checks split the cases: this one reports a missing schemeID, the next one a
                // value that is not allowed, each with its own delegate.
                r.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zfj));
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zfk));
            }
            {
                CompiledPattern p = this.P82;
                // Only count checks sit on the payer party. Name is the one element required
                // exactly once; the other four may be absent but not repeated.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty", new XFunc(ft.nps.zfn));
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' may occur at maximum 1 times.", new XFunc(ft.nps.zfo));
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:Name' must occur exactly 1 times.", new XFunc(ft.nps.zfp));
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:RoleCode' may occur at maximum 1 times.", new XFunc(ft.nps.zfq));
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", new XFunc(ft.nps.zfr));
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", new XFunc(ft.nps.zfs));
            }
            {
                CompiledPattern p = this.P82;
                // For email, URIID is the required child and CompleteNumber is the unused one; the
                // fax and telephone rules below reverse that pair.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(ft.nps.zft));
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.zfu));
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.zfv));
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.zfw));
            }
            {
                CompiledPattern p = this.P82;
                // Here the schemeID attribute is only warned about, unlike the payee URI ID, where
                // schemeID is required and its value is checked.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(ft.nps.zfx));
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zfy));
            }
            {
                CompiledPattern p = this.P82;
                // Fax requires CompleteNumber exactly once, and the next rule warns on URIID.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(ft.nps.zfz));
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.zga));
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(ft.nps.zgb));
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zgc));
            }
            {
                CompiledPattern p = this.P82;
                // Telephone repeats the fax layout: a required CompleteNumber and a warned URIID.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.zgd));
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.zge));
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.zgf));
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zgg));
            }
            {
                CompiledPattern p = this.P82;
                // Last rule of this method; a Description under the payer only produces a warning,
                // not a fatal finding.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:Description", new XFunc(ft.nps.zgh));
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:Description' is marked as not used in the given context.", new XFunc(ft.nps.zgi));
            }
        }
    }
    #pragma warning restore 1591
}
