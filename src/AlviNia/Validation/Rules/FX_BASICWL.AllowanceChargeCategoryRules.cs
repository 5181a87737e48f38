/*
 * Registers the validation rules for document-level allowance and charge elements of a Cross
 * Industry Invoice, grouped by VAT category code. Each DefinePatternN method creates a pattern
 * through AddPattern, stores it in field PN, and then calls PatternN_Part1. That method reads the
 * field back, adds one rule whose XPath context selects the matching tax nodes, and attaches two
 * checks to it. Each check carries a rule identifier, the severity "fatal", a message and an
 * expression object taken from fp.hcn. No invoice is evaluated in these methods; they only fill in
 * patterns, rules and checks.
 */
namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASICWL : CompiledRuleSet
	{
		/// <summary>
		/// Reads P11, so that field must already hold its pattern when this runs. The rule context
		/// matches every SpecifiedTradeAllowanceCharge anywhere in the document, with no
		/// ChargeIndicator predicate. The four checks below therefore apply to allowances (BG-20)
		/// and charges (BG-21) alike.
		/// </summary>
		private void Pattern11_Part1()
		{
			CompiledPattern p = P11;
			// AddRule returns the rule so checks can be attached to it in the order written. The
			// fp.hcn member passed here belongs to the rule itself, while each check receives its
			// own member.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge", fp.hcn.ilj);
			// Every check in these methods passes false as its first argument and "fatal" as its
			// severity. The identifier is repeated at the start of the message text, so a reported
			// message can be traced back to the check that produced it.
			r.AddCheck(false, "CII-SR-472", "fatal", "[CII-SR-472]-Each Specified Trade Allowance Charge (BG-20)(BG-21) should contain a VAT rate (BT-96).", fp.hcn.ilk);
			r.AddCheck(false, "CII-SR-471", "fatal", "[CII-SR-471]-Each Specified Trade Allowance Charge (BG-20)(BG-21) shall contain a VAT category code (BT-95).", fp.hcn.ill);
			r.AddCheck(false, "CII-SR-473", "fatal", "[CII-SR-473] - ActualAmount should exist maximum once", fp.hcn.ilm);
			r.AddCheck(false, "CII-SR-463", "fatal", "[CII-SR-463]-Each Specified Trade Allowance Charge (BG-20)(BG-21) shall contain a Charge Indicator.", fp.hcn.iln);
		}
		
		/// <summary>
		/// Pattern keys run four ahead of the field numbers: P12 is registered as M16, and the same
		/// offset holds through P26 as M30.
		/// </summary>
		private void DefinePattern12()
		{
			// The assignment has to come before the Part1 call, because Pattern12_Part1 takes its
			// pattern from P12 rather than from a parameter. With the two lines swapped, the rule
			// would be added to whatever P12 held before.
			P12 = AddPattern("M16");
			Pattern12_Part1();
		}
		
		private void Pattern12_Part1()
		{
			CompiledPattern p = P12;
			// The predicate Indicator='false' limits the context to allowances. The trailing
			// CategoryTradeTax step makes the tax element itself the context node, so checks are
			// evaluated relative to it rather than to the allowance. Both tests are exact XPath
			// string comparisons: an indicator written as "0", or a code written as "ae", matches
			// no rule here. Example: an allowance with Indicator 'false' and code 'S' skips this
			// rule and is matched by P19's rule instead.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'AE']", fp.hcn.ilo);
			// Each category pattern pairs two checks. One concerns which seller or buyer
			// identifiers the invoice carries, and the other concerns the allowance VAT rate.
			r.AddCheck(false, "BR-AE-03", "fatal", "[BR-AE-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", fp.hcn.ilr);
			r.AddCheck(false, "BR-AE-06", "fatal", "[BR-AE-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Reverse charge\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fp.hcn.ilv);
		}
		
		private void DefinePattern13()
		{
			P13 = AddPattern("M17");
			Pattern13_Part1();
		}
		
		private void Pattern13_Part1()
		{
			CompiledPattern p = P13;
			// This has the same shape as P12, with code 'E'. Between these patterns, only the
			// category literal, the fp.hcn members and the messages differ.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", fp.hcn.ilw);
			r.AddCheck(false, "BR-E-03", "fatal", "[BR-E-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ilz);
			r.AddCheck(false, "BR-E-06", "fatal", "[BR-E-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Exempt from VAT\", the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fp.hcn.imc);
		}
		
		private void DefinePattern14()
		{
			P14 = AddPattern("M18");
			Pattern14_Part1();
		}
		
		private void Pattern14_Part1()
		{
			CompiledPattern p = P14;
			// Code 'G' selects allowances whose tax category is export outside the EU. As with the
			// other codes, an allowance without a CategoryTradeTax child matches none of these
			// category rules.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", fp.hcn.imd);
			r.AddCheck(false, "BR-G-03", "fatal", "[BR-G-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", fp.hcn.imh);
			r.AddCheck(false, "BR-G-06", "fatal", "[BR-G-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Export outside the EU\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fp.hcn.imk);
		}
		
		private void DefinePattern15()
		{
			P15 = AddPattern("M19");
			Pattern15_Part1();
		}
		
		private void Pattern15_Part1()
		{
			CompiledPattern p = P15;
			// Code 'K' maps to messages prefixed BR-IC, so message identifiers do not always reuse
			// the code letter. Match a pattern to its category by the XPath literal, not by the BR
			// prefix.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", fp.hcn.iml);
			r.AddCheck(false, "BR-IC-03", "fatal", "[BR-IC-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fp.hcn.imo);
			r.AddCheck(false, "BR-IC-06", "fatal", "[BR-IC-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Intra-community supply\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fp.hcn.ims);
		}
		
		private void DefinePattern16()
		{
			P16 = AddPattern("M20");
			Pattern16_Part1();
		}
		
		private void Pattern16_Part1()
		{
			CompiledPattern p = P16;
			// Code 'L' pairs with BR-AF messages. Its rate check, like the one for 'M', accepts
			// zero as well as positive rates, unlike the zero-only categories.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'L']", fp.hcn.imt);
			r.AddCheck(false, "BR-AF-03", "fatal", "[BR-AF-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.imw);
			r.AddCheck(false, "BR-AF-06", "fatal", "[BR-AF-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IGIC\" the Document level allowance VAT rate (BT-96) shall be 0 (zero) or greater than zero.", fp.hcn.imz);
		}
		
		private void DefinePattern17()
		{
			P17 = AddPattern("M21");
			Pattern17_Part1();
		}
		
		private void Pattern17_Part1()
		{
			CompiledPattern p = P17;
			// Code 'M' pairs with BR-AG messages, the second category where the code letter and
			// the identifier prefix differ.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'M']", fp.hcn.ina);
			r.AddCheck(false, "BR-AG-03", "fatal", "[BR-AG-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ind);
			r.AddCheck(false, "BR-AG-06", "fatal", "[BR-AG-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"IPSI\" the Document level allowance VAT rate (BT-96) shall be 0 (zero) or greater than zero.", fp.hcn.ing);
		}
		
		private void DefinePattern18()
		{
			P18 = AddPattern("M22");
			Pattern18_Part1();
		}
		
		private void Pattern18_Part1()
		{
			CompiledPattern p = P18;
			// For code 'O', both checks require absence, of the identifiers and of the rate
			// element. Every other category here requires identifiers to be present and a rate to
			// be given.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", fp.hcn.inh);
			r.AddCheck(false, "BR-O-03", "fatal", "[BR-O-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-48).", fp.hcn.ink);
			r.AddCheck(false, "BR-O-06", "fatal", "[BR-O-06]-A Document level allowance (BG-20) where VAT category code (BT-95) is \"Not subject to VAT\" shall not contain a Document level allowance VAT rate (BT-96).", fp.hcn.ino);
		}
		
		private void DefinePattern19()
		{
			P19 = AddPattern("M23");
			Pattern19_Part1();
		}
		
		private void Pattern19_Part1()
		{
			CompiledPattern p = P19;
			// Code 'S' is the only allowance category whose rate check excludes zero.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'S']", fp.hcn.inq);
			r.AddCheck(false, "BR-S-03", "fatal", "[BR-S-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.inv);
			r.AddCheck(false, "BR-S-06", "fatal", "[BR-S-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Standard rated\" the Document level allowance VAT rate (BT-96) shall be greater than zero.", fp.hcn.iny);
		}
		
		private void DefinePattern20()
		{
			P20 = AddPattern("M24");
			Pattern20_Part1();
		}
		
		private void Pattern20_Part1()
		{
			CompiledPattern p = P20;
			// 'Z' is the last allowance category in this sequence. From P21 on, the same codes are
			// repeated for charges.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'Z']", fp.hcn.inz);
			r.AddCheck(false, "BR-Z-03", "fatal", "[BR-Z-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ioc);
			r.AddCheck(false, "BR-Z-06", "fatal", "[BR-Z-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Zero rated\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).", fp.hcn.iof);
		}
		
		private void DefinePattern21()
		{
			P21 = AddPattern("M25");
			Pattern21_Part1();
		}
		
		private void Pattern21_Part1()
		{
			CompiledPattern p = P21;
			// From here the predicate flips to Indicator='true', which selects document-level
			// charges. The messages refer to BT-102 and BT-103 instead of BT-95 and BT-96. The
			// identifier suffixes move from -03/-06 to -04/-07, so the allowance and charge
			// variants of a category stay distinguishable in reports.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'AE']", fp.hcn.iog);
			r.AddCheck(false, "BR-AE-04", "fatal", "[BR-AE-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", fp.hcn.ioj);
			r.AddCheck(false, "BR-AE-07", "fatal", "[BR-AE-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Reverse charge\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fp.hcn.ion);
		}
		
		private void DefinePattern22()
		{
			P22 = AddPattern("M26");
			Pattern22_Part1();
		}
		
		private void Pattern22_Part1()
		{
			CompiledPattern p = P22;
			// This is the charge counterpart of P13. An invoice with one exempt allowance and one
			// exempt charge triggers both patterns, each evaluated on its own tax node.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", fp.hcn.ioo);
			r.AddCheck(false, "BR-E-04", "fatal", "[BR-E-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ior);
			r.AddCheck(false, "BR-E-07", "fatal", "[BR-E-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Exempt from VAT\", the Document level charge VAT rate (BT-103) shall be 0 (zero).", fp.hcn.iou);
		}
		
		private void DefinePattern23()
		{
			P23 = AddPattern("M27");
			Pattern23_Part1();
		}
		
		private void Pattern23_Part1()
		{
			CompiledPattern p = P23;
			// This is the charge counterpart of P14, with identifiers BR-G-04 and BR-G-07.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", fp.hcn.iov);
			r.AddCheck(false, "BR-G-04", "fatal", "[BR-G-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ioy);
			r.AddCheck(false, "BR-G-07", "fatal", "[BR-G-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Export outside the EU\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fp.hcn.ipb);
		}
		
		private void DefinePattern24()
		{
			P24 = AddPattern("M28");
			Pattern24_Part1();
		}
		
		private void Pattern24_Part1()
		{
			CompiledPattern p = P24;
			// This is the charge counterpart of P15. Its identifier check also asks for the Buyer
			// VAT identifier, as the allowance variant does.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'K']", fp.hcn.ipc);
			r.AddCheck(false, "BR-IC-04", "fatal", "[BR-IC-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fp.hcn.ipf);
			r.AddCheck(false, "BR-IC-07", "fatal", "[BR-IC-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Intra-community supply\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fp.hcn.ipj);
		}
		
		private void DefinePattern25()
		{
			P25 = AddPattern("M29");
			Pattern25_Part1();
		}
		
		private void Pattern25_Part1()
		{
			CompiledPattern p = P25;
			// This is the charge counterpart of P16, with the same acceptance of zero or positive
			// rates.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'L']", fp.hcn.ipk);
			r.AddCheck(false, "BR-AF-04", "fatal", "[BR-AF-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ipn);
			r.AddCheck(false, "BR-AF-07", "fatal", "[BR-AF-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IGIC\" the Document level charge VAT rate (BT-103) shall be 0 (zero) or greater than zero.", fp.hcn.ipq);
		}
		
		private void DefinePattern26()
		{
			// Registers M30 in P26 before Pattern26_Part1 runs, keeping the same order as every
			// other Define method here.
			P26 = AddPattern("M30");
			Pattern26_Part1();
		}
	}
}
