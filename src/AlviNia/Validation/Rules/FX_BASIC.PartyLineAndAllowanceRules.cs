/*
 * Registers a batch of invoice validation patterns, each holding one XPath context rule and a list
 * of checks keyed by business-rule codes such as BR-21 or BR-CO-09. Each DefinePatternN creates a
 * pattern through AddPattern, stores it in the field PN, and then calls PatternN_Part1. That
 * method reads the same field back and attaches the rule and its checks to it. The PN fields are
 * the only state the two halves share, so a Part1 method must run after its field is assigned.
 * Every check registered here has the severity fatal and a message that starts with its own code
 * in brackets.
 */
namespace AlviNia.Validation.Rules
{
    #pragma warning disable 219, 162
    
    internal partial class FX_BASIC : CompiledRuleSet
    {
        /// <summary>
        /// Adds the rule to whatever P10 refers to when this runs, so that field must already hold
        /// a pattern; unlike the methods below, the assignment is not made here.
        /// </summary>
        private void Pattern10_Part1()
        {
            CompiledPattern pattern = P10;
            // The leading '//' selects line items at any depth, so nested sub-lines are matched as
            // well as top-level ones; all twelve checks below share this one context.
            CompiledRule rule = pattern.AddRule(@"//ram:IncludedSupplyChainTradeLineItem", fq.jpd.lua);
            // Checks keep the order of their codes, and each passes the same false flag, the code,
            // the severity, the message and its own fq.jpd member, in that argument order.
            rule.AddCheck(false, @"BR-21", @"fatal", @"[BR-21]-Each Invoice line (BG-25) shall have an Invoice line identifier (BT-126).", fq.jpd.lub);
            rule.AddCheck(false, @"BR-22", @"fatal", @"[BR-22]-Each Invoice line (BG-25) shall have an Invoiced quantity (BT-129).", fq.jpd.luc);
            rule.AddCheck(false, @"BR-23", @"fatal", @"[BR-23]-An Invoice line (BG-25) shall have an Invoiced quantity unit of measure code (BT-130).", fq.jpd.lud);
            rule.AddCheck(false, @"BR-24", @"fatal", @"[BR-24]-Each Invoice line (BG-25) shall have an Invoice line net amount (BT-131).", fq.jpd.lue);
            rule.AddCheck(false, @"BR-25", @"fatal", @"[BR-25]-Each Invoice line (BG-25) shall contain the Item name (BT-153).", fq.jpd.luf);
            rule.AddCheck(false, @"BR-26", @"fatal", @"[BR-26]-Each Invoice line (BG-25) shall contain the Item net price (BT-146).", fq.jpd.lug);
            rule.AddCheck(false, @"BR-27", @"fatal", @"[BR-27]-The Item net price (BT-146) shall NOT be negative.", fq.jpd.luh);
            rule.AddCheck(false, @"BR-28", @"fatal", @"[BR-28]-The Item gross price (BT-148) shall NOT be negative.", fq.jpd.lui);
            rule.AddCheck(false, @"BR-64", @"fatal", @"[BR-64]-The Item standard identifier (BT-157) shall have a Scheme identifier.", fq.jpd.luj);
            rule.AddCheck(false, @"BR-65", @"fatal", @"[BR-65]-The Item classification identifier (BT-158) shall have a Scheme identifier.", fq.jpd.luk);
            rule.AddCheck(false, @"BR-CO-04", @"fatal", @"[BR-CO-04]-Each Invoice line (BG-25) shall be categorized with an Invoiced item VAT category code (BT-151).", fq.jpd.lul);
            // Worked number for the stated limit: a net amount of 10.25 has two decimals and fits,
            // while 10.255 has three and does not.
            rule.AddCheck(false, @"BR-DEC-23", @"fatal", @"[BR-DEC-23]-The allowed maximum number of decimals for the Invoice line net amount (BT-131) is 2.", fq.jpd.lun);
        }
    
        private void DefinePattern11()
        {
            // The pattern id is four above the pattern index; the same offset holds for every
            // Define method in this file, from M15 for P11 up to M27 for P23.
            P11 = AddPattern(@"M15");
            // Part1 reads P11, so the assignment above must come first, otherwise the rule would
            // be added to the field's earlier value.
            Pattern11_Part1();
        }
    
        private void Pattern11_Part1()
        {
            CompiledPattern pattern = P11;
            // Both conditions must hold for a line to be matched: a GROUP line with a
            // LineTotalAmount is checked, but a GROUP line without one, or a line with a different
            // status code, is not selected and BR-FXEXT-12 never runs for it.
            CompiledRule rule = pattern.AddRule(@"//ram:IncludedSupplyChainTradeLineItem[ram:AssociatedDocumentLineDocument/ram:LineStatusReasonCode = 'GROUP' and exists(ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount)]", fq.jpd.luo);
            rule.AddCheck(false, @"BR-FXEXT-12", @"fatal", @"[BR-FXEXT-12]-If the ""Subtype of invoice line item"" (EXT-FR-FE-163 / BT-X-8) has the value ""GROUP"" and if the ""Invoice line net amount"" (BT-131) is specified, all lower levels which has ""Subtype of invoice line item"" (EXT-FR-FE-163) equal to ""GROUP"" MUST contain a ""Invoice line net amount"" (BT-131) value.", fq.jpd.luq);
        }
    
        private void DefinePattern12()
        {
            P12 = AddPattern(@"M16");
            Pattern12_Part1();
        }
    
        private void Pattern12_Part1()
        {
            CompiledPattern pattern = P12;
            // The context is the payee party element, so invoices without one skip BR-17 entirely;
            // the comparison with the seller lies inside the check, not in this selector.
            CompiledRule rule = pattern.AddRule(@"//ram:PayeeTradeParty", fq.jpd.luw);
            rule.AddCheck(false, @"BR-17", @"fatal", @"[BR-17]-The Payee name (BT-59) shall be provided in the Invoice, if the Payee (BG-10) is different from the Seller (BG-4).", fq.jpd.lux);
        }
    
        private void DefinePattern13()
        {
            P13 = AddPattern(@"M17");
            Pattern13_Part1();
        }
    
        private void Pattern13_Part1()
        {
            CompiledPattern pattern = P13;
            // The four checks share this context and only run when a tax representative party
            // element exists; with none present, BR-18, BR-19, BR-20 and BR-56 are all skipped.
            CompiledRule rule = pattern.AddRule(@"//ram:SellerTaxRepresentativeTradeParty", fq.jpd.luy);
            rule.AddCheck(false, @"BR-18", @"fatal", @"[BR-18]-The Seller tax representative name (BT-62) shall be provided in the Invoice, if the Seller (BG-4) has a Seller tax representative party (BG-11).", fq.jpd.luz);
            rule.AddCheck(false, @"BR-19", @"fatal", @"[BR-19]-The Seller tax representative postal address (BG-12) shall be provided in the Invoice, if the Seller (BG-4) has a Seller tax representative party (BG-11).", fq.jpd.lva);
            rule.AddCheck(false, @"BR-20", @"fatal", @"[BR-20]-The Seller tax representative postal address (BG-12) shall contain a Tax representative country code (BT-69), if the Seller (BG-4) has a Seller tax representative party (BG-11).", fq.jpd.lvb);
            rule.AddCheck(false, @"BR-56", @"fatal", @"[BR-56]-Each Seller tax representative party (BG-11) shall have a Seller tax representative VAT identifier (BT-63).", fq.jpd.lvc);
        }
    
        private void DefinePattern14()
        {
            P14 = AddPattern(@"M18");
            Pattern14_Part1();
        }
    
        private void Pattern14_Part1()
        {
            CompiledPattern pattern = P14;
            // Any one of the three identifiers named in the message is enough for BR-CO-26; the
            // rule requires at least one, not all of them.
            CompiledRule rule = pattern.AddRule(@"//ram:SellerTradeParty", fq.jpd.lve);
            rule.AddCheck(false, @"BR-CO-26", @"fatal", @"[BR-CO-26]-In order for the buyer to automatically identify a supplier, the Seller identifier (BT-29), the Seller legal registration identifier (BT-30) and/or the Seller VAT identifier (BT-31) shall be present.", fq.jpd.lvf);
        }
    
        private void DefinePattern15()
        {
            P15 = AddPattern(@"M19");
            Pattern15_Part1();
        }
    
        private void Pattern15_Part1()
        {
            CompiledPattern pattern = P15;
            // The path demands a BillingSpecifiedPeriod directly under a line settlement, so a
            // period placed under any other parent is not selected here.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod", fq.jpd.lvh);
            // Worked case: a line period starting on day 10 and ending on day 5 of the same month
            // fails BR-30, while equal start and end days pass.
            rule.AddCheck(false, @"BR-30", @"fatal", @"[BR-30]-If both Invoice line period start date (BT-134) and Invoice line period end date (BT-135) are given then the Invoice line period end date (BT-135) shall be later or equal to the Invoice line period start date (BT-134).", fq.jpd.lvi);
            rule.AddCheck(false, @"BR-CO-20", @"fatal", @"[BR-CO-20]-If Invoice line period (BG-26) is used, the Invoice line period start date (BT-134) or the Invoice line period end date (BT-135) shall be filled, or both.", fq.jpd.lvl);
        }
    
        private void DefinePattern16()
        {
            P16 = AddPattern(@"M20");
            Pattern16_Part1();
        }
    
        private void Pattern16_Part1()
        {
            CompiledPattern pattern = P16;
            // The context is the ChargeIndicator element itself, not the allowance charge, and
            // XPath string equality is exact, so only an indicator text of exactly 'false' makes
            // the node count as an allowance.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator = 'false']", fq.jpd.lvm);
            rule.AddCheck(false, @"BR-42", @"fatal", @"[BR-42]-Each Invoice line allowance (BG-27) shall have an Invoice line allowance reason (BT-139) or an Invoice line allowance reason code (BT-140).", fq.jpd.lvo);
        }
    
        private void DefinePattern17()
        {
            P17 = AddPattern(@"M21");
            Pattern17_Part1();
        }
    
        private void Pattern17_Part1()
        {
            CompiledPattern pattern = P17;
            // Selects the same allowance indicators as the P16 rule, so every line allowance is
            // checked by both patterns, with reason rules in each and the amount and decimal rules
            // only here.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator = 'false']" + "\r\n", fq.jpd.lvp);
            rule.AddCheck(false, @"BR-41", @"fatal", @"[BR-41]-Each Invoice line allowance (BG-27) shall have an Invoice line allowance amount (BT-136).", fq.jpd.lvr);
            rule.AddCheck(false, @"BR-CO-07", @"fatal", @"[BR-CO-07]-Invoice line allowance reason code (BT-140) and Invoice line allowance reason (BT-139) shall indicate the same type of allowance reason.", fq.jpd.lvs);
            rule.AddCheck(false, @"BR-CO-23", @"fatal", @"[BR-CO-23]-Each Invoice line allowance (BG-27) shall contain an Invoice line allowance reason (BT-139) or an Invoice line allowance reason code (BT-140), or both.", fq.jpd.lvt);
            rule.AddCheck(false, @"BR-DEC-24", @"fatal", @"[BR-DEC-24]-The allowed maximum number of decimals for the Invoice line allowance amount (BT-136) is 2.", fq.jpd.lvu);
            rule.AddCheck(false, @"BR-DEC-25", @"fatal", @"[BR-DEC-25]-The allowed maximum number of decimals for the Invoice line allowance base amount (BT-137) is 2.", fq.jpd.lvw);
        }
    
        private void DefinePattern18()
        {
            P18 = AddPattern(@"M22");
            Pattern18_Part1();
        }
    
        private void Pattern18_Part1()
        {
            CompiledPattern pattern = P18;
            // The mirror of the P17 rule for charges: an indicator text of exactly 'true' selects
            // the node, and the codes move to the charge elements BT-141 to BT-145.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator = 'true']", fq.jpd.lvx);
            rule.AddCheck(false, @"BR-43", @"fatal", @"[BR-43]-Each Invoice line charge (BG-28) shall have an Invoice line charge amount (BT-141).", fq.jpd.lvz);
            rule.AddCheck(false, @"BR-44", @"fatal", @"[BR-44]-Each Invoice line charge (BG-28) shall have an Invoice line charge reason (BT-144) or an Invoice line charge reason code (BT-145).", fq.jpd.lwa);
            rule.AddCheck(false, @"BR-CO-08", @"fatal", @"[BR-CO-08]-Invoice line charge reason code (BT-145) and Invoice line charge reason (BT-144) shall indicate the same type of charge reason.", fq.jpd.lwb);
            rule.AddCheck(false, @"BR-CO-24", @"fatal", @"[BR-CO-24]-Each Invoice line charge (BG-28) shall contain an Invoice line charge reason (BT-144) or an Invoice line charge reason code (BT-145), or both.", fq.jpd.lwc);
            // Worked number: a charge amount of 5.5 or 5.50 fits the stated limit, while 5.505
            // exceeds it.
            rule.AddCheck(false, @"BR-DEC-27", @"fatal", @"[BR-DEC-27]-The allowed maximum number of decimals for the Invoice line charge amount (BT-141) is 2.", fq.jpd.lwd);
            rule.AddCheck(false, @"BR-DEC-28", @"fatal", @"[BR-DEC-28]-The allowed maximum number of decimals for the Invoice line charge base amount (BT-142) is 2.", fq.jpd.lwf);
        }
    
        private void DefinePattern19()
        {
            P19 = AddPattern(@"M23");
            Pattern19_Part1();
        }
    
        private void Pattern19_Part1()
        {
            CompiledPattern pattern = P19;
            // The filter matches tax registration IDs with schemeID 'VA' under any party, so
            // seller, buyer and tax representative identifiers are all checked; an ID with another
            // schemeID is not selected.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']", fq.jpd.lwg);
            rule.AddCheck(false, @"BR-CO-09", @"fatal", @"[BR-CO-09]-The Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) shall have a prefix in accordance with ISO code ISO 3166-1 alpha-2 by which the country of issue may be identified. Nevertheless, Greece may use the prefix ‘EL’.", fq.jpd.lwi);
        }
    
        private void DefinePattern20()
        {
            P20 = AddPattern(@"M24");
            Pattern20_Part1();
        }
    
        private void Pattern20_Part1()
        {
            CompiledPattern pattern = P20;
            // With '//' every SpecifiedTradeAllowanceCharge is matched at any depth, including
            // those under a line settlement, so CII-SR-463 covers line and document allowances and
            // charges alike.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedTradeAllowanceCharge", fq.jpd.lwj);
            rule.AddCheck(false, @"CII-SR-463", @"fatal", @"[CII-SR-463]-Each Specified Trade Allowance Charge (BG-20)(BG-21) shall contain a Charge Indicator.", fq.jpd.lwk);
        }
    
        private void DefinePattern21()
        {
            P21 = AddPattern(@"M25");
            Pattern21_Part1();
        }
    
        private void Pattern21_Part1()
        {
            CompiledPattern pattern = P21;
            // The context is the CategoryTradeTax child with code 'AE' of an allowance whose
            // indicator is exactly 'false'; a charge with the same code is not selected, and both
            // checks run against that tax element.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'AE']", fq.jpd.lwl);
            rule.AddCheck(false, @"BR-AE-03", @"fatal", @"[BR-AE-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is ""Reverse charge"" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", fq.jpd.lwo);
            rule.AddCheck(false, @"BR-AE-06", @"fatal", @"[BR-AE-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is ""Reverse charge"" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fq.jpd.lws);
        }
    
        private void DefinePattern22()
        {
            P22 = AddPattern(@"M26");
            Pattern22_Part1();
        }
    
        private void Pattern22_Part1()
        {
            CompiledPattern pattern = P22;
            // Same shape as the P21 rule, with category code 'E' in place of 'AE'; an allowance
            // carrying any other code is not selected by this pattern.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", fq.jpd.lwt);
            rule.AddCheck(false, @"BR-E-03", @"fatal", @"[BR-E-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is ""Exempt from VAT"" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lww);
            rule.AddCheck(false, @"BR-E-06", @"fatal", @"[BR-E-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is ""Exempt from VAT"", the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fq.jpd.lwz);
        }
    
        private void DefinePattern23()
        {
            P23 = AddPattern(@"M27");
            Pattern23_Part1();
        }
    
        private void Pattern23_Part1()
        {
            CompiledPattern pattern = P23;
            // Same shape again with category code 'G', so the three patterns split allowance tax
            // categories by exact code, and each allowance tax element matches at most one of
            // them.
            CompiledRule rule = pattern.AddRule(@"//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", fq.jpd.lxa);
            rule.AddCheck(false, @"BR-G-03", @"fatal", @"[BR-G-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is ""Export outside the EU"" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lxd);
            rule.AddCheck(false, @"BR-G-06", @"fatal", @"[BR-G-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is ""Export outside the EU"" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fq.jpd.lxg);
        }
    }
    
    #pragma warning restore 219, 162
}
