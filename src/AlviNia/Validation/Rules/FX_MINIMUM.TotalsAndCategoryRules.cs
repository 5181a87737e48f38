/*
 * Registers a series of invoice validation patterns on the partial CompiledRuleSet class. Each
 * pattern holds one rule: an XPath context that picks nodes in the invoice XML, plus fatal checks
 * named by EN 16931 style rule ids and messages. Each DefinePatternN calls AddPattern with an id
 * string, stores the result in field PN, then calls PatternN_Part1. That method reads the field
 * back, adds the rule and attaches its checks, each with an id, the severity string "fatal", the
 * message and an fn.eud argument. The PN fields are the only shared state, so every Part1 call
 * depends on its field already being assigned.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Globalization;

namespace AlviNia.Validation.Rules {
    partial class FX_MINIMUM : CompiledRuleSet {
        #region "Pattern10"
        /// <summary>
        /// Reads this.P10 instead of creating it, so P10 must already hold the pattern when this
        /// runs; the rule is attached to whatever pattern the field references at that moment.
        /// </summary>
        private void Pattern10_Part1() {
            CompiledPattern P = this.P10;
            // Indicator='false' limits the context to allowances, the BG-20 groups in the
            // messages. CategoryCode = 'K' limits it further to the category the messages call
            // "Intra-community supply". The comparison is an exact string match, so an indicator
            // written as "0" would not match. The leading // lets the element sit at any depth.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", fn.eud.gqw);
            // The context node is the allowance's tax category, yet the message asks about seller
            // and buyer identifiers held elsewhere in the invoice. The check only uses this node
            // as its anchor.
            R.AddCheck(false, "BR-IC-03", "fatal", "[BR-IC-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fn.eud.gqz);
            R.AddCheck(false, "BR-IC-06", "fatal", "[BR-IC-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fn.eud.grd);

        }
        #endregion

        #region "Pattern11"
        private void DefinePattern11() {
            // Pattern N gets the id "M" followed by N+4, for example Pattern11 gets "M15" and
            // Pattern21 gets "M25". Every Define method below keeps this offset.
            this.P11 = AddPattern("M15");
            // The field must be assigned first, because Pattern11_Part1 reads this.P11 rather than
            // receiving the pattern as an argument.
            this.Pattern11_Part1();
        }

        private void Pattern11_Part1() {
            CompiledPattern P = this.P11;
            // For category 'O' on allowances, both checks forbid content. The seller, tax
            // representative and buyer VAT identifiers must be absent. The rate must not appear at
            // all, whereas the 'K' rule demands a rate of exactly 0.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", fn.eud.gre);
            R.AddCheck(false, "BR-O-03", "fatal", "[BR-O-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-48).", fn.eud.grh);
            R.AddCheck(false, "BR-O-06", "fatal", "[BR-O-06]-A Document level allowance (BG-20) where VAT category code (BT-95) is \"Not subject to VAT\" shall not contain a Document level allowance VAT rate (BT-96).", fn.eud.grl);

        }
        #endregion

        #region "Pattern12"
        private void DefinePattern12() {
            this.P12 = AddPattern("M16");
            this.Pattern12_Part1();
        }

        private void Pattern12_Part1() {
            CompiledPattern P = this.P12;
            // Indicator='true' switches the context from allowances to charges, so the messages
            // cite BG-21, BT-102 and BT-103. The rest of the path has the same shape as the
            // allowance rules, here filtered to category 'E'.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", fn.eud.grm);
            // For 'E' charges the message accepts any of the seller VAT identifier, seller tax
            // registration identifier or tax representative identifier, joined by "and/or".
            R.AddCheck(false, "BR-E-04", "fatal", "[BR-E-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fn.eud.grq);
            R.AddCheck(false, "BR-E-07", "fatal", "[BR-E-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\", the Document level charge VAT rate (BT-103) shall be 0 (zero).", fn.eud.grt);

        }
        #endregion

        #region "Pattern13"
        private void DefinePattern13() {
            this.P13 = AddPattern("M17");
            this.Pattern13_Part1();
        }

        private void Pattern13_Part1() {
            CompiledPattern P = this.P13;
            // For 'G' charges, only a seller-side identifier (BT-31 or BT-63) is required. Unlike
            // the 'K' rules, no buyer VAT identifier is named.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", fn.eud.gru);
            R.AddCheck(false, "BR-G-04", "fatal", "[BR-G-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", fn.eud.grx);
            R.AddCheck(false, "BR-G-07", "fatal", "[BR-G-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fn.eud.gsa);

        }
        #endregion

        #region "Pattern14"
        private void DefinePattern14() {
            this.P14 = AddPattern("M18");
            this.Pattern14_Part1();
        }

        private void Pattern14_Part1() {
            CompiledPattern P = this.P14;
            // Mirrors the 'K' allowance rule of Pattern10, with the indicator flipped to 'true'
            // and the charge business terms BT-102 and BT-103 in the messages.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", fn.eud.gsb);
            R.AddCheck(false, "BR-IC-04", "fatal", "[BR-IC-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fn.eud.gse);
            R.AddCheck(false, "BR-IC-07", "fatal", "[BR-IC-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fn.eud.gsi);

        }
        #endregion

        #region "Pattern15"
        private void DefinePattern15() {
            this.P15 = AddPattern("M19");
            this.Pattern15_Part1();
        }

        private void Pattern15_Part1() {
            CompiledPattern P = this.P15;
            // This 'O' charge rule registers a single check, the one requiring the seller and
            // buyer VAT identifiers to be absent.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", fn.eud.gsj);
            R.AddCheck(false, "BR-O-04", "fatal", "[BR-O-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-48).", fn.eud.gsm);

        }
        #endregion

        #region "Pattern16"
        private void DefinePattern16() {
            this.P16 = AddPattern("M20");
            this.Pattern16_Part1();
        }

        private void Pattern16_Part1() {
            CompiledPattern P = this.P16;
            // The context has no predicate, so it matches each monetary summation element. The
            // presence checks BR-13 to BR-15 and the decimal checks all judge their amounts from
            // that element.
            CompiledRule R = P.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation", fn.eud.gsq);
            R.AddCheck(false, "BR-13", "fatal", "[BR-13]-An Invoice shall have the Invoice total amount without VAT (BT-109).", fn.eud.gsr);
            R.AddCheck(false, "BR-14", "fatal", "[BR-14]-An Invoice shall have the Invoice total amount with VAT (BT-112).", fn.eud.gss);
            R.AddCheck(false, "BR-15", "fatal", "[BR-15]-An Invoice shall have the Amount due for payment (BT-115).", fn.eud.gst);
            // Per the messages, the amount's value may have at most two decimals. For example,
            // 100.50 stays within the limit, while 100.505 has three and breaks it.
            R.AddCheck(false, "BR-DEC-12", "fatal", "[BR-DEC-12]-The allowed maximum number of decimals for the Invoice total amount without VAT (BT-109) is 2.", fn.eud.gsu);
            R.AddCheck(false, "BR-DEC-13", "fatal", "[BR-DEC-13]-The allowed maximum number of decimals for the Invoice total VAT amount (BT-110) is 2.", fn.eud.gsv);
            R.AddCheck(false, "BR-DEC-14", "fatal", "[BR-DEC-14]-The allowed maximum number of decimals for the Invoice total amount with VAT (BT-112) is 2.", fn.eud.gsx);
            R.AddCheck(false, "BR-DEC-18", "fatal", "[BR-DEC-18]-The allowed maximum number of decimals for the Amount due for payment (BT-115) is 2.", fn.eud.gsy);

        }
        #endregion

        #region "Pattern17"
        private void DefinePattern17() {
            this.P17 = AddPattern("M21");
            this.Pattern17_Part1();
        }

        private void Pattern17_Part1() {
            CompiledPattern P = this.P17;
            // Here the context node is the CategoryCode element itself, selected by [. = 'E'].
            // Anything the check reads about the surrounding breakdown is therefore relative to
            // this code node, not to ApplicableTradeTax. Pattern20 anchors differently.
            CompiledRule R = P.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'E']", fn.eud.gsz);
            R.AddCheck(false, "BR-E-10", "fatal", "[BR-E-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Exempt from VAT\" shall have a VAT exemption reason code (BT-121) or a VAT exemption reason text (BT-120).", fn.eud.gtb);

        }
        #endregion

        #region "Pattern18"
        private void DefinePattern18() {
            this.P18 = AddPattern("M22");
            this.Pattern18_Part1();
        }

        private void Pattern18_Part1() {
            CompiledPattern P = this.P18;
            CompiledRule R = P.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'G']", fn.eud.gtc);
            // BR-G-08 states an exact equality between the taxable amount and the net of lines,
            // allowances and charges in category 'G'.
            R.AddCheck(false, "BR-G-08", "fatal", "[BR-G-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Export outside the EU\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Export outside the EU\".", fn.eud.gte);
            // The extended rule relaxes BR-G-08 to a tolerance and also counts logistics service
            // fees. Per its message, the tolerance is 0.01 times the number of amounts summed.
            // Example: three 'G' lines and one 'G' allowance give 4 amounts, so a taxable amount
            // of 500.00 against a computed 500.03 passes, because 0.03 <= 0.04. Against 500.05 it
            // fails.
            R.AddCheck(false, "BR-FXEXT-G-08", "fatal", "[BR-FXEXT-G-08]-In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charges amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \" Export outside the EU \" (G).", fn.eud.gtv);
            R.AddCheck(false, "BR-G-09", "fatal", "[BR-G-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Export outside the EU\" shall be 0 (zero).", fn.eud.guv);
            R.AddCheck(false, "BR-G-10", "fatal", "[BR-G-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Export outside the EU\" shall have a VAT exemption reason code (BT-121), meaning \"Export outside the EU\" or the VAT exemption reason text (BT-120) \"Export outside the EU\" (or the equivalent standard text in another language).", fn.eud.guw);

        }
        #endregion

        #region "Pattern19"
        private void DefinePattern19() {
            this.P19 = AddPattern("M23");
            this.Pattern19_Part1();
        }

        private void Pattern19_Part1() {
            CompiledPattern P = this.P19;
            // `.= 'K'` is the same XPath test as `. = 'K'`, so this matches the breakdown's code
            // element for 'K' just as Pattern17 and Pattern18 do for their codes.
            CompiledRule R = P.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[.= 'K']", fn.eud.gux);
            R.AddCheck(false, "BR-IC-08", "fatal", "[BR-IC-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Intra-community supply\".", fn.eud.guz);
            R.AddCheck(false, "BR-IC-09", "fatal", "[BR-IC-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" shall be 0 (zero).", fn.eud.gvq);
            R.AddCheck(false, "BR-IC-10", "fatal", "[BR-IC-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Intra-community supply\" shall have a VAT exemption reason code (BT-121), meaning \"Intra-community supply\" or the VAT exemption reason text (BT-120) \"Intra-community supply\" (or the equivalent standard text in another language).", fn.eud.gvr);
            // BR-IC-11 and BR-IC-12 concern invoice-wide data (delivery date or invoicing period,
            // and deliver-to country). They are still attached to each 'K' breakdown code that
            // matches.
            R.AddCheck(false, "BR-IC-11", "fatal", "[BR-IC-11]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Actual delivery date (BT-72) or the Invoicing period (BG-14) shall not be blank.", fn.eud.gvs);
            R.AddCheck(false, "BR-IC-12", "fatal", "[BR-IC-12]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Deliver to country code (BT-80) shall not be blank.", fn.eud.gvt);

        }
        #endregion

        #region "Pattern20"
        private void DefinePattern20() {
            this.P20 = AddPattern("M24");
            this.Pattern20_Part1();
        }

        private void Pattern20_Part1() {
            CompiledPattern P = this.P20;
            // Unlike Patterns 17 to 19, the context is the ApplicableTradeTax breakdown itself,
            // filtered by its child code. The checks here are evaluated relative to the breakdown
            // element rather than its code.
            CompiledRule R = P.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", fn.eud.gvu);
            R.AddCheck(false, "BR-O-08", "fatal", "[BR-O-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \" Not subject to VAT\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Not subject to VAT\".", fn.eud.gvw);
            R.AddCheck(false, "BR-O-09", "fatal", "[BR-O-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Not subject to VAT\" shall be 0 (zero).", fn.eud.gwf);
            R.AddCheck(false, "BR-O-10", "fatal", "[BR-O-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \" Not subject to VAT\" shall have a VAT exemption reason code (BT-121), meaning \" Not subject to VAT\" or a VAT exemption reason text (BT-120) \" Not subject to VAT\" (or the equivalent standard text in another language).", fn.eud.gwg);
            // BR-O-11 to BR-O-14 make 'O' exclusive across the invoice. For example, one 'O'
            // breakdown plus a second breakdown of any category fails BR-O-11. Likewise, a line,
            // allowance or charge in another category fails BR-O-12, 13 or 14.
            R.AddCheck(false, "BR-O-11", "fatal", "[BR-O-11]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain other VAT breakdown groups (BG-23).", fn.eud.gwh);
            R.AddCheck(false, "BR-O-12", "fatal", "[BR-O-12]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is not \"Not subject to VAT\".", fn.eud.gwj);
            R.AddCheck(false, "BR-O-13", "fatal", "[BR-O-13]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level allowances (BG-20) where Document level allowance VAT category code (BT-95) is not \"Not subject to VAT\".", fn.eud.gwl);
            R.AddCheck(false, "BR-O-14", "fatal", "[BR-O-14]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level charges (BG-21) where Document level charge VAT category code (BT-102) is not \"Not subject to VAT\".", fn.eud.gwn);

        }
        #endregion

        #region "Pattern21"
        private void DefinePattern21() {
            this.P21 = AddPattern("M25");
            // Same create-then-fill order as the other patterns: P21 is assigned before
            // Pattern21_Part1 runs.
            this.Pattern21_Part1();
        }
        #endregion


    }

}
