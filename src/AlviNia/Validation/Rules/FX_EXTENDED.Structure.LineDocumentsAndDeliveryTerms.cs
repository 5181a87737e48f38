/*
 * Registers validation rules on the P82 pattern for invoice line items. Each rule is keyed to an
 * absolute path under IncludedSupplyChainTradeLineItem, covering the line document, additional
 * referenced documents, delivery terms and buyer order references. Every rule, let and check takes
 * an expression read through a field of ft with ??=. The value from ft.nps is therefore fetched
 * once, and the cached field is reused on any later call. Within each rule, lets are added before
 * checks, and each check carries an identifier, a severity and the message text reported with it.
 */
namespace AlviNia.Validation.Rules
{
 internal partial class FX_EXTENDED : CompiledRuleSet
 {
  /// <summary>
  /// Covers the AssociatedDocumentLineDocument children and the first part of the line's
  /// AdditionalReferencedDocument rules; Pattern82_Part63 continues the same
  /// AdditionalReferencedDocument subtree.
  /// </summary>
  private void Pattern82_Part62()
  {
    // The rule for each included note's SubjectCode; its context expression is cached in ft.tea,
    // so only the first call reads ft.nps.aaar.
    CompiledRule subjectCodeRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:IncludedNote/ram:SubjectCode"
      , ft.tea ??= ft.nps.aaar);
    // codeValue5 is bound on this rule before its FX-CODE check is added.
    subjectCodeRule.AddLet("codeValue5", ft.teb ??= ft.nps.aaas);
    // Every fatal check here passes false as the first argument, while every FX-NOT-USED warning
    // passes true.
    subjectCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:SubjectCode' is not allowed.", ft.tef ??= ft.nps.aaat);
    // The listID and listVersionID warnings are two separate checks, each with its own expression,
    // so each attribute is reported on its own.
    subjectCodeRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.teg ??= ft.nps.aaaw);
    subjectCodeRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", ft.teh ??= ft.nps.aaax);
    // LineID and ParentLineID of the line document each get only a schemeID warning.
    CompiledRule lineIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:LineID"
      , ft.tei ??= ft.nps.aaay);
    lineIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tej ??= ft.nps.aaaz);
    // LineStatusCode gets a code check but, unlike SubjectCode and LineStatusReasonCode, no listID
    // or listVersionID warnings.
    CompiledRule lineStatusCodeRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:LineStatusCode"
      , ft.tek ??= ft.nps.aaba);
    lineStatusCodeRule.AddLet("codeValue6", ft.tel ??= ft.nps.aabb);
    lineStatusCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:LineStatusCode' is not allowed.", ft.teo ??= ft.nps.aabc);
    // Same shape as the SubjectCode rule: one let, one fatal code check, then two not-used
    // attribute warnings.
    CompiledRule br15 = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:LineStatusReasonCode"
      , ft.tep ??= ft.nps.aabf);
    br15.AddLet("codeValue7", ft.teq ??= ft.nps.aabg);
    br15.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:LineStatusReasonCode' is not allowed.", ft.tet ??= ft.nps.aabh);
    br15.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.teu ??= ft.nps.aabk);
    br15.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", ft.tev ??= ft.nps.aabl);
    CompiledRule parentLineIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:ParentLineID"
      , ft.tew ??= ft.nps.aabm);
    parentLineIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tex ??= ft.nps.aabn);
    // The rule context is the AdditionalReferencedDocument element itself, so its checks count the
    // children of each referenced document.
    CompiledRule br16 = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument"
      , ft.tey ??= ft.nps.aabo);
    // Two children are required exactly once and two are capped at one, all reported as fatal
    // FX-OCCURS.
    br16.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", ft.tez ??= ft.nps.aabp);
    br16.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", ft.tfa ??= ft.nps.aabq);
    br16.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' may occur at maximum 1 times.", ft.tfb ??= ft.nps.aabr);
    br16.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:AttachmentBinaryObject' may occur at maximum 1 times.", ft.tfc ??= ft.nps.aabs);
    // For each attachment, the mimeCode presence check is added before the mimeCode value check,
    // followed by the filename presence check.
    CompiledRule attachmentRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:AttachmentBinaryObject"
      , ft.tfd ??= ft.nps.aabt);
    // codeValue19 is bound here ahead of the mimeCode value check.
    attachmentRule.AddLet("codeValue19", ft.tfe ??= ft.nps.aabu);
    attachmentRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@mimeCode' is required in this context.", ft.tff ??= ft.nps.aabv);
    attachmentRule.AddCheck(false, "FX-CODE", "fatal", "Value of '@mimeCode' is not allowed.", ft.tfi ??= ft.nps.aabw);
    attachmentRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@filename' is required in this context.", ft.tfj ??= ft.nps.aabz);
    // Date strings under the referenced document's FormattedIssueDateTime must carry a format
    // attribute, followed by a fatal check on that attribute's value.
    CompiledRule br17 = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString"
      , ft.tfk ??= ft.nps.aaca);
    // The name codeValue17 is bound again in the buyer order date rule in Pattern82_Part63, there
    // through ft.tgv and ft.nps.aadl, so each rule carries its own binding under the same name.
    br17.AddLet("codeValue17", ft.tfl ??= ft.nps.aacb);
    br17.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.tfm ??= ft.nps.aacc);
    br17.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.tfp ??= ft.nps.aacd);
    // IssuerAssignedID and LineID of the referenced document only warn about schemeID.
    CompiledRule issuerAssignedIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:IssuerAssignedID"
      , ft.tfq ??= ft.nps.aacg);
    issuerAssignedIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tfr ??= ft.nps.aach);
    CompiledRule documentLineIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:LineID"
      , ft.tfs ??= ft.nps.aaci);
    documentLineIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tft ??= ft.nps.aacj);
  }
  /// <summary>
  /// Continues the line-level rules in this order: the rest of AdditionalReferencedDocument, then
  /// ApplicableTradeDeliveryTerms, then BuyerOrderReferencedDocument.
  /// </summary>
  private void Pattern82_Part63()
  {
    // ReferenceTypeCode and TypeCode each bind their own code-value let (codeValue20 and
    // codeValue18) and add one fatal value check.
    CompiledRule referenceTypeCodeRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:ReferenceTypeCode"
      , ft.tfu ??= ft.nps.aack);
    referenceTypeCodeRule.AddLet("codeValue20", ft.tfv ??= ft.nps.aacl);
    referenceTypeCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReferenceTypeCode' is not allowed.", ft.tfy ??= ft.nps.aacm);
    CompiledRule typeCodeRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:TypeCode"
      , ft.tfz ??= ft.nps.aacp);
    typeCodeRule.AddLet("codeValue18", ft.tga ??= ft.nps.aacq);
    typeCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", ft.tgd ??= ft.nps.aacr);
    // URIID only gets a schemeID warning.
    CompiledRule uriIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:AdditionalReferencedDocument/ram:URIID"
      , ft.tge ??= ft.nps.aacu);
    uriIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tgf ??= ft.nps.aacv);
    // The delivery terms element is checked for exactly one DeliveryTypeCode child; the code value
    // itself is checked by the next rule.
    CompiledRule br23 = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ApplicableTradeDeliveryTerms"
      , ft.tgg ??= ft.nps.aacw);
    br23
     .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DeliveryTypeCode' must occur exactly 1 times.", ft.tgh ??= ft.nps.aacx);
    CompiledRule deliveryTypeCodeRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ApplicableTradeDeliveryTerms/ram:DeliveryTypeCode"
      , ft.tgi ??= ft.nps.aacy);
    deliveryTypeCodeRule.AddLet("codeValue16", ft.tgj ??= ft.nps.aacz);
    deliveryTypeCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:DeliveryTypeCode' is not allowed.", ft.tgm ??= ft.nps.aada);
    // The country of the delivery terms' trade location gets its own code-value let, codeValue10,
    // before its fatal value check.
    CompiledRule countryIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ApplicableTradeDeliveryTerms/ram:RelevantTradeLocation/ram:CountryID"
      , ft.tgn ??= ft.nps.aadd);
    countryIdRule.AddLet("codeValue10", ft.tgo ??= ft.nps.aade);
    countryIdRule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", ft.tgr ??= ft.nps.aadf);
    // Unlike the AdditionalReferencedDocument attachment, an attachment under
    // BuyerOrderReferencedDocument raises a not-used warning for the element itself rather than
    // attribute checks.
    CompiledRule buyerOrderAttachmentRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:AttachmentBinaryObject"
      , ft.tgs ??= ft.nps.aadi);
    buyerOrderAttachmentRule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.tgt ??= ft.nps.aadj);
    // Mirrors the AdditionalReferencedDocument date rule: format required, then format value
    // checked, with its own separately cached expressions.
    CompiledRule br25 = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString"
      , ft.tgu ??= ft.nps.aadk);
    br25.AddLet("codeValue17", ft.tgv ??= ft.nps.aadl);
    br25.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.tgw ??= ft.nps.aadm);
    br25.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.tgz ??= ft.nps.aadn);
    // The buyer order's IssuerAssignedID and LineID get only schemeID warnings, as their
    // AdditionalReferencedDocument counterparts do.
    CompiledRule buyerOrderIssuerAssignedIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID"
      , ft.tha ??= ft.nps.aadq);
    buyerOrderIssuerAssignedIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.thb ??= ft.nps.aadr);
    CompiledRule buyerOrderLineIdRule = P82
     .AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:LineID"
      , ft.thc ??= ft.nps.aads);
    buyerOrderLineIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.thd ??= ft.nps.aadt);
  }
 }
}
