using System;

namespace AlviNia.Validation.Rules
{
  partial class FX_EXTENDED : CompiledRuleSet
  {
    /// <summary>
    /// Registers the first batch of pattern P82 rules: invoicee tax registration and web address,
    /// invoicer party cardinalities, and the invoicer's e-mail and fax contacts. Rules go into the
    /// pattern in the order they are added here, and this method continues straight into
    /// Pattern82_Part42.
    /// </summary>
    private void Pattern82_Part41()
    {
      // Both parts add to the same P82 instance, so the rules from this method and from
      // Pattern82_Part42 end up in one pattern.
      CompiledPattern patt = P82;
      CompiledRule rule;
    // Rule: Rechnungsempfänger - steuerliche Registrierung - Identifikationsmerkmal 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:SpecifiedTaxRegistration", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue20", a, b, c));
      // The first argument to AddCheck is false for the fatal checks and true for the not-used
      // warnings, so it sets which way a check's result counts. Changing it reverses when the
      // message fires.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:ID' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue20", a, b, c));
      // Every rule in this file is added with a context XPath and a delegate. In the shown calls
      // the delegate's first argument only ever names a codeValueNN variable, not the node's own
      // child or attribute, so the message text is the only readable statement of what each check
      // looks for.
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_ATTRIBUTE_REQUIREDIN("codeValue20", a, b, c));
      // This check passes "schemeID" where the rule delegate above passes "codeValue20". The
      // attribute name is the one the message reports.
      rule.AddCheck(false, /*CN*/"FX-ATTR-REQUIRED", /*R*/"fatal", "Attribute '@schemeID' is required in this context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_ATTRIBUTE_REQUIREDIN("schemeID", a, b, c));
    // Rule: Rechnungsempfänger - Uniform Resource Identifier - URI 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:URIUniversalCommunication", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue21", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:URIID' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue21", a, b, c));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue21", a, b, c));
      // This is only a warning. CompleteNumber under a URI communication is tolerated but
      // reported, while the fatal URIID check above fails the document.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue21", a, b, c));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:URIUniversalCommunication/ram:URIID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue21", a, b, c));
      // Binds codeValue13 to the context node's attribute. The FX-CODE check below looks this name
      // up, so the let must be added before that check and the two names must stay in step.
      rule.AddLet("codeValue13", (a, b, c) => XFunc.Collect(a).Attribute());
      rule.AddCheck(false, /*CN*/"FX-ATTR-REQUIRED", /*R*/"fatal", "Attribute '@schemeID' is required in this context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_ATTRIBUTE_REQUIREDIN("schemeID", a, b, c));
      // XFunc.Signal wraps the code-list result with a null first argument. Together with the
      // false flag, the fatal message is raised when the schemeID value is not in list
      // UNTDID_1153.
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of '@schemeID' is not allowed.", (a, b, c) => XFunc.Signal(null, (FatturaElettronica.Validation.Schematron.FUNC_CODELISTCONTAINS("UNTDID_1153", "codeValue13", a, b, c))));
    // Rule: Rechnungssteller 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue22", a, b, c));
      // All five cardinality checks on InvoicerTradeParty share codeValue22. Only Name is required
      // exactly once; ID, RoleCode, URIUniversalCommunication and SpecifiedTaxRegistration may
      // each be absent or appear once.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:ID' may occur at maximum 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue22", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:Name' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue22", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue22", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue22", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue22", a, b, c));
    // Rule: Rechnungssteller -  URIUniversalCommunication - E-Mail 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue23", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:URIID' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue23", a, b, c));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue23", a, b, c));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue23", a, b, c));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue23", a, b, c));
      // The message text has a stray quote, "@schemeID'", which is reproduced exactly as users see
      // it. Other FX-NOT-USED attribute messages share the same wording.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @schemeID' marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("schemeID", a, b, c));
    // Rule: Rechnungssteller - Telefax 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue24", a, b, c));
      // Fax and telephone contacts must carry CompleteNumber, while their URIID is only a not-used
      // warning. This is the reverse of the e-mail contact, where URIID is required and
      // CompleteNumber gets the warning.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue24", a, b, c));
    }
    /// <summary>
    /// Second half of pattern P82. It covers the invoicer's fax URIID, telephone, description,
    /// global and local IDs, postal address and legal organisation ID.
    /// </summary>
    private void Pattern82_Part42()
    {
      // This must refer to the same P82 as Pattern82_Part41, so that the fax rules started there
      // are finished here.
      CompiledPattern patt = P82;
      CompiledRule rule;
      // Under this path the rule and its check reuse codeValue24 from the fax rule in
      // Pattern82_Part41, so the variable name links the two methods.
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue24", a, b, c));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:URIID' is marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue24", a, b, c));
    // Rule: Rechnungssteller - Telefon 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue25", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue25", a, b, c));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue25", a, b, c));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:URIID' is marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue25", a, b, c));
    // Rule: Rechnungssteller - Beschreibung 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:Description", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue26", a, b, c));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Element 'ram:Description' is marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue26", a, b, c));
    // Rule: Rechnungssteller - global eindeutige Identifikation 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:GlobalID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue27", a, b, c));
      // Binds codeValue11 for the UNTDID_1153 check below. The scheme of GlobalID is validated
      // against the same list as the invoicee URI scheme and the legal organisation ID scheme.
      rule.AddLet("codeValue11", (a, b, c) => XFunc.Collect(a).Attribute());
      rule.AddCheck(false, /*CN*/"FX-ATTR-REQUIRED", /*R*/"fatal", "Attribute '@schemeID' is required in this context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_ATTRIBUTE_REQUIREDIN("schemeID", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of '@schemeID' is not allowed.", (a, b, c) => XFunc.Signal(null, (FatturaElettronica.Validation.Schematron.FUNC_CODELISTCONTAINS("UNTDID_1153", "codeValue11", a, b, c))));
    // Rule: Rechnungssteller - Identifikationsmerkmal 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:ID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue28", a, b, c));
      // Only a warning is registered for the invoicer's local ID. A schemeID there is reported as
      // not used rather than rejected.
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @schemeID' marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("schemeID", a, b, c));
    // Rule: Rechnungssteller - Anschrift 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue29", a, b, c));
      // CountryID is mandatory in the invoicer address, and at most one CountrySubDivisionName is
      // allowed. Both checks share codeValue29 with the CountryID and PostcodeCode rules below.
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CountryID' must occur exactly 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue29", a, b, c));
      rule.AddCheck(false, /*CN*/"FX-OCCURS", /*R*/"fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue29", a, b, c));
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress/ram:CountryID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue29", a, b, c));
      // Here the let collects element text, not an attribute. The country code is the text of
      // CountryID, which is checked against the ISO3166_1_ALPHA2 list.
      rule.AddLet("codeValue10", (a, b, c) => XFunc.Collect(a).Text());
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of 'ram:CountryID' is not allowed.", (a, b, c) => XFunc.Signal(null, (FatturaElettronica.Validation.Schematron.FUNC_CODELISTCONTAINS("ISO3166_1_ALPHA2", "codeValue10", a, b, c))));
      // The postcode itself may appear once. Only its listID and listVersionID attributes are
      // reported, each as a separate warning.
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("codeValue29", a, b, c));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @listID' marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("listID", a, b, c));
      rule.AddCheck(true, /*CN*/"FX-NOT-USED", /*R*/"warning", "Attribute @listVersionID' marked as not used in the given context.", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSZEROORONE("listVersionID", a, b, c));
    // Rule: Rechnungssteller - rechtlich registrierte Organisation 
      rule = patt.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", (a, b, c) => FatturaElettronica.Validation.Schematron.FUNC_OCCURSEXACTLY("codeValue30", a, b, c));
      rule.AddLet("codeValue12", (a, b, c) => XFunc.Collect(a).Attribute());
      rule.AddCheck(false, /*CN*/"FX-CODE", /*R*/"fatal", "Value of '@schemeID' is not allowed.", (a, b, c) => XFunc.Signal(null, (FatturaElettronica.Validation.Schematron.FUNC_CODELISTCONTAINS("UNTDID_1153", "codeValue12", a, b, c))));
    }
  }
}
