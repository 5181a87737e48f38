/*
 * Builds a series of validation patterns, each holding one rule whose context is an XPath
 * expression over the invoice XML, plus checks attached to that rule. Each DefinePatternN creates
 * a pattern under an M code and stores it in the field PN, then calls PatternN_Part1. That method
 * reads the field back, adds the rule with its context path and an XFunc, and attaches checks that
 * each carry an identifier, a severity, a message and another XFunc. Most patterns here select a
 * line-level ApplicableTradeTax element by VAT category code, one selects the header-level
 * breakdown, and two select DateTimeString elements by their format attribute.
 */
using System.Linq;
using System.Xml.XPath;
using AlviNia.Validation;
using AlviNia.Validation.Rules;
namespace AlviNia.Validation.Rules {
    partial class FX_EXTENDED : CompiledRuleSet {
        /// <summary>
        /// Adds the header-level rule for category 'O'. Its context sits under
        /// ApplicableHeaderTradeSettlement, so each VAT breakdown entry with code 'O' becomes a
        /// context node, unlike the later category rules, which sit under each invoice line.
        /// </summary>
        private void Pattern65_Part1() {
            // The pattern is read from the field rather than passed in, so P65 must be assigned
            // before this method runs.
            CompiledPattern p_65 = P65;
            CompiledRule r_260 = p_65.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", new XFunc(ft.nps.wup));
            // The rule is aliased as r so the AddCheck calls below attach to it; every Part1
            // method in this file repeats this shape.
            CompiledRule r = r_260;
            // Both checks here share the 'O' breakdown context: one concerns the tax amount being
            // zero, the other the presence of an exemption reason code or text.
            r.AddCheck(false, "BR-O-09", "fatal", "[BR-O-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Not subject to VAT\" shall be 0 (zero).", new XFunc(ft.nps.wur));
            r.AddCheck(false, "BR-O-10", "fatal", "[BR-O-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \" Not subject to VAT\" shall have a VAT exemption reason code (BT-121), meaning \" Not subject to VAT\" or a VAT exemption reason text (BT-120) \" Not subject to VAT\" (or the equivalent standard text in another language).", new XFunc(ft.nps.wus));
        }

        private void DefinePattern66() {
            // Pattern numbers and names are offset by four: P66 gets "M70", and the offset holds
            // through P77 with "M81". The field is set before the Part1 call because that method
            // reads P66 instead of taking it as an argument.
            P66 = AddPattern("M70");
            Pattern66_Part1();
        }
        private void Pattern66_Part1() {
            CompiledPattern p_66 = P66;
            // The predicate makes each line-level tax element with category code 'AE' a context
            // node. Lines in other categories are matched by the sibling patterns below, with one
            // category per pattern.
            CompiledRule r_261 = p_66.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'AE']", new XFunc(ft.nps.wut));
            CompiledRule r = r_261;
            // The messages for AE and K are the only ones in this file that also require a buyer
            // identifier; AE accepts either BT-48 or BT-47.
            r.AddCheck(false, "BR-AE-02", "fatal", "[BR-AE-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", new XFunc(ft.nps.wuv));
            // Each category pattern pairs a "-02" identifier check with a "-05" rate check.
            // Category 'O' at line level is the one exception, with a single check.
            r.AddCheck(false, "BR-AE-05", "fatal", "[BR-AE-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", new XFunc(ft.nps.wuz));
        }

        private void DefinePattern67() {
            P67 = AddPattern("M71");
            Pattern67_Part1();
        }
        private void Pattern67_Part1() {
            CompiledPattern p_67 = P67;
            // Category 'E' has the same layout as 'AE', but its identifier message asks only for
            // seller-side identifiers.
            CompiledRule r_262 = p_67.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'E']", new XFunc(ft.nps.wva));
            CompiledRule r = r_262;
            r.AddCheck(false, "BR-E-02", "fatal", "[BR-E-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wvc));
            r.AddCheck(false, "BR-E-05", "fatal", "[BR-E-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\", the Invoiced item VAT rate (BT-152) shall be 0 (zero).", new XFunc(ft.nps.wvf));
        }

        private void DefinePattern68() {
            P68 = AddPattern("M72");
            Pattern68_Part1();
        }
        private void Pattern68_Part1() {
            CompiledPattern p_68 = P68;
            // Category 'G' selects export lines; its rate message, like those for AE, E, K and Z,
            // demands exactly zero.
            CompiledRule r_263 = p_68.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'G']", new XFunc(ft.nps.wvg));
            CompiledRule r = r_263;
            // The seller requirement for G and K names only BT-31 or BT-63, leaving out the tax
            // registration identifier BT-32 that the other categories accept.
            r.AddCheck(false, "BR-G-02", "fatal", "[BR-G-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wvi));
            r.AddCheck(false, "BR-G-05", "fatal", "[BR-G-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", new XFunc(ft.nps.wvl));
        }

        private void DefinePattern69() {
            P69 = AddPattern("M73");
            Pattern69_Part1();
        }
        private void Pattern69_Part1() {
            CompiledPattern p_69 = P69;
            // Category 'K' combines the narrower seller list of 'G' with a required buyer VAT
            // identifier BT-48.
            CompiledRule r_264 = p_69.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'K']", new XFunc(ft.nps.wvm));
            CompiledRule r = r_264;
            r.AddCheck(false, "BR-IC-02", "fatal", "[BR-IC-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", new XFunc(ft.nps.wvo));
            r.AddCheck(false, "BR-IC-05", "fatal", "[BR-IC-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intracommunity supply\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", new XFunc(ft.nps.wvs));
        }

        private void DefinePattern70() {
            P70 = AddPattern("M74");
            Pattern70_Part1();
        }
        private void Pattern70_Part1() {
            CompiledPattern p_70 = P70;
            CompiledRule r_265 = p_70.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L']", new XFunc(ft.nps.wvt));
            CompiledRule r = r_265;
            r.AddCheck(false, "BR-AF-02", "fatal", "[BR-AF-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wvv));
            // Unlike the zero-rate categories, the message for L requires a rate strictly above
            // zero. A line in this category carrying a rate of 0 is therefore outside what the
            // message allows.
            r.AddCheck(false, "BR-AF-05", "fatal", "[BR-AF-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" the invoiced item VAT rate (BT-152) shall be greater than 0 (zero).", new XFunc(ft.nps.wvy));
        }

        private void DefinePattern71() {
            P71 = AddPattern("M75");
            Pattern71_Part1();
        }
        private void Pattern71_Part1() {
            CompiledPattern p_71 = P71;
            // Category 'M' has the same two-check layout as 'L', and its seller-identifier message
            // is the same apart from the category name.
            CompiledRule r_266 = p_71.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M']", new XFunc(ft.nps.wvz));
            CompiledRule r = r_266;
            r.AddCheck(false, "BR-AG-02", "fatal", "[BR-AG-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wwb));
            // Category 'M' accepts zero or a positive rate, so this rule fails only on a negative
            // rate or a missing or unreadable one.
            r.AddCheck(false, "BR-AG-05", "fatal", "[BR-AG-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" the Invoiced item VAT rate (BT-152) shall be 0 (zero) or greater than zero.", new XFunc(ft.nps.wwe));
        }

        private void DefinePattern72() {
            P72 = AddPattern("M76");
            Pattern72_Part1();
        }
        private void Pattern72_Part1() {
            CompiledPattern p_72 = P72;
            // This line-level 'O' rule is separate from the header-level 'O' rule in
            // Pattern65_Part1. Both are needed, because one matches breakdown entries and the
            // other matches invoice lines.
            CompiledRule r_267 = p_72.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", new XFunc(ft.nps.wwf));
            CompiledRule r = r_267;
            // The message asks for the rate to be absent rather than zero, so a line holding an
            // explicit rate of 0 still breaks it as worded.
            r.AddCheck(false, "BR-O-05", "fatal", "[BR-O-05]-An Invoice line (BG-25) where the VAT category code (BT-151) is \"Not subject to VAT\" shall not contain an Invoiced item VAT rate (BT-152).", new XFunc(ft.nps.wwh));
        }

        private void DefinePattern73() {
            P73 = AddPattern("M77");
            Pattern73_Part1();
        }
        private void Pattern73_Part1() {
            CompiledPattern p_73 = P73;
            // Category 'S' mirrors 'L' in both checks, with a seller identifier and a positive
            // rate.
            CompiledRule r_268 = p_73.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'S']", new XFunc(ft.nps.wwi));
            CompiledRule r = r_268;
            r.AddCheck(false, "BR-S-02", "fatal", "[BR-S-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wwk));
            // This and BR-AF-05 are the two rate messages here that exclude zero; 'M' allows zero
            // or more, and 'Z' demands exactly zero.
            r.AddCheck(false, "BR-S-05", "fatal", "[BR-S-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" the Invoiced item VAT rate (BT-152) shall be greater than zero.", new XFunc(ft.nps.wwn));
        }

        private void DefinePattern74() {
            P74 = AddPattern("M78");
            Pattern74_Part1();
        }
        private void Pattern74_Part1() {
            CompiledPattern p_74 = P74;
            CompiledRule r_269 = p_74.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'Z']", new XFunc(ft.nps.wwo));
            CompiledRule r = r_269;
            r.AddCheck(false, "BR-Z-02", "fatal", "[BR-Z-02]-An Invoice that contains an Invoice line where the Invoiced item VAT category code (BT-151) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wwq));
            // Z and S differ only in the rate condition; their identifier messages name the same
            // three seller fields.
            r.AddCheck(false, "BR-Z-05", "fatal", "[BR-Z-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Zero rated\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", new XFunc(ft.nps.wwt));
        }

        private void DefinePattern75() {
            P75 = AddPattern("M79");
            Pattern75_Part1();
        }
        private void Pattern75_Part1() {
            CompiledPattern p_75 = P75;
            // The leading // matches DateTimeString at any depth, so every format-102 date in the
            // document is tested, whether it sits in the header or on a line.
            CompiledRule r_270 = p_75.AddRule("//udt:DateTimeString[@format = '102']", new XFunc(ft.nps.wwu));
            CompiledRule r = r_270;
            // As the message states, a format-102 value is eight digits: four for the year, then
            // two each for month and day.
            r.AddCheck(false, "CII-DT-097", "fatal", "[CII-DT-097]-Date time string with format attribute 102 shall be YYYYMMDD.", new XFunc(ft.nps.www));
        }

        private void DefinePattern76() {
            P76 = AddPattern("M80");
            Pattern76_Part1();
        }
        private void Pattern76_Part1() {
            CompiledPattern p_76 = P76;
            // Same any-depth context as the previous pattern, but keyed on format '205'. An
            // element matches at most one of these two patterns, since each predicate tests a
            // different attribute value.
            CompiledRule r_271 = p_76.AddRule("//udt:DateTimeString[@format = '205']", new XFunc(ft.nps.wwx));
            CompiledRule r = r_271;
            // Format 205 extends the eight-digit date with six more digits for hours, minutes and
            // seconds, fourteen in all. The rule id uses the BR-FXEXT prefix instead of the CII-DT
            // one used for format 102.
            r.AddCheck(false, "BR-FXEXT-CII-DT-097a", "fatal", "[BR-FXEXT-CII-DT-097a]-Date time string with format attribute 205 shall be YYYYMMDDHHMMSS.", new XFunc(ft.nps.wwz));
        }

        /// <summary>
        /// Registers pattern "M81" as P77, keeping the four-step offset, and then calls
        /// Pattern77_Part1, which adds its rule and checks.
        /// </summary>
        private void DefinePattern77() {
            P77 = AddPattern("M81");
            Pattern77_Part1();
        }
    }
}
