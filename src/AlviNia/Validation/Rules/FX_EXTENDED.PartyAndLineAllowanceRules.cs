/*
 * Registers a block of compiled rules that validate CII invoice XML, grouped into patterns for the
 * payee, the seller tax representative and seller parties, line billing periods, line allowances
 * and charges, tax registration IDs, and document-level allowances by VAT category. Each
 * DefinePatternN creates a pattern through AddPattern, stores it in the matching PN field, and
 * then calls PatternN_Part1. That method adds one rule per XPath context and attaches that rule's
 * checks in order. Every rule and check receives an XFunc that is built on first use from a method
 * reached through ft.nps and then kept in a field of ft, so later calls reuse the same instance.
 * Pattern26_Part1 only adds to P26, so P26 must already hold its pattern when that method runs.
 */
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules {
  internal partial class FX_EXTENDED : CompiledRuleSet {

    /// <summary>
    /// Adds the payee rule to P26. Its context path selects every PayeeTradeParty element at any
    /// depth, and the single BR-17 check is evaluated once for each match.
    /// </summary>
    private void Pattern26_Part1() {

      CompiledRule rule;

      // The conditional reads ft.pkz and only when it is null builds an XFunc around ft.nps.wiz
      // and stores it. A second call finds the field set and passes the same object without
      // building a new one. Every XFunc argument in this file uses this caching idiom with its own
      // field.
      rule = P26.AddRule("//ram:PayeeTradeParty", ft.pkz == null ? ft.pkz = new XFunc(ft.nps.wiz) : ft.pkz);

      // Every check in this file passes false as the first argument and "fatal" as the severity.
      // The message text begins with the rule ID in brackets, matching the ID argument.
      rule.AddCheck(false, "BR-17", "fatal", "[BR-17]-The Payee name (BT-59) shall be provided in the Invoice, if the Payee (BG-10) is different from the Seller (BG-4).", ft.pla == null ? ft.pla = new XFunc(ft.nps.wja) : ft.pla);

    }

    /// <summary>
    /// P27 must be assigned before Pattern27_Part1 runs, because that method calls P27.AddRule.
    /// Reversing the two calls would add the rule to whatever the field held earlier.
    /// </summary>
    private void DefinePattern27() {

      // Patterns 27 through 41 use the identifiers M31 through M45, each four above the pattern
      // number. For example, 27 + 4 gives M31 here and 41 + 4 gives M45 in the last method.
      P27 = AddPattern("M31");

      Pattern27_Part1();

    }

    private void Pattern27_Part1() {

      CompiledRule rule;

      // BR-18, BR-19, BR-20 and BR-56 are all attached to this one rule, so all four are evaluated
      // against each SellerTaxRepresentativeTradeParty element in the order they are added.
      rule = P27.AddRule("//ram:SellerTaxRepresentativeTradeParty", ft.plb == null ? ft.plb = new XFunc(ft.nps.wjb) : ft.plb);

      rule.AddCheck(false, "BR-18", "fatal", "[BR-18]-The Seller tax representative name (BT-62) shall be provided in the Invoice, if the Seller (BG-4) has a Seller tax representative party (BG-11).", ft.plc == null ? ft.plc = new XFunc(ft.nps.wjc) : ft.plc);

      rule.AddCheck(false, "BR-19", "fatal", "[BR-19]-The Seller tax representative postal address (BG-12) shall be provided in the Invoice, if the Seller (BG-4) has a Seller tax representative party (BG-11).", ft.pld == null ? ft.pld = new XFunc(ft.nps.wjd) : ft.pld);

      rule.AddCheck(false, "BR-20", "fatal", "[BR-20]-The Seller tax representative postal address (BG-12) shall contain a Tax representative country code (BT-69), if the Seller (BG-4) has a Seller tax representative party (BG-11).", ft.ple == null ? ft.ple = new XFunc(ft.nps.wje) : ft.ple);

      rule.AddCheck(false, "BR-56", "fatal", "[BR-56]-Each Seller tax representative party (BG-11) shall have a Seller tax representative VAT identifier (BT-63).", ft.plg == null ? ft.plg = new XFunc(ft.nps.wjf) : ft.plg);

    }

    private void DefinePattern28() {

      P28 = AddPattern("M32");

      Pattern28_Part1();

    }

    private void Pattern28_Part1() {

      CompiledRule rule;

      // One rule with a single check, BR-CO-26, is evaluated for each SellerTradeParty element
      // found anywhere in the document.
      rule = P28.AddRule("//ram:SellerTradeParty", ft.plh == null ? ft.plh = new XFunc(ft.nps.wjh) : ft.plh);

      rule.AddCheck(false, "BR-CO-26", "fatal", "[BR-CO-26]-In order for the buyer to automatically identify a supplier, the Seller identifier (BT-29), the Seller legal registration identifier (BT-30) and/or the Seller VAT identifier (BT-31) shall be present.", ft.plj == null ? ft.plj = new XFunc(ft.nps.wji) : ft.plj);

    }

    private void DefinePattern29() {

      P29 = AddPattern("M33");

      Pattern29_Part1();

    }

    private void Pattern29_Part1() {

      CompiledRule rule;

      // The path requires BillingSpecifiedPeriod to be a direct child of
      // SpecifiedLineTradeSettlement, so periods under any other parent are not matched by this
      // rule.
      rule = P29.AddRule("//ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod", ft.plk == null ? ft.plk = new XFunc(ft.nps.wjk) : ft.plk);

      // BR-30 compares the end date against the start date of the same matched period, while
      // BR-CO-20 requires at least one of the two dates to be present.
      rule.AddCheck(false, "BR-30", "fatal", "[BR-30]-If both Invoice line period start date (BT-134) and Invoice line period end date (BT-135) are given then the Invoice line period end date (BT-135) shall be later or equal to the Invoice line period start date (BT-134).", ft.pln == null ? ft.pln = new XFunc(ft.nps.wjl) : ft.pln);

      rule.AddCheck(false, "BR-CO-20", "fatal", "[BR-CO-20]-If Invoice line period (BG-26) is used, the Invoice line period start date (BT-134) or the Invoice line period end date (BT-135) shall be filled, or both.", ft.plo == null ? ft.plo = new XFunc(ft.nps.wjo) : ft.plo);

    }

    private void DefinePattern30() {

      P30 = AddPattern("M34");

      Pattern30_Part1();

    }

    private void Pattern30_Part1() {

      CompiledRule rule;

      // The predicate sits on ChargeIndicator, so the context node is the ChargeIndicator element
      // itself and not its enclosing SpecifiedTradeAllowanceCharge. Check expressions resolve
      // relative to that element. The text is compared as a string: 'false' matches here, 'true'
      // matches pattern 32, and a value such as '0' matches neither.
      rule = P30.AddRule("//ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator = 'false']", ft.plq == null ? ft.plq = new XFunc(ft.nps.wjp) : ft.plq);

      rule.AddCheck(false, "BR-42", "fatal", "[BR-42]-Each Invoice line allowance (BG-27) shall have an Invoice line allowance reason (BT-139) or an Invoice line allowance reason code (BT-140).", ft.plr == null ? ft.plr = new XFunc(ft.nps.wjr) : ft.plr);

    }

    private void DefinePattern31() {

      P31 = AddPattern("M35");

      Pattern31_Part1();

    }

    private void Pattern31_Part1() {

      CompiledRule rule;

      // Uses the same line-level allowance indicator context as pattern 30, with five checks
      // attached. These cover the amount, the consistency of reason and reason code, the presence
      // of a reason, and the decimal limits.
      rule = P31.AddRule("//ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator = 'false'] ", ft.plt == null ? ft.plt = new XFunc(ft.nps.wjs) : ft.plt);

      rule.AddCheck(false, "BR-41", "fatal", "[BR-41]-Each Invoice line allowance (BG-27) shall have an Invoice line allowance amount (BT-136).", ft.plu == null ? ft.plu = new XFunc(ft.nps.wju) : ft.plu);

      rule.AddCheck(false, "BR-CO-07", "fatal", "[BR-CO-07]-Invoice line allowance reason code (BT-140) and Invoice line allowance reason (BT-139) shall indicate the same type of allowance reason.", ft.plv == null ? ft.plv = new XFunc(ft.nps.wjv) : ft.plv);

      rule.AddCheck(false, "BR-CO-23", "fatal", "[BR-CO-23]-Each Invoice line allowance (BG-27) shall contain an Invoice line allowance reason (BT-139) or an Invoice line allowance reason code (BT-140), or both.", ft.plw == null ? ft.plw = new XFunc(ft.nps.wjw) : ft.plw);

      // BR-DEC-24 and BR-DEC-25 each limit one amount to 2 decimals, the allowance amount and the
      // base amount respectively, so a value like 10.125 would breach them.
      rule.AddCheck(false, "BR-DEC-24", "fatal", "[BR-DEC-24]-The allowed maximum number of decimals for the Invoice line allowance amount (BT-136) is 2.", ft.ply == null ? ft.ply = new XFunc(ft.nps.wjx) : ft.ply);

      rule.AddCheck(false, "BR-DEC-25", "fatal", "[BR-DEC-25]-The allowed maximum number of decimals for the Invoice line allowance base amount (BT-137) is 2.", ft.plz == null ? ft.plz = new XFunc(ft.nps.wjz) : ft.plz);

    }

    private void DefinePattern32() {

      P32 = AddPattern("M36");

      Pattern32_Part1();

    }

    private void Pattern32_Part1() {

      CompiledRule rule;

      // The 'true' indicator selects line charges. These get their own checks, separate from the
      // allowance checks in patterns 30 and 31.
      rule = P32.AddRule("//ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator = 'true']", ft.pmb == null ? ft.pmb = new XFunc(ft.nps.wka) : ft.pmb);

      rule.AddCheck(false, "BR-43", "fatal", "[BR-43]-Each Invoice line charge (BG-28) shall have an Invoice line charge amount (BT-141).", ft.pmc == null ? ft.pmc = new XFunc(ft.nps.wkc) : ft.pmc);

      // This check is satisfied by any one of three elements: a charge reason, a charge reason
      // code, or a line-level non-VAT tax type code.
      rule.AddCheck(false, "BR-FXEXT-BR-44", "fatal", "[BR-FXEXT-BR-44]-Each Invoice line charge or tax (BG-28) shall have an Invoice line charge or tax reason (BT-144), an Invoice line charge reason code (BT-145) or an Invoice line-level non-VAT tax type code (BT-193).", ft.pmd == null ? ft.pmd = new XFunc(ft.nps.wkd) : ft.pmd);

      rule.AddCheck(false, "BR-DEC-27", "fatal", "[BR-DEC-27]-The allowed maximum number of decimals for the Invoice line charge amount (BT-141) is 2.", ft.pmf == null ? ft.pmf = new XFunc(ft.nps.wke) : ft.pmf);

      rule.AddCheck(false, "BR-DEC-28", "fatal", "[BR-DEC-28]-The allowed maximum number of decimals for the Invoice line charge base amount (BT-142) is 2.", ft.pmg == null ? ft.pmg = new XFunc(ft.nps.wkg) : ft.pmg);

    }

    private void DefinePattern33() {

      P33 = AddPattern("M37");

      Pattern33_Part1();

    }

    private void Pattern33_Part1() {

      CompiledRule rule;

      // The attribute predicate limits BR-CO-09 to registration IDs whose schemeID is exactly
      // 'VA'. IDs with another schemeID, or with none, are not checked by this rule.
      rule = P33.AddRule("//ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']", ft.pmi == null ? ft.pmi = new XFunc(ft.nps.wkh) : ft.pmi);

      rule.AddCheck(false, "BR-CO-09", "fatal", "[BR-CO-09]-The Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) shall have a prefix in accordance with ISO code ISO 3166-1 alpha-2 by which the country of issue may be identified. Nevertheless, Greece may use the prefix ‘EL’.", ft.pmj == null ? ft.pmj = new XFunc(ft.nps.wkj) : ft.pmj);

    }

    private void DefinePattern34() {

      P34 = AddPattern("M38");

      Pattern34_Part1();

    }

    private void Pattern34_Part1() {

      CompiledRule rule;

      // The context path matches registration IDs of any schemeID unless a SellerTradeParty
      // element is an ancestor. Every party other than the seller therefore falls under
      // BR-FXEXT-03.
      rule = P34.AddRule("//ram:SpecifiedTaxRegistration/ram:ID[not(ancestor::ram:SellerTradeParty)]", ft.pml == null ? ft.pml = new XFunc(ft.nps.wkk) : ft.pml);

      rule.AddCheck(false, "BR-FXEXT-03", "fatal", "[BR-FXEXT-03]-Only a VAT registration ID may be provided for the following business partners: the line level Ship-To (BT-X-66), the line level Ultimate-Ship-To (BT-X-84), the Sales-Agent (BT-X-340), the Buyer-Tax-Representative (BT-X-367), the Product-Enduser (BT-X-144), the Buyer-Agent (BT-X-411), the document level Ship-To (BT-X-161), the document level Ultimate-Ship-To (BT-X-180), the Ship-From (BT-X-199), the Invoicer (BT-X-223), the Invoicee (BT-X-242), the document level Payee (BT-X-257), the Payer (BT-X-481), or the payment-term-specific Payee (BT-X-509).", ft.pmm == null ? ft.pmm = new XFunc(ft.nps.wkm) : ft.pmm);

    }

    private void DefinePattern35() {

      P35 = AddPattern("M39");

      Pattern35_Part1();

    }

    private void Pattern35_Part1() {

      CompiledRule rule;

      // The context has no filter: every SpecifiedTradeAllowanceCharge, at line or document level
      // and whether allowance or charge, gets these four checks.
      rule = P35.AddRule("//ram:SpecifiedTradeAllowanceCharge", ft.pmn == null ? ft.pmn = new XFunc(ft.nps.wkn) : ft.pmn);

      rule.AddCheck(false, "CII-SR-472", "fatal", "[CII-SR-472]-Each Specified Trade Allowance Charge (BG-20)(BG-21) should contain a VAT rate (BT-96).", ft.pmo == null ? ft.pmo = new XFunc(ft.nps.wko) : ft.pmo);

      rule.AddCheck(false, "CII-SR-471", "fatal", "[CII-SR-471]-Each Specified Trade Allowance Charge (BG-20)(BG-21) shall contain a VAT category code (BT-95).", ft.pmp == null ? ft.pmp = new XFunc(ft.nps.wkp) : ft.pmp);

      // CII-SR-473 limits ActualAmount to at most one occurrence within each matched allowance or
      // charge.
      rule.AddCheck(false, "CII-SR-473", "fatal", "[CII-SR-473] - ActualAmount should exist maximum once", ft.pmq == null ? ft.pmq = new XFunc(ft.nps.wkq) : ft.pmq);

      rule.AddCheck(false, "CII-SR-463", "fatal", "[CII-SR-463]-Each Specified Trade Allowance Charge (BG-20)(BG-21) shall contain a Charge Indicator.", ft.pmr == null ? ft.pmr = new XFunc(ft.nps.wkr) : ft.pmr);

    }

    private void DefinePattern36() {

      P36 = AddPattern("M40");

      Pattern36_Part1();

    }

    private void Pattern36_Part1() {

      CompiledRule rule;

      // The context node is the CategoryTradeTax element, and it matches only when its
      // CategoryCode is 'AE' and the enclosing allowance's indicator is 'false'. Patterns 37 to 40
      // repeat this shape with the codes 'E', 'G', 'K' and 'L'.
      rule = P36.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'AE']", ft.pmu == null ? ft.pmu = new XFunc(ft.nps.wks) : ft.pmu);

      rule.AddCheck(false, "BR-AE-03", "fatal", "[BR-AE-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", ft.pmy == null ? ft.pmy = new XFunc(ft.nps.wkv) : ft.pmy);

      // Like the other 06 checks that follow, BR-AE-06 concerns the rate on the matched
      // CategoryTradeTax. Each category pairs an 03 identifier check with this 06 rate check.
      rule.AddCheck(false, "BR-AE-06", "fatal", "[BR-AE-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Reverse charge\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", ft.pmz == null ? ft.pmz = new XFunc(ft.nps.wkz) : ft.pmz);

    }

    private void DefinePattern37() {

      P37 = AddPattern("M41");

      Pattern37_Part1();

    }

    private void Pattern37_Part1() {

      CompiledRule rule;

      // The context matches allowances whose VAT category is 'E'. BR-E-03 then requires the
      // seller-side identifiers described in the message.
      rule = P37.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", ft.pnc == null ? ft.pnc = new XFunc(ft.nps.wla) : ft.pnc);

      rule.AddCheck(false, "BR-E-03", "fatal", "[BR-E-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", ft.png == null ? ft.png = new XFunc(ft.nps.wld) : ft.png);

      rule.AddCheck(false, "BR-E-06", "fatal", "[BR-E-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Exempt from VAT\", the Document level allowance VAT rate (BT-96) shall be 0 (zero).", ft.pnh == null ? ft.pnh = new XFunc(ft.nps.wlg) : ft.pnh);

    }

    private void DefinePattern38() {

      P38 = AddPattern("M42");

      Pattern38_Part1();

    }

    private void Pattern38_Part1() {

      CompiledRule rule;

      // The context matches allowances whose VAT category is 'G'. Unlike AE and E, BR-G-03 accepts
      // only the Seller VAT identifier or the tax representative VAT identifier.
      rule = P38.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", ft.pnk == null ? ft.pnk = new XFunc(ft.nps.wlh) : ft.pnk);

      rule.AddCheck(false, "BR-G-03", "fatal", "[BR-G-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", ft.pnn == null ? ft.pnn = new XFunc(ft.nps.wlk) : ft.pnn);

      rule.AddCheck(false, "BR-G-06", "fatal", "[BR-G-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Export outside the EU\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", ft.pno == null ? ft.pno = new XFunc(ft.nps.wln) : ft.pno);

    }

    private void DefinePattern39() {

      P39 = AddPattern("M43");

      Pattern39_Part1();

    }

    private void Pattern39_Part1() {

      CompiledRule rule;

      // The context matches allowances whose VAT category is 'K'. BR-IC-03 requires a seller-side
      // identifier and the Buyer VAT identifier.
      rule = P39.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", ft.pnr == null ? ft.pnr = new XFunc(ft.nps.wlo) : ft.pnr);

      rule.AddCheck(false, "BR-IC-03", "fatal", "[BR-IC-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", ft.pnv == null ? ft.pnv = new XFunc(ft.nps.wlr) : ft.pnv);

      rule.AddCheck(false, "BR-IC-06", "fatal", "[BR-IC-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", ft.pnw == null ? ft.pnw = new XFunc(ft.nps.wlv) : ft.pnw);

    }

    private void DefinePattern40() {

      P40 = AddPattern("M44");

      Pattern40_Part1();

    }

    private void Pattern40_Part1() {

      CompiledRule rule;

      // The context matches allowances whose VAT category is 'L'. Its checks follow the same 03
      // and 06 pairing as the preceding categories.
      rule = P40.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'L']", ft.pnz == null ? ft.pnz = new XFunc(ft.nps.wlw) : ft.pnz);

      rule.AddCheck(false, "BR-AF-03", "fatal", "[BR-AF-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", ft.poc == null ? ft.poc = new XFunc(ft.nps.wlz) : ft.poc);

      // Unlike the zero-rate 06 checks in patterns 36 to 39, BR-AF-06 accepts a rate of zero or
      // greater for this category.
      rule.AddCheck(false, "BR-AF-06", "fatal", "[BR-AF-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IGIC\" the Document level allowance VAT rate (BT-96) shall be 0 (zero) or greater than zero.", ft.pod == null ? ft.pod = new XFunc(ft.nps.wmc) : ft.pod);

    }

    /// <summary>
    /// Follows the same order as the other Define methods: it stores the M45 pattern in P41 before
    /// Pattern41_Part1 adds rules to it.
    /// </summary>
    private void DefinePattern41() {

      P41 = AddPattern("M45");

      Pattern41_Part1();

    }
  }
}
