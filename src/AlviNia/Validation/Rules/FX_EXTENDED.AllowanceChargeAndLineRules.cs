/*
 * Builds validation patterns for invoice XML that cover zero-rated VAT breakdown totals, the
 * invoicing period, document-level allowances and charges, item attributes, card data, line notes
 * and invoice lines. Each DefinePatternN creates a pattern through AddPattern, stores it in PN and
 * then calls PatternN_Part1. That method reads PN back, adds one rule with an XPath context and
 * attaches checks to the returned rule. Each check gets an identifier, the string "fatal", a
 * message and an XFunc. Every XFunc is built lazily into a field, so later runs reuse the object
 * already stored there.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using AlviNia.Validation;
//Extension - Factur-X - FR
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet 
    {
        /// <summary>
        /// Reads P14 rather than receiving it as a parameter, so P14 must already hold the intended
        /// pattern when this runs.
        /// </summary>
        private void Pattern14_Part1() {
            CompiledPattern   p =  P14;
            // Context keeps header ApplicableTradeTax nodes with CategoryCode exactly 'Z' and
            // TypeCode equal to 'VAT' after uppercasing. For example, a TypeCode of "vat" or "Vat"
            // matches, but a CategoryCode of "z" does not, because only TypeCode is uppercased. On
            // the first evaluation the right side of ?? builds the XFunc and stores it in the
            // field. Later evaluations find the field non-null and skip construction.
            CompiledRule      r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='Z'][upper-case(ram:TypeCode) = 'VAT']", ft.pdn ?? (ft.pdn = new XFunc( ft.nps.wbn)));
            // As the message states, the tolerance grows by 0.01 per amount counted. With 3 line
            // amounts and 1 allowance the tolerance is 0.04. A taxable amount of 100.00, lines
            // totalling 103.00 and an allowance of 3.00 give 100 - 103 + 3 = 0, which passes. A
            // taxable amount of 100.05 gives 0.05, which exceeds 0.04.
            r.AddCheck(false, "BR-FXEXT-Z-08b", "fatal", "[BR-FXEXT-Z-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (Z), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.pfs ?? (ft.pfs = new XFunc( ft.nps.wbq)));
            // Message text is identical to BR-FXEXT-Z-08b; only the identifier and the function
            // differ.
            r.AddCheck(false, "BR-FXEXT-Z-08ini", "fatal", "[BR-FXEXT-Z-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (Z), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.phb ?? (ft.phb = new XFunc( ft.nps.wdv)));
            // Message omits the restriction to DETAIL or unspecified line subtypes that the two
            // checks above state.
            r.AddCheck(false, "BR-FXEXT-Z-08rev", "fatal", "[BR-FXEXT-Z-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (Z).", ft.pih ?? (ft.pih = new XFunc( ft.nps.wfe)));
  }
        /// <summary>
        /// Assignment to P15 must come before the call, because Pattern15_Part1 reads P15 to attach
        /// its rule. In every definition in this file, the label passed to AddPattern runs four
        /// ahead of the pattern number (P15 with "M19", through P26 with "M30").
        /// </summary>
        private void DefinePattern15() {
            P15 =  AddPattern("M19");
            Pattern15_Part1();
  }
        private void Pattern15_Part1() {
            CompiledPattern   p =  P15;
            // The path is anchored at ApplicableHeaderTradeSettlement, so periods outside that
            // element do not match this rule.
            CompiledRule      r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod", ft.pii ?? (ft.pii = new XFunc( ft.nps.wgj)));
            // Per its message, BR-29 applies only when both dates are present. A period with only
            // a start date is outside BR-29, and it still satisfies BR-CO-19 below.
            r.AddCheck(false, "BR-29", "fatal", "[BR-29]-If both Invoicing period start date (BT-73) and Invoicing period end date (BT-74) are given then the Invoicing period end date (BT-74) shall be later or equal to the Invoicing period start date (BT-73).", ft.pil ?? (ft.pil = new XFunc( ft.nps.wgk)));
            // Per its message, this check covers the opposite case: a period element that carries
            // neither date.
            r.AddCheck(false, "BR-CO-19", "fatal", "[BR-CO-19]-If Invoicing period (BG-14) is used, the Invoicing period start date (BT-73) or the Invoicing period end date (BT-74) shall be filled, or both.", ft.pim ?? (ft.pim = new XFunc( ft.nps.wgn)));
  }
        private void DefinePattern16() {
            P16 =  AddPattern("M20");
            Pattern16_Part1();
  }
        private void Pattern16_Part1() {
            CompiledPattern   p =  P16;
            // Context is the ChargeIndicator element itself, one level below the allowance/charge
            // element, filtered by its udt:Indicator text. The comparison is on strings, so an
            // indicator written as "0" matches neither this rule nor the 'true' rule in P17.
            CompiledRule      r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator='false']", ft.pip ?? (ft.pip = new XFunc( ft.nps.wgo)));
            r.AddCheck(false, "BR-31", "fatal", "[BR-31]-Each Document level allowance (BG-20) shall have a Document level allowance amount (BT-92).", ft.piq ?? (ft.piq = new XFunc( ft.nps.wgq)));
            r.AddCheck(false, "BR-32", "fatal", "[BR-32]-Each Document level allowance (BG-20) shall have a Document level allowance VAT category code (BT-95).", ft.pis ?? (ft.pis = new XFunc( ft.nps.wgr)));
            r.AddCheck(false, "BR-33", "fatal", "[BR-33]-Each Document level allowance (BG-20) shall have a Document level allowance reason (BT-97) or a Document level allowance reason code (BT-98).", ft.pit ?? (ft.pit = new XFunc( ft.nps.wgt)));
            r.AddCheck(false, "BR-CO-05", "fatal", "[BR-CO-05]-Document level allowance reason code (BT-98) and Document level allowance reason (BT-97) shall indicate the same type of allowance.", ft.piu ?? (ft.piu = new XFunc( ft.nps.wgu)));
            r.AddCheck(false, "BR-CO-21", "fatal", "[BR-CO-21]-Each Document level allowance (BG-20) shall contain a Document level allowance reason (BT-97) or a Document level allowance reason code (BT-98), or both.", ft.piv ?? (ft.piv = new XFunc( ft.nps.wgv)));
            // Per the message, 10.5 and 10.50 are within the limit, while 10.505 has three
            // decimals and fails.
            r.AddCheck(false, "BR-DEC-01", "fatal", "[BR-DEC-01]-The allowed maximum number of decimals for the Document level allowance amount (BT-92) is 2.", ft.pix ?? (ft.pix = new XFunc( ft.nps.wgw)));
            r.AddCheck(false, "BR-DEC-02", "fatal", "[BR-DEC-02]-The allowed maximum number of decimals for the Document level allowance base amount (BT-93) is 2.", ft.piy ?? (ft.piy = new XFunc( ft.nps.wgy)));
  }
        private void DefinePattern17() {
            P17 =  AddPattern("M21");
            Pattern17_Part1();
  }
        private void Pattern17_Part1() {
            CompiledPattern   p =  P17;
            // Mirror of P16 for indicator text 'true'. An allowance/charge whose indicator reads
            // 'true' gets these checks, and one reading 'false' gets P16's checks.
            CompiledRule      r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator='true']", ft.pja ?? (ft.pja = new XFunc( ft.nps.wgz)));
            r.AddCheck(false, "BR-36", "fatal", "[BR-36]-Each Document level charge (BG-21) shall have a Document level charge amount (BT-99).", ft.pjb ?? (ft.pjb = new XFunc( ft.nps.whb)));
            r.AddCheck(false, "BR-37", "fatal", "[BR-37]-Each Document level charge (BG-21) shall have a Document level charge VAT category code (BT-102).", ft.pjd ?? (ft.pjd = new XFunc( ft.nps.whc)));
            // Per its message, this check accepts any one of a reason, a reason code or a non-VAT
            // tax code. That is wider than the reason-or-code condition used for allowances in
            // P16.
            r.AddCheck(false, "BR-FXEXT-BR-38", "fatal", "[BR-FXEXT-BR-38]-Each Document level charge or tax (BG-21) shall contain a Document level charge or tax reason (BT-104) or a Document level charge reason code (BT-105) or Document level non-VAT tax code (BT-177), or both reason and code.", ft.pje ?? (ft.pje = new XFunc( ft.nps.whe)));
            r.AddCheck(false, "BR-DEC-05", "fatal", "[BR-DEC-05]-The allowed maximum number of decimals for the Document level charge amount (BT-99) is 2.", ft.pjg ?? (ft.pjg = new XFunc( ft.nps.whf)));
            r.AddCheck(false, "BR-DEC-06", "fatal", "[BR-DEC-06]-The allowed maximum number of decimals for the Document level charge base amount (BT-100) is 2.", ft.pjh ?? (ft.pjh = new XFunc( ft.nps.whh)));
  }
        private void DefinePattern18() {
            P18 =  AddPattern("M22");
            Pattern18_Part1();
  }
        private void Pattern18_Part1() {
            CompiledPattern   p =  P18;
            // The leading // lets the rule match every ApplicableProductCharacteristic anywhere in
            // the document, at whatever depth.
            CompiledRule      r = p.AddRule("//ram:ApplicableProductCharacteristic", ft.pji ?? (ft.pji = new XFunc( ft.nps.whi)));
            r.AddCheck(false, "BR-FXEXT-BR-54-1", "fatal", "[BR-FXEXT-BR-54-1]-Each Item attribute (BG-32) shall contain an Item attribute name (BT-160) or an Item attribute code (BT-X-11), or both.", ft.pjj ?? (ft.pjj = new XFunc( ft.nps.whj)));
            // Per the message, exactly one form of value is allowed. An attribute carrying both a
            // plain value and a value with unit fails, and so does one carrying neither.
            r.AddCheck(false, "BR-FXEXT-BR-54-2", "fatal", "[BR-FXEXT-BR-54-2]-Each Item attribute (BG-32) shall contain an Item attribute value (BT-161) or an Item attribute value with unit of measure (BT-X-12, with BT-X-12-0), but noth both.", ft.pjl ?? (ft.pjl = new XFunc( ft.nps.whk)));
  }
        private void DefinePattern19() {
            P19 =  AddPattern("M23");
            Pattern19_Part1();
  }
        private void Pattern19_Part1() {
            CompiledPattern   p =  P19;
            // Context is the TypeCode child rather than the characteristic, so the rule matches
            // once per TypeCode element. Characteristics without a TypeCode are not reached here.
            CompiledRule      r = p.AddRule("//ram:ApplicableProductCharacteristic/ram:TypeCode", ft.pjm ?? (ft.pjm = new XFunc( ft.nps.whm)));
            r.AddCheck(false, "BR-FXEXT-04", "fatal", "[BR-FXEXT-04]-To ensure automated processing of the article attributes without bilateral reconciliation, only values from the code list UNTDED 6313+Factur-X-Extension should be used.", ft.pjn ?? (ft.pjn = new XFunc( ft.nps.whn)));
  }
        private void DefinePattern20() {
            P20 =  AddPattern("M24");
            Pattern20_Part1();
  }
        private void Pattern20_Part1() {
            CompiledPattern   p =  P20;
            // Per the message, at most 10 digits of the account number may appear: the first 6 and
            // the last 4.
            CompiledRule      r = p.AddRule("//ram:ApplicableTradeSettlementFinancialCard", ft.pjo ?? (ft.pjo = new XFunc( ft.nps.who)));
            r.AddCheck(false, "BR-51", "fatal", "[BR-51]-In accordance with card payments security standards an invoice should never include a full card primary account number (BT-87). At the moment PCI Security Standards Council has defined that the first 6 digits and last 4 digits are the maximum number of digits to be shown.", ft.pjp ?? (ft.pjp = new XFunc( ft.nps.whp)));
  }
        private void DefinePattern21() {
            P21 =  AddPattern("M25");
            Pattern21_Part1();
  }
        private void Pattern21_Part1() {
            CompiledPattern   p =  P21;
            // The [ram:SubjectCode] predicate keeps only line notes that carry a SubjectCode
            // child. Notes without one receive no check from this pattern.
            CompiledRule      r = p.AddRule("//ram:AssociatedDocumentLineDocument/ram:IncludedNote[ram:SubjectCode]", ft.pjr ?? (ft.pjr = new XFunc( ft.nps.whq)));
            r.AddCheck(false, "BR-FXEXT-02", "fatal", "[BR-FXEXT-02]-If the invoice line item free text subject code (BT-X-10) is specified, either the coded invoice line item free text (BT-X-9) or the invoice line item free text (BT-127) must be specified, or both. If both BT-X-9 and BT-127 are specified, both must have the same meaning.", ft.pjs ?? (ft.pjs = new XFunc( ft.nps.whs)));
  }
        private void DefinePattern22() {
            P22 =  AddPattern("M26");
            Pattern22_Part1();
  }
        private void Pattern22_Part1() {
            CompiledPattern   p =  P22;
            // Context is every invoice line item regardless of its subtype. DETAIL-only
            // requirements sit in P24, and GROUP sums sit here and in P25.
            CompiledRule      r = p.AddRule("//ram:IncludedSupplyChainTradeLineItem", ft.pjt ?? (ft.pjt = new XFunc( ft.nps.wht)));
            r.AddCheck(false, "BR-FXEXT-06", "fatal", "[BR-FXEXT-06]- For each item (BG-25), if the \"ID of the parent line\" (BT-X-304) is used, the \"Subtype of the invoice item\" (BT-X-8) must be specified.", ft.pju ?? (ft.pju = new XFunc( ft.nps.whu)));
            // Per the message, a GROUP line with a net amount of 100.00 whose next-level DETAIL
            // children carry 60.00 and 40.00 passes. Children carrying 60.00 and 30.00 fail.
            r.AddCheck(false, "BR-FXEXT-08", "fatal", "[BR-FXEXT-08]-If the \"Subtype of invoice item\" (BT-X-8) has the value \"Subtotal\" (GROUP) and the \"Net amount of the invoice item\" (BT-131) is specified, it must correspond to the sum of the BT-131 of the next lower levels for which the \"Subtype of the invoice item\" (BT-X-8) has the value \"Regular item (standard case)\" (DETAIL) or \"Subtotal\" (GROUP). As a consequence, all lower levels shall contain a BT-131 value, when BT-X-8 has the value DETAIL or GROUP.", ft.pjz ?? (ft.pjz = new XFunc( ft.nps.whv)));
            r.AddCheck(false, "BR-21", "fatal", "[BR-21]-Each Invoice line (BG-25) shall have an Invoice line identifier (BT-126).", ft.pka ?? (ft.pka = new XFunc( ft.nps.wia)));
            r.AddCheck(false, "BR-25", "fatal", "[BR-25]-Each Invoice line (BG-25) shall contain the Item name (BT-153).", ft.pkb ?? (ft.pkb = new XFunc( ft.nps.wib)));
            r.AddCheck(false, "BR-64", "fatal", "[BR-64]-The Item standard identifier (BT-157) shall have a Scheme identifier.", ft.pkc ?? (ft.pkc = new XFunc( ft.nps.wic)));
            r.AddCheck(false, "BR-65", "fatal", "[BR-65]-The Item classification identifier (BT-158) shall have a Scheme identifier.", ft.pkd ?? (ft.pkd = new XFunc( ft.nps.wid)));
            r.AddCheck(false, "BR-DEC-23", "fatal", "[BR-DEC-23]-The allowed maximum number of decimals for the Invoice line net amount (BT-131) is 2.", ft.pke ?? (ft.pke = new XFunc( ft.nps.wie)));
  }
        private void DefinePattern23() {
            P23 =  AddPattern("M27");
            Pattern23_Part1();
  }
        private void Pattern23_Part1() {
            CompiledPattern   p =  P23;
            // XPath allows whitespace between a step and its predicate, so the spaces in this
            // string do not change what is selected. normalize-space turns both a missing
            // ParentLineID and one holding only spaces into '', so neither case is selected.
            CompiledRule      r = p.AddRule("//ram:IncludedSupplyChainTradeLineItem                [normalize-space(ram:AssociatedDocumentLineDocument/ram:ParentLineID) != '']", ft.pkg ?? (ft.pkg = new XFunc( ft.nps.wif)));
            r.AddCheck(false, "BR-FXEXT-11", "fatal", "[BR-FXEXT-11]-Each \"ID of parent line\" (BT-X-304) must refer to an existing \"ID of invoice item\" (BT-126).", ft.pki ?? (ft.pki = new XFunc( ft.nps.wih)));
  }
        private void DefinePattern24() {
            P24 =  AddPattern("M28");
            Pattern24_Part1();
  }
        private void Pattern24_Part1() {
            CompiledPattern   p =  P24;
            // Context is AssociatedDocumentLineDocument, not the line item. It is selected when
            // LineStatusReasonCode is absent or equals 'DETAIL' exactly, so 'GROUP' or a lowercase
            // 'detail' leaves the line without these checks.
            CompiledRule      r = p.AddRule("//ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument[not(ram:LineStatusReasonCode) or ram:LineStatusReasonCode = 'DETAIL']", ft.pkk ?? (ft.pkk = new XFunc( ft.nps.wij)));
            r.AddCheck(false, "BR-FXEXT-BR-22", "fatal", "[BR-FXEXT-BR-22]-Each invoice line item \"INVOICE LINE\" (BG-25) must contain the quantity of goods or services invoiced in the relevant line item as a line item \"Invoiced quantity\" (BT-129) if the \"Subtype of invoice line item\" (BT-X-8) has the value \"Normal line item (standard case)\" (DETAIL) or is not specified.", ft.pkl ?? (ft.pkl = new XFunc( ft.nps.wil)));
            r.AddCheck(false, "BR-FXEXT-BR-23", "fatal", "[BR-FXEXT-BR-23]-An Invoice line (BG-25) shall have an Invoiced quantity unit of measure code (BT-130) if the \"Subtype of invoice line item\" (BT-X-8) has the value \"Normal line item (standard case)\" (DETAIL) or is not specified.", ft.pkm ?? (ft.pkm = new XFunc( ft.nps.wim)));
            r.AddCheck(false, "BR-FXEXT-BR-24", "fatal", "[BR-FXEXT-BR-24]-Each Invoice line (BG-25) shall have an Invoice line net amount (BT-131), if the \"Subtype of invoice line item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.pkn ?? (ft.pkn = new XFunc( ft.nps.win)));
            r.AddCheck(false, "BR-FXEXT-BR-26", "fatal", "[BR-FXEXT-BR-26]-Each Invoice line (BG-25) shall contain the Item net price (BT-146) if the \"Subtype of invoice line item\" (BT-X-8) has the value \"Normal line item (standard case)\" (DETAIL) or is not specified.", ft.pko ?? (ft.pko = new XFunc( ft.nps.wio)));
            r.AddCheck(false, "BR-FXEXT-CO-04", "fatal", "[BR-FXEXT-CO-04]-Each Invoice line (BG-25) shall be categorized with an Invoiced item VAT category code (BT-151) if the \"Subtype of invoice line item\" (BT-X-8) has the value \"Normal line item (standard case)\" (DETAIL) or is not specified.", ft.pkq ?? (ft.pkq = new XFunc( ft.nps.wip)));
  }
        private void DefinePattern25() {
            P25 =  AddPattern("M29");
            Pattern25_Part1();
  }
        private void Pattern25_Part1() {
            CompiledPattern   p =  P25;
            // Both conditions must hold. A GROUP line that has no LineTotalAmount is not selected,
            // and so it is not held to the lower-level requirement in BR-FXEXT-12.
            CompiledRule      r = p.AddRule("//ram:IncludedSupplyChainTradeLineItem[ram:AssociatedDocumentLineDocument/ram:LineStatusReasonCode = 'GROUP' and exists(ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount)]", ft.pks ?? (ft.pks = new XFunc( ft.nps.wir)));
            r.AddCheck(false, "BR-FXEXT-12", "fatal", "[BR-FXEXT-12]-If the \"Subtype of invoice line item\" (EXT-FR-FE-163 / BT-X-8) has the value \"GROUP\" and if the \"Invoice line net amount\" (BT-131) is specified, all lower levels which has \"Subtype of invoice line item\" (EXT-FR-FE-163) equal to \"GROUP\" MUST contain a \"Invoice line net amount\" (BT-131) value.", ft.pky ?? (ft.pky = new XFunc( ft.nps.wit)));
  }
        /// <summary>
        /// Same order as the other definitions: P26 must be assigned before Pattern26_Part1 reads
        /// it.
        /// </summary>
        private void DefinePattern26() {
            P26 =  AddPattern("M30");
            Pattern26_Part1();
  }
  }
}
