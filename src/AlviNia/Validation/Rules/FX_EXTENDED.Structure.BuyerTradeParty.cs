/*
 * Registers constraints on the invoice's buyer party and buyer tax representative into pattern
 * P82, split across two methods that each take the same pattern and append rules to it. Each rule
 * pairs an absolute XPath context under the header trade agreement with a compiled XFunc from
 * ft.nps, then attaches checks that carry a flag, an identifier, a severity, a message and a test
 * delegate. Every occurrence, required-attribute and code check is fatal, while every not-used
 * check is a warning. Each rule that has a code-list check first defines a named let value. P82
 * must be assigned before either method runs, because both call AddRule on it directly.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED : CompiledRuleSet
  {
    /// <summary>
    /// Covers the tax representative's registration ID and URI channel, the buyer party's own child
    /// counts, and its contact's email and fax channels. The remaining buyer rules continue in
    /// Pattern82_Part12 on the same pattern.
    /// </summary>
    private void Pattern82_Part11() {
      // Both parts read this.P82 and append their rules to what it returns, so each rule is added
      // to P82 rather than to a pattern of its own.
      CompiledPattern pattern = this.P82;
      {
        // Only the presence of @schemeID is checked for this registration ID. Unlike the URIID
        // rule below, no let and no code-list check follow it.
        CompiledRule rule1 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.xpz)
        );;
        rule1.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.xqa)
        );;
      }
      {
        // For the URI channel the identifier is URIID, so its count is checked here.
        // CompleteNumber, the field that the fax and telephone channels require, is only flagged
        // as unused in the next rule.
        CompiledRule rule2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.xqb)
        );;
        rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.xqc)
        );;
      }
      {
        CompiledRule rule3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.xqd)
        );;
        // When the first argument is true the test states the failing condition, and the
        // warning never stops validation.
        rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.xqe)
        );;
      }
      {
        CompiledRule rule4 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.xqf)
        );;
        // The let is evaluated before the checks below, which read it back under the same
        // name. Renaming it in one place breaks the lookups in the other.
        rule4.AddLet("codeValue13", new XFunc(ft.nps.xqg)
        );;
        // An absent attribute fails this check. The code check below passes an empty value,
        // so a missing schemeID reports only this message.
        rule4.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.xqh)
        );;
        // Presence and allowed value of the same attribute are reported under two identifiers,
        // FX-ATTR-REQUIRED and FX-CODE, each backed by its own delegate.
        rule4.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xqi)
        );;
      }
      {
        // Seven fatal occurrence checks on the buyer party. Name and PostalTradeAddress must
        // appear exactly once, and the other five listed children at most once.
        CompiledRule rule5 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", new XFunc(ft.nps.xql)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", new XFunc(ft.nps.xqm)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", new XFunc(ft.nps.xqn)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", new XFunc(ft.nps.xqo)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times.", new XFunc(ft.nps.xqp)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", new XFunc(ft.nps.xqq)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", new XFunc(ft.nps.xqr)
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", new XFunc(ft.nps.xqs)
        );;
      }
      {
        // The email channel follows the same rules as the URI channel above: URIID is required,
        // and CompleteNumber and the schemeID on URIID only raise warnings.
        CompiledRule rule6 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(ft.nps.xqt)
        );;
        rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.xqu)
        );;
      }
      {
        CompiledRule rule7 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.xqv)
        );;
        rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.xqw)
        );;
      }
      {
        CompiledRule rule8 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(ft.nps.xqx)
        );;
        // This warning targets the schemeID attribute, not the URIID element that rule6 requires.
        rule8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xqy)
        );;
      }
      {
        // Fax and telephone reverse the email rules: CompleteNumber is the required child, and
        // URIID only raises a warning.
        CompiledRule rule9 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(ft.nps.xqz)
        );;
        rule9.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.xra)
        );;
      }
      {
        CompiledRule rule10 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(ft.nps.xrb)
        );;
        rule10.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.xrc)
        );;
      }
    }
    /// <summary>
    /// Continues pattern P82 with the telephone channel, the buyer's global and plain IDs, its
    /// postal address, and the legal organization's ID and address.
    /// </summary>
    private void Pattern82_Part12() {
      CompiledPattern pattern = this.P82;
      {
        CompiledRule rule11 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.xrd)
        );;
        rule11.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.xre)
        );;
      }
      {
        CompiledRule rule12 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.xrf)
        );;
        rule12.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.xrg)
        );;
      }
      {
        // GlobalID gets both a presence check and an allowed-value check on @schemeID, and
        // codeValue11 is defined before either of them.
        CompiledRule rule13 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:GlobalID", new XFunc(ft.nps.xrh)
        );;
        rule13.AddLet("codeValue11", new XFunc(ft.nps.xri)
        );;
        rule13.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.xrj)
        );;
        rule13.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xrk)
        );;
      }
      {
        // For the plain ID a schemeID attribute only raises a warning. On GlobalID, rule13 instead
        // reports a missing schemeID as fatal.
        CompiledRule rule14 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID", new XFunc(ft.nps.xrn)
        );;
        rule14.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xro)
        );;
      }
      {
        // Registers the same two checks that rule19 registers for the legal organization's
        // address. A change to the address limits has to be made in both rules to keep them
        // aligned.
        CompiledRule rule15 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.xrp)
        );;
        rule15.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.xrq)
        );;
        rule15.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.xrr)
        );;
      }
      {
        CompiledRule rule16 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.xrs)
        );;
        rule16.AddLet("codeValue10", new XFunc(ft.nps.xrt)
        );;
        rule16.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.xru)
        );;
      }
      {
        // Each attribute is reported by its own check, so listID and listVersionID produce
        // separate warnings with their own messages.
        CompiledRule rule17 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.xrx)
        );;
        rule17.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xry)
        );;
        rule17.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xrz)
        );;
      }
      {
        // Unlike GlobalID, the legal organization ID has no FX-ATTR-REQUIRED check, so only the
        // allowed-value check runs on its @schemeID.
        CompiledRule rule18 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.xsa)
        );;
        rule18.AddLet("codeValue12", new XFunc(ft.nps.xsb)
        );;
        rule18.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xsc)
        );;
      }
      {
        // The address nested under SpecifiedLegalOrganization gets its own context path and its
        // own delegates, separate from the buyer's direct PostalTradeAddress in rule15.
        CompiledRule rule19 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.xsf)
        );;
        rule19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.xsg)
        );;
        rule19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.xsh)
        );;
      }
      {
        CompiledRule rule20 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.xsi)
        );;
        // rule16 also uses the name codeValue10. Lets are scoped to the rule currently being
        // evaluated, so each rule must keep its own AddLet.
        rule20.AddLet("codeValue10", new XFunc(ft.nps.xsj)
        );;
        rule20.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.xsk)
        );;
      }
    }
  }
}
