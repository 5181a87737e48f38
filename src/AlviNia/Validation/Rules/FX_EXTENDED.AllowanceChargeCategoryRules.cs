/*
 * Registers compiled validation patterns that check the VAT category of document-level allowances
 * and charges in invoice XML. Each DefinePatternN creates a pattern with AddPattern, stores it in
 * its PN field and then calls PatternN_Part1, which reads that field back, so the field has to be
 * assigned before the Part1 method runs. Each Part1 method adds one rule whose XPath context
 * selects CategoryTradeTax elements with one category code, under either allowances or charges. It
 * then attaches checks, each with a rule identifier, the severity "fatal", a message and a
 * delegate taken from ft.nps.
 */
using System.Xml.XPath;


namespace AlviNia.Validation.Rules{
	internal partial class FX_EXTENDED : CompiledRuleSet{
		/// <summary>
		/// Adds the rule for allowances whose category code is 'M' to the pattern already held in
		/// P41, with one check on seller identification and one on the rate range.
		/// </summary>
		private void Pattern41_Part1(){
			// Local alias only, so the rule is added to the same pattern object that the field
			// refers to.
			CompiledPattern pattern = this.P41;
			// The predicate uses XPath string equality, so the indicator must read exactly
			// 'false'. An allowance whose indicator holds other text, such as '0', matches neither
			// this rule nor the 'true' rule for 'M' in Pattern50_Part1. The leading '//' lets the
			// context match at any depth in the document.
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'M']", new XFunc(ft.nps.wmd));
			// Allowance checks in this section use the 03/06 identifier pair, here BR-AG-03 and
			// BR-AG-06, while the matching charge rule in Pattern50_Part1 uses BR-AG-04 and
			// BR-AG-07.
			rule.AddCheck(false, "BR-AG-03", "fatal", "[BR-AG-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wmg));
			rule.AddCheck(false, "BR-AG-06", "fatal", "[BR-AG-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IPSI\" the Document level allowance VAT rate (BT-96) shall be 0 (zero) or greater than zero.", new XFunc(ft.nps.wmj));
		}

		/// <summary>
		/// Pattern identifiers run four ahead of the pattern number throughout this section. For
		/// example, 42 + 4 gives 'M46' here, and DefinePattern54 registers 'M58'.
		/// </summary>
		private void DefinePattern42(){
			// The assignment must come before the Part1 call, because that method adds its rule to
			// whatever this field holds.
			this.P42 = this.AddPattern("M46");
			this.Pattern42_Part1();
		}
		/// <summary>
		/// Category 'O' gets a single check. The only rule it enforces is that no rate is present,
		/// so there is no seller-identifier check as there is for every other category in this
		/// section.
		/// </summary>
		private void Pattern42_Part1(){
			CompiledPattern pattern = this.P42;
			// The predicate compares the whole CategoryCode text, so 'O' matches only that exact
			// code and not a longer code that begins with it.
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", new XFunc(ft.nps.wmk));
			rule.AddCheck(false, "BR-O-06", "fatal", "[BR-O-06]-A Document level allowance (BG-20) where VAT category code (BT-95) is \"Not subject to VAT\" shall not contain a Document level allowance VAT rate (BT-96).", new XFunc(ft.nps.wmn));
		}

		private void DefinePattern43(){
			this.P43 = this.AddPattern("M47");
			this.Pattern43_Part1();
		}
		/// <summary>
		/// Standard-rated allowances: the rate check here demands a rate strictly above zero. The
		/// 'Z' rule in Pattern44_Part1 demands exactly zero, and the 'M' rule in Pattern41_Part1
		/// accepts zero or more.
		/// </summary>
		private void Pattern43_Part1(){
			CompiledPattern pattern = this.P43;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'S']", new XFunc(ft.nps.wmo));
			rule.AddCheck(false, "BR-S-03", "fatal", "[BR-S-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wmr));
			rule.AddCheck(false, "BR-S-06", "fatal", "[BR-S-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Standard rated\" the Document level allowance VAT rate (BT-96) shall be greater than zero.", new XFunc(ft.nps.wmu));
		}

		private void DefinePattern44(){
			this.P44 = this.AddPattern("M48");
			this.Pattern44_Part1();
		}
		/// <summary>
		/// Zero-rated allowances use the same seller check as 'S' but a rate check that requires
		/// exactly zero.
		/// </summary>
		private void Pattern44_Part1(){
			CompiledPattern pattern = this.P44;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'Z']", new XFunc(ft.nps.wmv));
			rule.AddCheck(false, "BR-Z-03", "fatal", "[BR-Z-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wmy));
			rule.AddCheck(false, "BR-Z-06", "fatal", "[BR-Z-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Zero rated\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", new XFunc(ft.nps.wnb));
		}

		private void DefinePattern45(){
			this.P45 = this.AddPattern("M49");
			this.Pattern45_Part1();
		}
		/// <summary>
		/// First of the charge rules. From here on the context filters on indicator 'true',
		/// selecting Document level charges (BG-21) instead of allowances. Check identifiers move
		/// from the 03/06 pair to the 04/07 pair.
		/// </summary>
		private void Pattern45_Part1(){
			CompiledPattern pattern = this.P45;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'AE']", new XFunc(ft.nps.wnc));
			// Together with BR-IC-04 in Pattern48_Part1, this is one of the two checks in this
			// section whose message also demands buyer identification as well as seller
			// identification.
			rule.AddCheck(false, "BR-AE-04", "fatal", "[BR-AE-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", new XFunc(ft.nps.wnf));
			rule.AddCheck(false, "BR-AE-07", "fatal", "[BR-AE-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Reverse charge\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", new XFunc(ft.nps.wnj));
		}

		private void DefinePattern46(){
			this.P46 = this.AddPattern("M50");
			this.Pattern46_Part1();
		}
		private void Pattern46_Part1(){
			CompiledPattern pattern = this.P46;
			// Exempt charges follow the usual charge pair: a seller check and a rate check that
			// requires exactly zero.
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", new XFunc(ft.nps.wnk));
			rule.AddCheck(false, "BR-E-04", "fatal", "[BR-E-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wnn));
			rule.AddCheck(false, "BR-E-07", "fatal", "[BR-E-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\", the Document level charge VAT rate (BT-103) shall be 0 (zero).", new XFunc(ft.nps.wnq));
		}

		private void DefinePattern47(){
			this.P47 = this.AddPattern("M51");
			this.Pattern47_Part1();
		}
		/// <summary>
		/// The seller check for 'G' names only BT-31 or BT-63. It leaves out the tax registration
		/// identifier BT-32, which the 'E', 'L', 'M', 'S' and 'Z' messages accept.
		/// </summary>
		private void Pattern47_Part1(){
			CompiledPattern pattern = this.P47;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", new XFunc(ft.nps.wnr));
			rule.AddCheck(false, "BR-G-04", "fatal", "[BR-G-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wnu));
			rule.AddCheck(false, "BR-G-07", "fatal", "[BR-G-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", new XFunc(ft.nps.wnx));
		}

		private void DefinePattern48(){
			this.P48 = this.AddPattern("M52");
			this.Pattern48_Part1();
		}
		/// <summary>
		/// Category code 'K' carries the BR-IC identifiers. Rule identifiers do not always repeat
		/// the code letter ('K' gives IC, 'L' gives AF, 'M' gives AG), so find a check by the code
		/// in the XPath rather than by its identifier prefix.
		/// </summary>
		private void Pattern48_Part1(){
			CompiledPattern pattern = this.P48;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", new XFunc(ft.nps.wny));
			rule.AddCheck(false, "BR-IC-04", "fatal", "[BR-IC-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", new XFunc(ft.nps.wob));
			rule.AddCheck(false, "BR-IC-07", "fatal", "[BR-IC-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", new XFunc(ft.nps.wof));
		}

		private void DefinePattern49(){
			this.P49 = this.AddPattern("M53");
			this.Pattern49_Part1();
		}
		/// <summary>
		/// 'L' maps to the BR-AF family. Like 'M', its rate check allows zero or a positive value,
		/// so only a negative rate would fail it.
		/// </summary>
		private void Pattern49_Part1(){
			CompiledPattern pattern = this.P49;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'L']", new XFunc(ft.nps.wog));
			rule.AddCheck(false, "BR-AF-04", "fatal", "[BR-AF-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.woj));
			rule.AddCheck(false, "BR-AF-07", "fatal", "[BR-AF-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IGIC\" the Document level charge VAT rate (BT-103) shall be 0 (zero) or greater than zero.", new XFunc(ft.nps.wom));
		}

		private void DefinePattern50(){
			this.P50 = this.AddPattern("M54");
			this.Pattern50_Part1();
		}
		/// <summary>
		/// Charge counterpart of Pattern41_Part1: the same category 'M' and the same BR-AG family,
		/// but with the 04/07 identifiers and indicator 'true'.
		/// </summary>
		private void Pattern50_Part1(){
			CompiledPattern pattern = this.P50;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'M']", new XFunc(ft.nps.won));
			rule.AddCheck(false, "BR-AG-04", "fatal", "[BR-AG-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.woq));
			rule.AddCheck(false, "BR-AG-07", "fatal", "[BR-AG-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IPSI\" the Document level charge VAT rate (BT-103) shall be 0 (zero) or greater than zero.", new XFunc(ft.nps.wot));
		}

		private void DefinePattern51(){
			this.P51 = this.AddPattern("M55");
			this.Pattern51_Part1();
		}
		/// <summary>
		/// Charge counterpart of Pattern42_Part1: again a single check, requiring that no rate be
		/// present, identified as BR-O-07 instead of BR-O-06.
		/// </summary>
		private void Pattern51_Part1(){
			CompiledPattern pattern = this.P51;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", new XFunc(ft.nps.wou));
			rule.AddCheck(false, "BR-O-07", "fatal", "[BR-O-07]-A Document level charge (BG-21) where the VAT category code (BT-102) is \"Not subject to VAT\" shall not contain a Document level charge VAT rate (BT-103).", new XFunc(ft.nps.wox));
		}

		private void DefinePattern52(){
			this.P52 = this.AddPattern("M56");
			this.Pattern52_Part1();
		}
		/// <summary>
		/// Standard-rated charges: as for allowances in Pattern43_Part1, the rate check requires a
		/// value strictly greater than zero.
		/// </summary>
		private void Pattern52_Part1(){
			CompiledPattern pattern = this.P52;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'S']", new XFunc(ft.nps.woy));
			rule.AddCheck(false, "BR-S-04", "fatal", "[BR-S-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wpb));
			rule.AddCheck(false, "BR-S-07", "fatal", "[BR-S-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Standard rated\" the Document level charge VAT rate (BT-103) shall be greater than zero.", new XFunc(ft.nps.wpe));
		}

		private void DefinePattern53(){
			this.P53 = this.AddPattern("M57");
			this.Pattern53_Part1();
		}
		/// <summary>
		/// Zero-rated charges mirror Pattern44_Part1 but select indicator 'true'. A document
		/// carrying both a zero-rated allowance and a zero-rated charge fires both rules, once for
		/// each matching CategoryTradeTax element.
		/// </summary>
		private void Pattern53_Part1(){
			CompiledPattern pattern = this.P53;
			CompiledRule rule = pattern.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'Z']", new XFunc(ft.nps.wpf));
			rule.AddCheck(false, "BR-Z-04", "fatal", "[BR-Z-04]-An Invoice that contains a Document level charge where the Document level charge VAT category code (BT-102) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", new XFunc(ft.nps.wpi));
			rule.AddCheck(false, "BR-Z-07", "fatal", "[BR-Z-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Zero rated\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", new XFunc(ft.nps.wpl));
		}

		/// <summary>
		/// Registers the pattern as 'M58', continuing the four-ahead numbering, and then fills it
		/// through Pattern54_Part1 in the same way as the earlier Define methods.
		/// </summary>
		private void DefinePattern54(){
			this.P54 = this.AddPattern("M58");
			this.Pattern54_Part1();
		}
	}
}
