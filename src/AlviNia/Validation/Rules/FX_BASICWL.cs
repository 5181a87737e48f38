/*
 * Builds a validation rule set for Factur-X BASIC WL invoices written in the UN/CEFACT Cross
 * Industry Invoice XML vocabulary, entirely at construction time. The constructor first fills the
 * prefix map, then registers a code database file, and then calls each DefinePatternN in ascending
 * order. Each DefinePatternN creates a named pattern, stores it in its matching field, and hands
 * off to a PatternN_Part1 method. That method reads the field back, adds one rule with an XPath
 * context, and attaches fatal checks, each with a rule identifier and a message. Nothing here
 * evaluates an invoice; the code only assembles rules and checks.
 */
namespace AlviNia.Validation.Rules {
    internal partial class FX_BASICWL : CompiledRuleSet {
        /// <summary>
        /// One field per pattern, P1 through P47, each assigned by its DefinePatternN while the
        /// constructor runs. The matching PatternN_Part1 reads it straight back, so a field is null
        /// until its DefinePattern call has run.
        /// </summary>
        private CompiledPattern P1;
        private CompiledPattern P2;
        private CompiledPattern P3;
        private CompiledPattern P4;
        private CompiledPattern P5;
        private CompiledPattern P6;
        private CompiledPattern P7;
        private CompiledPattern P8;
        private CompiledPattern P9;
        private CompiledPattern P10;
        private CompiledPattern P11;
        private CompiledPattern P12;
        private CompiledPattern P13;
        private CompiledPattern P14;
        private CompiledPattern P15;
        private CompiledPattern P16;
        private CompiledPattern P17;
        private CompiledPattern P18;
        private CompiledPattern P19;
        private CompiledPattern P20;
        private CompiledPattern P21;
        private CompiledPattern P22;
        private CompiledPattern P23;
        private CompiledPattern P24;
        private CompiledPattern P25;
        private CompiledPattern P26;
        private CompiledPattern P27;
        private CompiledPattern P28;
        private CompiledPattern P29;
        private CompiledPattern P30;
        private CompiledPattern P31;
        private CompiledPattern P32;
        private CompiledPattern P33;
        private CompiledPattern P34;
        private CompiledPattern P35;
        private CompiledPattern P36;
        private CompiledPattern P37;
        private CompiledPattern P38;
        private CompiledPattern P39;
        private CompiledPattern P40;
        private CompiledPattern P41;
        private CompiledPattern P42;
        private CompiledPattern P43;
        private CompiledPattern P44;
        private CompiledPattern P45;
        private CompiledPattern P46;
        private CompiledPattern P47;

        /// <summary>
        /// Order matters here: prefixes and the code document are registered before any pattern
        /// exists, and patterns are added in numeric order, which is the order AddPattern receives
        /// them.
        /// </summary>
        public FX_BASICWL() {
            Title = "FX_BASICWL";
            // Prefix map for the XPath contexts below: the rules use ram throughout (for example
            // //ram:PayeeTradeParty) and udt in the allowance and charge indicator filters, while
            // qdt and rsm are registered for the other Cross Industry Invoice vocabularies.
            Namespaces["qdt"] = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
            Namespaces["ram"] = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
            Namespaces["rsm"] = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
            Namespaces["udt"] = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
            // xs and xsd are two prefixes for the same XML Schema namespace URI, so either
            // spelling resolves to the same namespace.
            Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";
            Namespaces["xsd"] = "http://www.w3.org/2001/XMLSchema";
            // Registers the code database file by name, before any pattern is defined.
            AddDocument("FACTUR-X_BASIC-WL_codedb.xml");
            DefineGlobals();
            // In the methods below, pattern N is named "M" followed by N + 4, so DefinePattern1
            // yields "M5", DefinePattern10 yields "M14" and DefinePattern11 yields "M15".
            DefinePattern1();
            DefinePattern2();
            DefinePattern3();
            DefinePattern4();
            DefinePattern5();
            DefinePattern6();
            DefinePattern7();
            DefinePattern8();
            DefinePattern9();
            DefinePattern10();
            DefinePattern11();
            DefinePattern12();
            DefinePattern13();
            DefinePattern14();
            DefinePattern15();
            DefinePattern16();
            DefinePattern17();
            DefinePattern18();
            DefinePattern19();
            DefinePattern20();
            DefinePattern21();
            DefinePattern22();
            DefinePattern23();
            DefinePattern24();
            DefinePattern25();
            DefinePattern26();
            DefinePattern27();
            DefinePattern28();
            DefinePattern29();
            DefinePattern30();
            DefinePattern31();
            DefinePattern32();
            DefinePattern33();
            DefinePattern34();
            DefinePattern35();
            DefinePattern36();
            DefinePattern37();
            DefinePattern38();
            DefinePattern39();
            DefinePattern40();
            DefinePattern41();
            DefinePattern42();
            DefinePattern43();
            DefinePattern44();
            DefinePattern45();
            DefinePattern46();
            DefinePattern47();
        }

        private void DefineGlobals() {
        }

        private void DefinePattern1() {
            P1 = AddPattern("M5");
            Pattern1_Part1();
        }

        /// <summary>
        /// Takes the pattern from the P1 field rather than from a parameter, so it must run after
        /// DefinePattern1 has assigned that field; called any earlier, pattern would be null.
        /// </summary>
        private void Pattern1_Part1() {
            CompiledPattern pattern = P1;
            // The context is every ApplicableTradeTax directly under an
            // ApplicableHeaderTradeSettlement, that is, each VAT breakdown, and all eight checks
            // below hang off this one rule. Every check in these methods passes false first and
            // "fatal" as its severity.
            CompiledRule rule = pattern.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax", fp.hcn.iit);
            // Each message starts with its rule identifier in square brackets, repeating the
            // second argument, followed by the rule text.
            rule.AddCheck(false, "BR-45", "fatal", "[BR-45]-Each VAT breakdown (BG-23) shall have a VAT category taxable amount (BT-116).", fp.hcn.iiu);
            rule.AddCheck(false, "BR-46", "fatal", "[BR-46]-Each VAT breakdown (BG-23) shall have a VAT category tax amount (BT-117).", fp.hcn.iiv);
            rule.AddCheck(false, "BR-47", "fatal", "[BR-47]-Each VAT breakdown (BG-23) shall be defined through a VAT category code (BT-118).", fp.hcn.iiw);
            rule.AddCheck(false, "BR-48", "fatal", "[BR-48]-Each VAT breakdown (BG-23) shall have a VAT category rate (BT-119), except if the Invoice is not subject to VAT.", fp.hcn.iix);
            rule.AddCheck(false, "BR-CO-03", "fatal", "[BR-CO-03]-Value added tax point date (BT-7) and Value added tax point date code (BT-8) are mutually exclusive.", fp.hcn.iiy);
            // Worked example of the rule text: a taxable amount of 123.45 at rate 19 gives 123.45
            // × 19 / 100 = 23.4555, which rounds to 23.46 as the expected tax amount.
            rule.AddCheck(false, "BR-CO-17", "fatal", "[BR-CO-17]-VAT category tax amount (BT-117) = VAT category taxable amount (BT-116) x (VAT category rate (BT-119) / 100), rounded to two decimals.", fp.hcn.iiz);
            rule.AddCheck(false, "BR-DEC-19", "fatal", "[BR-DEC-19]-The allowed maximum number of decimals for the VAT category taxable amount (BT-116) is 2.", fp.hcn.ijk);
            rule.AddCheck(false, "BR-DEC-20", "fatal", "[BR-DEC-20]-The allowed maximum number of decimals for the VAT category tax amount (BT-117) is 2.", fp.hcn.ijl);
        }

        private void DefinePattern2() {
            P2 = AddPattern("M6");
            Pattern2_Part1();
        }

        private void Pattern2_Part1() {
            CompiledPattern pattern = P2;
            // The context node is the CategoryCode element itself, not the enclosing breakdown,
            // and only codes whose text is exactly Z are matched. Breakdowns with any other code
            // get neither of these two checks.
            CompiledRule rule = pattern.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'Z']", fp.hcn.ijm);
            rule.AddCheck(false, "BR-Z-09", "fatal", "[BR-Z-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"Zero rated\" shall equal 0 (zero).", fp.hcn.ijo);
            rule.AddCheck(false, "BR-Z-10", "fatal", "[BR-Z-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Zero rated\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).", fp.hcn.ijp);
        }

        private void DefinePattern3() {
            P3 = AddPattern("M7");
            Pattern3_Part1();
        }

        private void Pattern3_Part1() {
            CompiledPattern pattern = P3;
            // This is the same shape as pattern 2 but for code S. The predicate is written without
            // spaces around =, which XPath treats exactly like the spaced form.
            CompiledRule rule = pattern.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[.='S']", fp.hcn.ijq);
            rule.AddCheck(false, "BR-S-09", "fatal", "[BR-S-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"Standard rated\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", fp.hcn.ijs);
            rule.AddCheck(false, "BR-S-10", "fatal", "[BR-S-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Standard rate\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).", fp.hcn.ijt);
        }

        private void DefinePattern4() {
            P4 = AddPattern("M8");
            Pattern4_Part1();
        }

        private void Pattern4_Part1() {
            CompiledPattern pattern = P4;
            // Matches each BillingSpecifiedPeriod under header settlement. An invoice with no
            // invoicing period selects nothing here, so neither BR-29 nor BR-CO-19 has a node to
            // apply to.
            CompiledRule rule = pattern.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod", fp.hcn.iju);
            rule.AddCheck(false, "BR-29", "fatal", "[BR-29]-If both Invoicing period start date (BT-73) and Invoicing period end date (BT-74) are given then the Invoicing period end date (BT-74) shall be later or equal to the Invoicing period start date (BT-73).", fp.hcn.ijv);
            rule.AddCheck(false, "BR-CO-19", "fatal", "[BR-CO-19]-If Invoicing period (BG-14) is used, the Invoicing period start date (BT-73) or the Invoicing period end date (BT-74) shall be filled, or both.", fp.hcn.ijy);
        }

        private void DefinePattern5() {
            P5 = AddPattern("M9");
            Pattern5_Part1();
        }

        private void Pattern5_Part1() {
            CompiledPattern pattern = P5;
            // Allowances and charges share the SpecifiedTradeAllowanceCharge element and are told
            // apart only by ChargeIndicator/udt:Indicator; this rule takes the text 'false' and
            // pattern 6 takes 'true'. The comparison is on the string, so an indicator whose text
            // is neither value matches neither rule. The context is the ChargeIndicator element,
            // not the allowance itself.
            CompiledRule rule = pattern.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator='false']", fp.hcn.ijz);
            rule.AddCheck(false, "BR-31", "fatal", "[BR-31]-Each Document level allowance (BG-20) shall have a Document level allowance amount (BT-92).", fp.hcn.ikb);
            rule.AddCheck(false, "BR-32", "fatal", "[BR-32]-Each Document level allowance (BG-20) shall have a Document level allowance VAT category code (BT-95).", fp.hcn.ikc);
            rule.AddCheck(false, "BR-33", "fatal", "[BR-33]-Each Document level allowance (BG-20) shall have a Document level allowance reason (BT-97) or a Document level allowance reason code (BT-98).", fp.hcn.ike);
            rule.AddCheck(false, "BR-CO-05", "fatal", "[BR-CO-05]-Document level allowance reason code (BT-98) and Document level allowance reason (BT-97) shall indicate the same type of allowance.", fp.hcn.ikf);
            rule.AddCheck(false, "BR-CO-21", "fatal", "[BR-CO-21]-Each Document level allowance (BG-20) shall contain a Document level allowance reason (BT-97) or a Document level allowance reason code (BT-98), or both.", fp.hcn.ikg);
            rule.AddCheck(false, "BR-DEC-01", "fatal", "[BR-DEC-01]-The allowed maximum number of decimals for the Document level allowance amount (BT-92) is 2.", fp.hcn.ikh);
            rule.AddCheck(false, "BR-DEC-02", "fatal", "[BR-DEC-02]-The allowed maximum number of decimals for the Document level allowance base amount (BT-93) is 2.", fp.hcn.ikj);
        }

        private void DefinePattern6() {
            P6 = AddPattern("M10");
            Pattern6_Part1();
        }

        private void Pattern6_Part1() {
            CompiledPattern pattern = P6;
            // Mirror of pattern 5 for charges, using the same path with Indicator 'true'. BR-36 to
            // BR-38, BR-CO-06, BR-CO-22 and BR-DEC-05/06 line up with BR-31 to BR-33, BR-CO-05,
            // BR-CO-21 and BR-DEC-01/02 for allowances.
            CompiledRule rule = pattern.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator='true']", fp.hcn.ikk);
            rule.AddCheck(false, "BR-36", "fatal", "[BR-36]-Each Document level charge (BG-21) shall have a Document level charge amount (BT-99).", fp.hcn.ikm);
            rule.AddCheck(false, "BR-37", "fatal", "[BR-37]-Each Document level charge (BG-21) shall have a Document level charge VAT category code (BT-102).", fp.hcn.ikn);
            rule.AddCheck(false, "BR-38", "fatal", "[BR-38]-Each Document level charge (BG-21) shall have a Document level charge reason (BT-104) or a Document level charge reason code (BT-105).", fp.hcn.ikp);
            rule.AddCheck(false, "BR-CO-06", "fatal", "[BR-CO-06]-Document level charge reason code (BT-105) and Document level charge reason (BT-104) shall indicate the same type of charge.", fp.hcn.ikq);
            rule.AddCheck(false, "BR-CO-22", "fatal", "[BR-CO-22]-Each Document level charge (BG-21) shall contain a Document level charge reason (BT-104) or a Document level charge reason code (BT-105), or both.", fp.hcn.ikr);
            rule.AddCheck(false, "BR-DEC-05", "fatal", "[BR-DEC-05]-The allowed maximum number of decimals for the Document level charge amount (BT-99) is 2.", fp.hcn.iks);
            rule.AddCheck(false, "BR-DEC-06", "fatal", "[BR-DEC-06]-The allowed maximum number of decimals for the Document level charge base amount (BT-100) is 2.", fp.hcn.iku);
        }

        private void DefinePattern7() {
            P7 = AddPattern("M11");
            Pattern7_Part1();
        }

        private void Pattern7_Part1() {
            CompiledPattern pattern = P7;
            // The leading // matches a PayeeTradeParty at any depth, so every payee element in the
            // document receives the BR-17 check.
            CompiledRule rule = pattern.AddRule("//ram:PayeeTradeParty", fp.hcn.ikv);
            rule.AddCheck(false, "BR-17", "fatal", "[BR-17]-The Payee name (BT-59) shall be provided in the Invoice, if the Payee (BG-10) is different from the Seller (BG-4).", fp.hcn.ikw);
        }

        private void DefinePattern8() {
            P8 = AddPattern("M12");
            Pattern8_Part1();
        }

        private void Pattern8_Part1() {
            CompiledPattern pattern = P8;
            // Four checks share one context, each SellerTaxRepresentativeTradeParty. An invoice
            // without a tax representative selects nothing here, so none of BR-18, BR-19, BR-20 or
            // BR-56 applies to it.
            CompiledRule rule = pattern.AddRule("//ram:SellerTaxRepresentativeTradeParty", fp.hcn.ikx);
            rule.AddCheck(false, "BR-18", "fatal", "[BR-18]-The Seller tax representative name (BT-62) shall be provided in the Invoice, if the Seller (BG-4) has a Seller tax representative party (BG-11).", fp.hcn.iky);
            rule.AddCheck(false, "BR-19", "fatal", "[BR-19]-The Seller tax representative postal address (BG-12) shall be provided in the Invoice, if the Seller (BG-4) has a Seller tax representative party (BG-11).", fp.hcn.ikz);
            rule.AddCheck(false, "BR-20", "fatal", "[BR-20]-The Seller tax representative postal address (BG-12) shall contain a Tax representative country code (BT-69), if the Seller (BG-4) has a Seller tax representative party (BG-11).", fp.hcn.ila);
            rule.AddCheck(false, "BR-56", "fatal", "[BR-56]-Each Seller tax representative party (BG-11) shall have a Seller tax representative VAT identifier (BT-63).", fp.hcn.ilb);
        }

        private void DefinePattern9() {
            P9 = AddPattern("M13");
            Pattern9_Part1();
        }

        private void Pattern9_Part1() {
            CompiledPattern pattern = P9;
            // BR-CO-26 is the only check on the seller, and its message accepts any one of three
            // identifiers, BT-29, BT-30 or BT-31, as enough.
            CompiledRule rule = pattern.AddRule("//ram:SellerTradeParty", fp.hcn.ild);
            rule.AddCheck(false, "BR-CO-26", "fatal", "[BR-CO-26]-In order for the buyer to automatically identify a supplier, the Seller identifier (BT-29), the Seller legal registration identifier (BT-30) and/or the Seller VAT identifier (BT-31) shall be present.", fp.hcn.ile);
        }

        private void DefinePattern10() {
            P10 = AddPattern("M14");
            Pattern10_Part1();
        }

        private void Pattern10_Part1() {
            CompiledPattern pattern = P10;
            // The context is any tax registration ID whose schemeID attribute is VA, wherever it
            // sits. This is how one rule covers the seller, tax representative and buyer VAT
            // identifiers that BR-CO-09 names. IDs with another schemeID, or none, are not
            // matched.
            CompiledRule rule = pattern.AddRule("//ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']", fp.hcn.ilg);
            rule.AddCheck(false, "BR-CO-09", "fatal", "[BR-CO-09]-The Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) shall have a prefix in accordance with ISO code ISO 3166-1 alpha-2 by which the country of issue may be identified. Nevertheless, Greece may use the prefix ‘EL’.", fp.hcn.ili);
        }

        /// <summary>
        /// Names the pattern M15, continuing the N + 4 sequence, and defers its rule and checks to
        /// Pattern11_Part1.
        /// </summary>
        private void DefinePattern11() {
            P11 = AddPattern("M15");
            Pattern11_Part1();
        }
    }
}
