using System;

namespace AlviNia.Validation.Rules
{
  partial class FX_EXTENDED : CompiledRuleSet
  {
    /// <summary>
    /// Registers rules on pattern P82 for the invoicee's tax registration and URI communication,
    /// then for the invoicer party, its e-mail contact and its fax container; Pattern82_Part42
    /// continues the invoicer rules on the same pattern.
    /// </summary>
    private void Pattern82_Part41()
    {
      CompiledPattern patt = P82;
      // Each AddRule call reassigns rule, so every AddLet and AddCheck after it attaches to that
      // latest context path; moving a check across an AddRule line silently moves it to a
      // different element.
      CompiledRule rule;
    // Rule: Rechnungsempfänger - steuerliche Registrierung - Identifikationsmerkmal 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.yzn));
      // A SpecifiedTaxRegistration with no ID, or with two IDs, fails this fatal occurrence check;
      // the ID element itself is then checked by the next rule.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.yzo));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.yzp));
      // The schemeID attribute is only required here, with no code-list check on its value, unlike
      // the invoicee URIID rule below which adds both.
      rule.AddCheck(false, /*CN*/"FX-ATTR-REQUIRED", /*R*/"fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yzq));
    // Rule: Rechnungsempfänger - Uniform Resource Identifier - URI 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.yzr));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.yzs));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.yzt));
      // The first argument is true on each not-used warning in this file and false on each fatal
      // check, and the two kinds also differ in severity: this one is reported as "warning" while
      // the parent's occurrence check is "fatal".
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.yzu));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.yzv));
      // As on the other rules that bind a codeValue variable here, the let is registered on the
      // rule before its checks.
      rule.AddLet("codeValue13", new XFunc(ft.nps.yzw));
      // For the invoicee URIID, schemeID must be present and its value must pass the code check,
      // whereas the invoicer e-mail URIID below marks the same attribute as not used.
      rule.AddCheck(false, /*CN*/"FX-ATTR-REQUIRED", /*R*/"fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.yzx));
      // With the false flag, the fatal message is raised when the schemeID value is not in the
      // code list.
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.yzy));
    // Rule: Rechnungssteller 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty", new XFunc(ft.nps.zab));
      // Only Name is required
      // exactly once; ID, RoleCode, URIUniversalCommunication and SpecifiedTaxRegistration may
      // each be absent or appear once.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:ID' may occur at maximum 1 times.", new XFunc(ft.nps.zac));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:Name' must occur exactly 1 times.", new XFunc(ft.nps.zad));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", new XFunc(ft.nps.zae));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", new XFunc(ft.nps.zaf));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", new XFunc(ft.nps.zag));
    // Rule: Rechnungssteller -  URIUniversalCommunication - E-Mail 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(ft.nps.zah));
      // Applies to the invoicer's e-mail container under DefinedTradeContact; a container with no
      // URIID is fatal.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.zai));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.zaj));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.zak));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(ft.nps.zal));
      // Here schemeID only raises a warning when present, so an e-mail address without a scheme
      // passes.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zam));
    // Rule: Rechnungssteller - Telefax 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(ft.nps.zan));
      // The fax container must carry exactly one CompleteNumber; its URIID child is handled at the
      // start of Pattern82_Part42.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.zao));
    }
    /// <summary>
    /// Continues the rules of pattern P82 for the invoicer: fax and telephone details, description,
    /// global and plain identifiers, postal address and legal organisation ID.
    /// </summary>
    private void Pattern82_Part42()
    {
      CompiledPattern patt = P82;
      CompiledRule rule;
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(ft.nps.zap));
      // For fax, CompleteNumber is mandatory while URIID only draws a warning; the telephone rules
      // below repeat the same pair.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zaq));
    // Rule: Rechnungssteller - Telefon 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.zar));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.zas));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.zat));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zau));
    // Rule: Rechnungssteller - Beschreibung 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:Description", new XFunc(ft.nps.zav));
      // Description under the invoicer party is accepted with a warning rather than rejected.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:Description' is marked as not used in the given context.", new XFunc(ft.nps.zaw));
    // Rule: Rechnungssteller - global eindeutige Identifikation 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:GlobalID", new XFunc(ft.nps.zax));
      // Binds codeValue11 for the code list check below. The scheme of GlobalID is validated
      // against the same list as the invoicee URI scheme and the legal organisation ID scheme.
      rule.AddLet("codeValue11", new XFunc(ft.nps.zay));
      // GlobalID fails fatally without schemeID; when schemeID is present its value is then
      // checked against the code list bound through codeValue11.
      rule.AddCheck(false, /*CN*/"FX-ATTR-REQUIRED", /*R*/"fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zaz));
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zba));
    // Rule: Rechnungssteller - Identifikationsmerkmal 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:ID", new XFunc(ft.nps.zbd));
      // Unlike GlobalID, the plain invoicer ID is not expected to carry schemeID, and a present
      // one only yields a warning.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zbe));
    // Rule: Rechnungssteller - Anschrift 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.zbf));
      // CountryID is mandatory in the invoicer address, and at most one CountrySubDivisionName is
      // allowed.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.zbg));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.zbh));
      // CountryID gets its own rule so its value can be code-checked after binding codeValue10;
      // the parent address rule above only counts occurrences.
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.zbi));
      rule.AddLet("codeValue10", new XFunc(ft.nps.zbj));
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.zbk));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.zbn));
      // The two attributes are checked separately, so a PostcodeCode carrying both listID and
      // listVersionID produces two warnings.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zbo));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zbp));
    // Rule: Rechnungssteller - rechtlich registrierte Organisation 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.zbq));
      // Only the value of schemeID is code-checked for the legal organisation ID; no
      // FX-ATTR-REQUIRED check is added on this rule, unlike GlobalID.
      rule.AddLet("codeValue12", new XFunc(ft.nps.zbr));
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zbs));
    }
  }
}
