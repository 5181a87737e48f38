/*
 * Sets up a run of validation patterns on the rule set and gives each one rule for a single VAT
 * category code on document-level allowances or charges. Each DefinePatternNN method creates a
 * pattern through AddPattern under an M-prefixed name, stores it in its PNN field, and then calls
 * PatternNN_Part1. Each Part1 method shown reads that field back, adds one rule keyed by an XPath
 * context, and attaches two checks with severity "fatal". Patterns 24 to 29 cover allowances and
 * 30 to 38 cover charges. The last argument of every AddRule and AddCheck call comes from fq.jpd,
 * so the C# here only ties names, contexts, ids and messages together.
 */
using System.Xml.Schema;
using System.Xml.XPath;
using AlviNia.Validation;
using System.Xml.Serialization;
using System.Linq;

namespace AlviNia.Validation.Rules {
    partial class FX_BASIC : CompiledRuleSet {
        /// <summary>
        /// Each pattern field holds the pattern created by its matching DefinePatternNN method. The
        /// field stays null until that method has run.
        /// </summary>
        /// <summary>
        /// Registers pattern M28 and then fills it. The order matters: Pattern24_Part1 reads P24,
        /// so P24 must be assigned first.
        /// </summary>
        void DefinePattern24() {
            // The pattern name runs four ahead of the field number: P24 gets M28, and the same
            // offset holds all the way to P39 with M43. Keep that pairing when adding or
            // renumbering patterns.
            P24 = AddPattern("M28");
            // Part1 takes no arguments and works only through P24, so it fills whatever object the
            // field holds at this moment. Calling DefinePattern24 a second time would call
            // AddPattern("M28") again, point P24 at what that returns, and then add the rule to
            // it.
            Pattern24_Part1();
        } // End of DefinePattern24()


        /// <summary>
        /// Adds the Intra-community supply (code K) rule for document-level allowances. It only
        /// makes sense after DefinePattern24 has run: called on its own, p would be null and the
        /// AddRule call would throw a NullReferenceException.
        /// </summary>
        void Pattern24_Part1() {
            var p = P24;

            // Assert BR-IC-03
            var RULE41 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", fq.jpd.lxh);
            // The context selects each ram:CategoryTradeTax, anywhere in the document, under a
            // ram:SpecifiedTradeAllowanceCharge whose indicator text is 'false' (an allowance) and
            // whose ram:CategoryCode equals 'K'. XPath compares these as exact strings, so ' K' or
            // 'k' does not match, and an indicator written as '0' is not selected here. The
            // prefixes ram and udt must be bound when the expression is evaluated.
            RULE41.AddCheck(false, "BR-IC-03", "fatal", "[BR-IC-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fq.jpd.lxk);
            // Both checks are attached to RULE41 and share its context. The id in the second
            // argument repeats the bracketed prefix of the message, so keep the two in step when
            // editing either one.
            RULE41.AddCheck(false, "BR-IC-06", "fatal", "[BR-IC-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fq.jpd.lxo);
        } // End of Pattern24_Part1()
        /// <summary>
        /// Same shape as DefinePattern24: P25 is registered as M29 before Pattern25_Part1 reads it.
        /// </summary>
        void DefinePattern25() {
            P25 = AddPattern("M29");
            Pattern25_Part1();
        } // End of DefinePattern25()


        void Pattern25_Part1() {
            var p = P25;

            // Assert BR-AF-03
            var RULE42 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'L']", fq.jpd.lxp);
            // Code 'L' with the allowance indicator 'false'. By its message, BR-AF-06 accepts a
            // rate of zero or more, unlike the strict zero asked for under K and Z.
            RULE42.AddCheck(false, "BR-AF-03", "fatal", "[BR-AF-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lxs);
            RULE42.AddCheck(false, "BR-AF-06", "fatal", "[BR-AF-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IGIC\" the Document level allowance VAT rate (BT-96) shall be 0 (zero) or greater than zero.", fq.jpd.lxv);
        } // End of Pattern25_Part1()
        /// <summary>
        /// P26 is registered as M30; the assignment has to stay ahead of the call.
        /// </summary>
        void DefinePattern26() {
            P26 = AddPattern("M30");
            Pattern26_Part1();
        } // End of DefinePattern26()


        void Pattern26_Part1() {
            var p = P26;

            // Assert BR-AG-03
            var RULE43 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'M']", fq.jpd.lxw);
            // Code 'M' rule. Its two checks match the 'L' pair above in wording and differ only in
            // the category name, so changes to one pair usually belong in the other too.
            RULE43.AddCheck(false, "BR-AG-03", "fatal", "[BR-AG-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lxz);
            RULE43.AddCheck(false, "BR-AG-06", "fatal", "[BR-AG-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IPSI\" the Document level allowance VAT rate (BT-96) shall be 0 (zero) or greater than zero.", fq.jpd.lyc);
        } // End of Pattern26_Part1()
        /// <summary>
        /// P27 is registered as M31 before Pattern27_Part1 reads it.
        /// </summary>
        void DefinePattern27() {
            P27 = AddPattern("M31");
            Pattern27_Part1();
        } // End of DefinePattern27()


        void Pattern27_Part1() {
            var p = P27;

            // Assert BR-O-03
            var RULE44 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", fq.jpd.lyd);
            // For code 'O' both checks are prohibitions. BR-O-03 forbids the seller and buyer VAT
            // identifiers, and BR-O-06 forbids any rate being present at all, instead of asking
            // for a particular value.
            RULE44.AddCheck(false, "BR-O-03", "fatal", "[BR-O-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-48).", fq.jpd.lyg);
            RULE44.AddCheck(false, "BR-O-06", "fatal", "[BR-O-06]-A Document level allowance (BG-20) where VAT category code (BT-95) is \"Not subject to VAT\" shall not contain a Document level allowance VAT rate (BT-96).", fq.jpd.lyk);
        } // End of Pattern27_Part1()
        /// <summary>
        /// P28 is registered as M32, for standard-rated allowances.
        /// </summary>
        void DefinePattern28() {
            P28 = AddPattern("M32");
            Pattern28_Part1();
        } // End of DefinePattern28()


        void Pattern28_Part1() {
            var p = P28;

            // Assert BR-S-03
            var RULE45 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'S']", fq.jpd.lyl);
            RULE45.AddCheck(false, "BR-S-03", "fatal", "[BR-S-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lyo);
            // Going by the messages, a rate of 0 is what BR-Z-06 asks for under 'Z' and what
            // BR-S-06 rejects under 'S'. The category code alone therefore decides which of these
            // two rate rules applies to the same number.
            RULE45.AddCheck(false, "BR-S-06", "fatal", "[BR-S-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Standard rated\" the Document level allowance VAT rate (BT-96) shall be greater than zero.", fq.jpd.lyr);
        } // End of Pattern28_Part1()
        /// <summary>
        /// P29 is registered as M33, the last allowance pattern here.
        /// </summary>
        void DefinePattern29() {
            P29 = AddPattern("M33");
            Pattern29_Part1();
        } // End of DefinePattern29()


        void Pattern29_Part1() {
            var p = P29;

            // Assert BR-Z-03
            var RULE46 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'Z']", fq.jpd.lys);
            RULE46.AddCheck(false, "BR-Z-03", "fatal", "[BR-Z-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lyv);
            // BR-Z-06 requires the rate to be exactly 0, the same demand the K rule makes in
            // BR-IC-06.
            RULE46.AddCheck(false, "BR-Z-06", "fatal", "[BR-Z-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Zero rated\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fq.jpd.lyy);
        } // End of Pattern29_Part1()
        /// <summary>
        /// From this pattern on, the rules target charges. The selector differs from the allowance
        /// ones only in the indicator text, which is 'true' here.
        /// </summary>
        void DefinePattern30() {
            P30 = AddPattern("M34");
            Pattern30_Part1();
        } // End of DefinePattern30()


        void Pattern30_Part1() {
            var p = P30;

            // Assert BR-AE-04
            var RULE47 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'AE']", fq.jpd.lyz);
            // 'AE' is compared as a whole string, so this rule does not also catch 'A' or 'E'.
            // Code 'E' gets its own pattern, P31.
            RULE47.AddCheck(false, "BR-AE-04", "fatal", "[BR-AE-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", fq.jpd.lzc);
            // By its message, BR-AE-04 asks for the most identifiers of any rule here: a seller
            // identifier, and also a buyer VAT identifier or buyer legal registration identifier.
            RULE47.AddCheck(false, "BR-AE-07", "fatal", "[BR-AE-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Reverse charge\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fq.jpd.lzg);
        } // End of Pattern30_Part1()
        /// <summary>
        /// P31 is registered as M35, for charges with code 'E'.
        /// </summary>
        void DefinePattern31() {
            P31 = AddPattern("M35");
            Pattern31_Part1();
        } // End of DefinePattern31()


        void Pattern31_Part1() {
            var p = P31;

            // Assert BR-E-04
            var RULE48 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", fq.jpd.lzh);
            // Charge messages cite BT-102 and BT-103 where the allowance messages cite BT-95 and
            // BT-96. Both are matched by the same ram:CategoryTradeTax selector shape.
            RULE48.AddCheck(false, "BR-E-04", "fatal", "[BR-E-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lzk);
            RULE48.AddCheck(false, "BR-E-07", "fatal", "[BR-E-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\", the Document level charge VAT rate (BT-103) shall be 0 (zero).", fq.jpd.lzn);
        } // End of Pattern31_Part1()
        /// <summary>
        /// P32 is registered as M36. Among the patterns set up in this file, code 'G' appears only
        /// for charges.
        /// </summary>
        void DefinePattern32() {
            P32 = AddPattern("M36");
            Pattern32_Part1();
        } // End of DefinePattern32()


        void Pattern32_Part1() {
            var p = P32;

            // Assert BR-G-04
            var RULE49 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", fq.jpd.lzo);
            // BR-G-04 accepts either the seller VAT identifier or the tax representative
            // identifier, and leaves out the tax registration identifier (BT-32) that the E rule
            // lists.
            RULE49.AddCheck(false, "BR-G-04", "fatal", "[BR-G-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", fq.jpd.lzr);
            RULE49.AddCheck(false, "BR-G-07", "fatal", "[BR-G-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fq.jpd.lzu);
        } // End of Pattern32_Part1()
        /// <summary>
        /// P33 (M37) is the charge counterpart of P24: the same code 'K' with indicator 'true', and
        /// rule ids ending in 04 and 07 instead of 03 and 06.
        /// </summary>
        void DefinePattern33() {
            P33 = AddPattern("M37");
            Pattern33_Part1();
        } // End of DefinePattern33()


        void Pattern33_Part1() {
            var p = P33;

            // Assert BR-IC-04
            var RULE50 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", fq.jpd.lzv);
            // The local RULE names run 17 above the pattern number, RULE41 for P24 through RULE55
            // for P38. They are only local names, and the checks carry their own ids.
            RULE50.AddCheck(false, "BR-IC-04", "fatal", "[BR-IC-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fq.jpd.lzy);
            RULE50.AddCheck(false, "BR-IC-07", "fatal", "[BR-IC-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fq.jpd.mad);
        } // End of Pattern33_Part1()
        /// <summary>
        /// P34 is registered as M38, for charges with code 'L'.
        /// </summary>
        void DefinePattern34() {
            P34 = AddPattern("M38");
            Pattern34_Part1();
        } // End of DefinePattern34()


        void Pattern34_Part1() {
            var p = P34;

            // Assert BR-AF-04
            var RULE51 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'L']", fq.jpd.mae);
            // Same requirements as BR-AF-03 for allowances, and here the selected element lies
            // under an allowance/charge whose indicator reads 'true'.
            RULE51.AddCheck(false, "BR-AF-04", "fatal", "[BR-AF-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mai);
            RULE51.AddCheck(false, "BR-AF-07", "fatal", "[BR-AF-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IGIC\" the Document level charge VAT rate (BT-103) shall be 0 (zero) or greater than zero.", fq.jpd.mal);
        } // End of Pattern34_Part1()
        /// <summary>
        /// P35 is registered as M39, for charges with code 'M'.
        /// </summary>
        void DefinePattern35() {
            P35 = AddPattern("M39");
            Pattern35_Part1();
        } // End of DefinePattern35()


        void Pattern35_Part1() {
            var p = P35;

            // Assert BR-AG-04
            var RULE52 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'M']", fq.jpd.mam);
            RULE52.AddCheck(false, "BR-AG-04", "fatal", "[BR-AG-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.maq);
            RULE52.AddCheck(false, "BR-AG-07", "fatal", "[BR-AG-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IPSI\" the Document level charge VAT rate (BT-103) shall be 0 (zero) or greater than zero.", fq.jpd.mat);
        } // End of Pattern35_Part1()
        /// <summary>
        /// P36 is registered as M40, for charges that are not subject to VAT.
        /// </summary>
        void DefinePattern36() {
            P36 = AddPattern("M40");
            Pattern36_Part1();
        } // End of DefinePattern36()


        void Pattern36_Part1() {
            var p = P36;

            // Assert BR-O-04
            var RULE53 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", fq.jpd.mau);
            RULE53.AddCheck(false, "BR-O-04", "fatal", "[BR-O-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-48).", fq.jpd.may);
            // As with BR-O-06, this check is about a rate being absent, not about its value, so a
            // rate of 0 still goes against the message.
            RULE53.AddCheck(false, "BR-O-07", "fatal", "[BR-O-07]-A Document level charge (BG-21) where the VAT category code (BT-102) is \"Not subject to VAT\" shall not contain a Document level charge VAT rate (BT-103).", fq.jpd.mbc);
        } // End of Pattern36_Part1()
        /// <summary>
        /// P37 is registered as M41, for standard-rated charges.
        /// </summary>
        void DefinePattern37() {
            P37 = AddPattern("M41");
            Pattern37_Part1();
        } // End of DefinePattern37()


        void Pattern37_Part1() {
            var p = P37;

            // Assert BR-S-04
            var RULE54 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'S']", fq.jpd.mbd);
            RULE54.AddCheck(false, "BR-S-04", "fatal", "[BR-S-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mbg);
            // A rate strictly greater than zero is required here. A value of 0 fails this rule,
            // while the same 0 is what BR-Z-07 asks for on a 'Z' charge.
            RULE54.AddCheck(false, "BR-S-07", "fatal", "[BR-S-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Standard rated\" the Document level charge VAT rate (BT-103) shall be greater than zero.", fq.jpd.mbj);
        } // End of Pattern37_Part1()
        /// <summary>
        /// P38 is registered as M42, the last pattern whose rule is added in this file.
        /// </summary>
        void DefinePattern38() {
            P38 = AddPattern("M42");
            Pattern38_Part1();
        } // End of DefinePattern38()


        void Pattern38_Part1() {
            var p = P38;

            // Assert BR-Z-04
            var RULE55 = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'Z']", fq.jpd.mbk);
            RULE55.AddCheck(false, "BR-Z-04", "fatal", "[BR-Z-04]-An Invoice that contains a Document level charge where the Document level charge VAT category code (BT-102) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mbn);
            RULE55.AddCheck(false, "BR-Z-07", "fatal", "[BR-Z-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Zero rated\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fq.jpd.mbq);
        } // End of Pattern38_Part1()
        /// <summary>
        /// Registers P39 as M43, keeping the offset of four, and then calls Pattern39_Part1. That
        /// method reads P39, so the assignment must stay first.
        /// </summary>
        void DefinePattern39() {
            P39 = AddPattern("M43");
            Pattern39_Part1();
        } // End of DefinePattern39()
    } // End of class
} // End of namespace
