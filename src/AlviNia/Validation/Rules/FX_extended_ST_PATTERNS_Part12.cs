using System;
using System.Xml.XPath;
using System.Xml.Schema;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED : CompiledRuleSet
  {
    /// <summary>
    /// Registers the checks on the buyer tax representative, the buyer party and the buyer's
    /// contacts and addresses, all on pattern P82. Each block adds one rule for an absolute path
    /// and then its checks.
    /// </summary>
    private void Pattern82_Part11() {
      CompiledPattern pattern = this.P82;
      {
        // Every rule context delegate here returns true, so the path alone decides which nodes a
        // rule applies to.
        CompiledRule rule1 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // The first argument of AddCheck picks the polarity. When it is false the delegate is the
        // condition that must hold, and the message is raised when it evaluates false.
        rule1.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@schemeID"));
          })
        );;
      }
      {
        CompiledRule rule2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:URIUniversalCommunication", new XFunc(
          delegate() {
            return true;
          })
        );;
        // The count is relative to the matched URIUniversalCommunication node, so zero or two or
        // more URIID children both fail.
        rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:URIID")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(
          delegate() {
            return true;
          })
        );;
        // When the first argument is true the delegate states the failing condition. A constant
        // false here means the rule only reports when CompleteNumber is present and its context
        // matches, and the warning never stops validation.
        rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(
          delegate() {
            return false;
          })
        );;
      }
      {
        CompiledRule rule4 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // The let is evaluated before the checks below, which read it back through theVariables
        // under the same name. Renaming it in one place breaks the lookups in the other.
        rule4.AddLet("codeValue13", new XFunc(
          delegate() {
            return ft.data(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        // An absent attribute fails this check. The code check below then compares an empty value,
        // so a missing schemeID can report both messages.
        rule4.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        // The value is allowed only when it equals one of the listed constants, compared with
        // ft.eq against ft.cn numbers. To change the allowed set, edit this chain of or calls,
        // which is nested two operands at a time.
        rule4.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(
          delegate() {
            return ft.cnd(ft.or(ft.or(ft.or(ft.or(ft.eq(this.theVariables["codeValue13"], ft.cn(1)), ft.eq(this.theVariables["codeValue13"], ft.cn(4))), ft.eq(this.theVariables["codeValue13"], ft.cn(5))), ft.eq(this.theVariables["codeValue13"], ft.cn(6))), ft.eq(this.theVariables["codeValue13"], ft.cn(8))));
          })
        );;
      }
      {
        CompiledRule rule5 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", new XFunc(
          delegate() {
            return true;
          })
        );;
        // "May occur at maximum 1" is checked with le, so absence passes. "Must occur exactly 1"
        // is checked with eq, which also rejects absence.
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:ID")), ft.cn(1));
          })
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:Name")), ft.cn(1));
          })
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:RoleCode")), ft.cn(1));
          })
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:Description")), ft.cn(1));
          })
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:PostalTradeAddress")), ft.cn(1));
          })
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:URIUniversalCommunication")), ft.cn(1));
          })
        );;
        rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:SpecifiedTaxRegistration")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule6 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:URIID")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule7 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(
          delegate() {
            return false;
          })
        );;
      }
      {
        CompiledRule rule8 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // This is a not-used check on an attribute and not on an element. It warns only when
        // @schemeID is present on the email URIID.
        rule8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@schemeID"));
          })
        );;
      }
      {
        CompiledRule rule9 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule9.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:CompleteNumber")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule10 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // On fax and telephone contacts only CompleteNumber is expected, so a URIID there draws a
        // warning instead of a fatal error.
        rule10.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(
          delegate() {
            return false;
          })
        );;
      }
    }
    /// <summary>
    /// This continues the P82 registrations begun in Pattern82_Part11, splitting them across
    /// methods. Rules are added to the same pattern in call order.
    /// </summary>
    private void Pattern82_Part12() {
      CompiledPattern pattern = this.P82;
      {
        CompiledRule rule11 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule11.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:CompleteNumber")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule12 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule12.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(
          delegate() {
            return false;
          })
        );;
      }
      {
        CompiledRule rule13 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:GlobalID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // codeValue11 belongs to this rule. Other rules use their own names for the same kind of
        // value.
        rule13.AddLet("codeValue11", new XFunc(
          delegate() {
            return ft.data(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        rule13.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        // GlobalID accepts a wider set of constants than the tax representative URIID and the
        // legal organization ID. Those two lack 7 and 9, so the lists must not be merged.
        rule13.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(
          delegate() {
            return ft.cnd(ft.or(ft.or(ft.or(ft.or(ft.or(ft.or(ft.eq(this.theVariables["codeValue11"], ft.cn(1)), ft.eq(this.theVariables["codeValue11"], ft.cn(4))), ft.eq(this.theVariables["codeValue11"], ft.cn(5))), ft.eq(this.theVariables["codeValue11"], ft.cn(6))), ft.eq(this.theVariables["codeValue11"], ft.cn(7))), ft.eq(this.theVariables["codeValue11"], ft.cn(8))), ft.eq(this.theVariables["codeValue11"], ft.cn(9))));
          })
        );;
      }
      {
        CompiledRule rule14 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // This gives the same warning as rule8, and it fires only when the buyer ID carries a
        // schemeID attribute.
        rule14.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@schemeID"));
          })
        );;
      }
      {
        CompiledRule rule15 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule15.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:CountryID")), ft.cn(1));
          })
        );;
        rule15.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:CountrySubDivisionName")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule16 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // This reads @schemeID from CountryID and not the element text, even though the message
        // below names 'ram:CountryID'. Keep the let and the message together when editing either
        // one.
        rule16.AddLet("codeValue10", new XFunc(
          delegate() {
            return ft.data(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        rule16.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(
          delegate() {
            // A CountryID without a schemeID gives an empty value here, and that fails this fatal
            // check.
            return ft.cnd(ft.or(ft.or(ft.or(ft.or(ft.or(ft.or(ft.eq(this.theVariables["codeValue10"], ft.cn(1)), ft.eq(this.theVariables["codeValue10"], ft.cn(4))), ft.eq(this.theVariables["codeValue10"], ft.cn(5))), ft.eq(this.theVariables["codeValue10"], ft.cn(6))), ft.eq(this.theVariables["codeValue10"], ft.cn(7))), ft.eq(this.theVariables["codeValue10"], ft.cn(8))), ft.eq(this.theVariables["codeValue10"], ft.cn(9))));
          })
        );;
      }
      {
        CompiledRule rule17 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(
          delegate() {
            return true;
          })
        );;
        // Each attribute gets its own check, so a PostcodeCode carrying both attributes produces
        // two warnings.
        rule17.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@listID"));
          })
        );;
        rule17.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(
          delegate() {
            return ft.cnd(ft.mav(this.theXP, "@listVersionID"));
          })
        );;
      }
      {
        // Unlike the GlobalID and tax representative rules, there is no attribute-required check
        // here. A missing schemeID is caught only through the failed code comparison.
        CompiledRule rule18 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // The let and the check read the same attribute, so editing one without the other makes
        // the check test a different value.
        rule18.AddLet("codeValue12", new XFunc(
          delegate() {
            return ft.data(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        rule18.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(
          delegate() {
            return ft.cnd(ft.or(ft.or(ft.or(ft.or(ft.eq(this.theVariables["codeValue12"], ft.cn(1)), ft.eq(this.theVariables["codeValue12"], ft.cn(4))), ft.eq(this.theVariables["codeValue12"], ft.cn(5))), ft.eq(this.theVariables["codeValue12"], ft.cn(6))), ft.eq(this.theVariables["codeValue12"], ft.cn(8))));
          })
        );;
      }
      {
        CompiledRule rule19 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(
          delegate() {
            return true;
          })
        );;
        rule19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(
          delegate() {
            return ft.eq(ft.cou(ft.s("ram:CountryID")), ft.cn(1));
          })
        );;
        rule19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(
          delegate() {
            return ft.le(ft.cou(ft.s("ram:CountrySubDivisionName")), ft.cn(1));
          })
        );;
      }
      {
        CompiledRule rule20 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(
          delegate() {
            return true;
          })
        );;
        // rule16 also uses the name codeValue10. This works only if theVariables is scoped to the
        // rule currently being evaluated, so each rule must keep its own AddLet.
        rule20.AddLet("codeValue10", new XFunc(
          delegate() {
            return ft.data(ft.mav(this.theXP, "@schemeID"));
          })
        );;
        // This is the same list as rule16. The buyer address and the legal organization address
        // are kept in step by repeating the list, so change both together.
        rule20.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(
          delegate() {
            return ft.cnd(ft.or(ft.or(ft.or(ft.or(ft.or(ft.or(ft.eq(this.theVariables["codeValue10"], ft.cn(1)), ft.eq(this.theVariables["codeValue10"], ft.cn(4))), ft.eq(this.theVariables["codeValue10"], ft.cn(5))), ft.eq(this.theVariables["codeValue10"], ft.cn(6))), ft.eq(this.theVariables["codeValue10"], ft.cn(7))), ft.eq(this.theVariables["codeValue10"], ft.cn(8))), ft.eq(this.theVariables["codeValue10"], ft.cn(9))));
          })
        );;
      }
    }
  }
}
