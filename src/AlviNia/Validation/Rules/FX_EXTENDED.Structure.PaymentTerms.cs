/*
 * Registers validation rules on the shared pattern P82 for the payee party under the invoice's
 * header payment terms. Each rule is added with an absolute XPath context string and a compiled
 * function. Checks are then attached to that rule with an identifier, a severity, a message and
 * their own compiled function. Rules join P82 in the order written, and on a rule any AddLet call
 * comes before its checks.
 */
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
   internal partial class FX_EXTENDED : CompiledRuleSet
   {
   /// <summary>
   /// Adds ten rules to P82, covering the payee's contact fax and telephone, its Description,
   /// GlobalID, ID, postal address, CountryID and PostcodeCode. Every rule reads the same pattern
   /// field, so the local variables only name the rule just created.
   /// </summary>
   private void Pattern82_Part57()
   {
      CompiledPattern _root1_part57 = this.P82;
      // The fax and telephone rules form matching pairs. The parent element gets a fatal check
      // that CompleteNumber occurs exactly once, and its URIID child gets a separate rule with a
      // warning.
      CompiledRule r1 = _root1_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(ft.nps.zul));
      r1.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.zum));
      CompiledPattern _root2_part57 = this.P82;
      CompiledRule r2 = _root2_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(ft.nps.zun));
      // The leading flag is true on every not-used warning in this method and false on every fatal
      // occurrence, attribute or code check.
      r2.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zuo));
      CompiledPattern _root3_part57 = this.P82;
      CompiledRule r3 = _root3_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.zup));
      r3.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(ft.nps.zuq));
      CompiledPattern _root4_part57 = this.P82;
      CompiledRule r4 = _root4_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.zur));
      r4.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zus));
      CompiledPattern _root5_part57 = this.P82;
      // Description and ID are both reported as not used, but only with warning severity, so their
      // presence does not produce a fatal result here.
      CompiledRule r5 = _root5_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Description", new XFunc(ft.nps.zut));
      r5.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Description' is marked as not used in the given context.", new XFunc(ft.nps.zuu));
      CompiledPattern _root6_part57 = this.P82;
      CompiledRule r6 = _root6_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:GlobalID", new XFunc(ft.nps.zuv));
      // The variable codeValue11 is bound on the GlobalID rule before either of its checks is
      // added.
      r6.AddLet("codeValue11", new XFunc(ft.nps.zuw));
      // Required and allowed-value checks run on the same GlobalID; a missing schemeID raises
      // the fatal attribute error, a value outside the list the fatal code error.
      r6.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zux));
      r6.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zuy));
      CompiledPattern _root7_part57 = this.P82;
      CompiledRule r7 = _root7_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:ID", new XFunc(ft.nps.zvb));
      r7.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zvc));
      CompiledPattern _root8_part57 = this.P82;
      CompiledRule r8 = _root8_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.zvd));
      // r8_1 is the same object as r8, so both checks below attach to the PostalTradeAddress rule.
      // One requires exactly one CountryID, and the other allows at most one
      // CountrySubDivisionName.
      CompiledRule r8_1 = r8;
      r8_1.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.zve));
      r8_1.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.zvf));
      CompiledPattern _root9_part57 = this.P82;
      CompiledRule r9 = _root9_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.zvg));
      // CountryID follows the same let-then-check order as GlobalID but binds codeValue10, and its
      // single fatal check concerns the element's own value, not an attribute.
      r9.AddLet("codeValue10", new XFunc(ft.nps.zvh));
      r9.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.zvi));
      CompiledPattern _root10_part57 = this.P82;
      CompiledRule r10 = _root10_part57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.zvl));
      // As with r8_1, this alias adds both attribute warnings, for listID and listVersionID, to
      // the one PostcodeCode rule.
      CompiledRule r10_1 = r10;
      r10_1.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zvm));
      r10_1.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zvn));
   }
   }
}
