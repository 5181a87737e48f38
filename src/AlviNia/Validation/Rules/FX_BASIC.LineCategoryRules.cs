/*
 * Registers part of a compiled validation rule set: each pattern holds one rule whose XPath
 * context selects trade-tax elements with one CategoryCode, plus the checks reported against every
 * node that context matches. Each DefinePatternN creates its pattern with AddPattern, stores it in
 * field PN, then calls PatternN_Part1, which reads that same field back, so the assignment has to
 * happen before the part method runs. Patterns 49 to 51 target VAT breakdowns under the header
 * trade settlement (codes L, M, O). Patterns 52 to 60 target tax elements on individual invoice
 * lines (codes AE, E, G, K, L, M, O, S, Z). Every check here is added with false as its first
 * argument and the severity "fatal", followed by a rule identifier and the message text.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{
	using System;
	using System.Globalization;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Linq;
	
	internal partial class FX_BASIC : CompiledRuleSet
	{
		/// <summary>
		/// Adds the header-level rule for category code L to P49, so P49 must already hold the
		/// pattern returned by AddPattern, in the same way DefinePattern50 sets P50 before calling
		/// Pattern50_Part1.
		/// </summary>
		private void Pattern49_Part1()
		{
			// The pattern is read from the field rather than passed in, so calling this part
			// method before its pattern is created would add the rule to whatever P49 holds at
			// that moment.
			CompiledPattern ruleSetGroup = this.P49;
			// The leading // lets the context match a breakdown at any depth, and the predicate
			// holds if any CategoryCode child has exactly the string value L. A breakdown coded
			// "l" or " L" does not match, and none of the three checks below is evaluated for it.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L']", fq.jpd.mhx);
			// The three checks are registered in this order on the one rule, and each carries its
			// rule identifier in the message text as well as in the second argument.
			r.AddCheck(false, "BR-AF-08", "fatal", "[BR-AF-08]-For each different value of VAT category rate (BT-119) where the VAT category code (BT-118) is \"IGIC\", the VAT category taxable amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoice line net amounts (BT-131) plus the sum of document level charge amounts (BT-99) minus the sum of document level allowance amounts (BT-92) where the VAT category code (BT-151, BT-102, BT-95) is \"IGIC\" and the VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119).", fq.jpd.mhz);
			r.AddCheck(false, "BR-AF-09", "fatal", "[BR-AF-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IGIC\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", fq.jpd.mil);
			// The message texts identify code L as IGIC, which is why these checks refer to IGIC
			// rather than to the letter that the context tests.
			r.AddCheck(false, "BR-AF-10", "fatal", "[BR-AF-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IGIC\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).", fq.jpd.mim);
		}
		
		/// <summary>
		/// Creates pattern 50 and fills it. The label passed to AddPattern is four ahead of the
		/// pattern number throughout this file, so P50 gets M54 and P61 gets M65.
		/// </summary>
		private void DefinePattern50()
		{
			this.P50 = this.AddPattern("M54");
			// Runs only after P50 has been assigned on the line above, because Pattern50_Part1
			// reads P50 to find its target pattern.
			this.Pattern50_Part1();
		}
		
		private void Pattern50_Part1()
		{
			CompiledPattern ruleSetGroup = this.P50;
			// Same header breakdown path as pattern 49, but the predicate selects CategoryCode M,
			// which the messages call IPSI.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M']", fq.jpd.mio);
			r.AddCheck(false, "BR-AG-08", "fatal", "[BR-AG-08]-For each different value of VAT category rate (BT-119) where the VAT category code (BT-118) is \"IPSI\", the VAT category taxable amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoice line net amounts (BT-131) plus the sum of document level charge amounts (BT-99) minus the sum of document level allowance amounts (BT-92) where the VAT category code (BT-151, BT-102, BT-95) is \"IPSI\" and the VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119).", fq.jpd.miq);
			r.AddCheck(false, "BR-AG-09", "fatal", "[BR-AG-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IPSI\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", fq.jpd.mjd);
			r.AddCheck(false, "BR-AG-10", "fatal", "[BR-AG-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IPSI\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).", fq.jpd.mje);
		}
		
		private void DefinePattern51()
		{
			this.P51 = this.AddPattern("M55");
			this.Pattern51_Part1();
		}
		
		private void Pattern51_Part1()
		{
			CompiledPattern ruleSetGroup = this.P51;
			// Category O, "Not subject to VAT", gets seven checks here, compared with three for L
			// and M, because it also carries invoice-wide restrictions.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", fq.jpd.mjf);
			r.AddCheck(false, "BR-O-08", "fatal", "[BR-O-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \" Not subject to VAT\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Not subject to VAT\".", fq.jpd.mjh);
			// Unlike BR-AF-09 and BR-AG-09, which tie the tax amount to taxable amount times rate,
			// this check requires the tax amount to be zero.
			r.AddCheck(false, "BR-O-09", "fatal", "[BR-O-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Not subject to VAT\" shall be 0 (zero).", fq.jpd.mjq);
			r.AddCheck(false, "BR-O-10", "fatal", "[BR-O-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \" Not subject to VAT\" shall have a VAT exemption reason code (BT-121), meaning \" Not subject to VAT\" or a VAT exemption reason text (BT-120) \" Not subject to VAT\" (or the equivalent standard text in another language).", fq.jpd.mjr);
			// BR-O-11 to BR-O-14 describe the whole invoice (other breakdowns, lines, allowances
			// and charges), yet they are registered on the same per-breakdown context as the
			// checks above.
			r.AddCheck(false, "BR-O-11", "fatal", "[BR-O-11]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain other VAT breakdown groups (BG-23).", fq.jpd.mjs);
			r.AddCheck(false, "BR-O-12", "fatal", "[BR-O-12]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is not \"Not subject to VAT\".", fq.jpd.mju);
			r.AddCheck(false, "BR-O-13", "fatal", "[BR-O-13]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level allowances (BG-20) where Document level allowance VAT category code (BT-95) is not \"Not subject to VAT\".", fq.jpd.mjw);
			r.AddCheck(false, "BR-O-14", "fatal", "[BR-O-14]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level charges (BG-21) where Document level charge VAT category code (BT-102) is not \"Not subject to VAT\".", fq.jpd.mjy);
		}
		
		private void DefinePattern52()
		{
			this.P52 = this.AddPattern("M56");
			this.Pattern52_Part1();
		}
		
		/// <summary>
		/// From here on, each pattern targets tax elements on invoice lines rather than header
		/// breakdowns, and each adds exactly two checks: a seller or buyer identifier requirement
		/// and a rate requirement.
		/// </summary>
		private void Pattern52_Part1()
		{
			CompiledPattern ruleSetGroup = this.P52;
			// The path goes through IncludedSupplyChainTradeLineItem and
			// SpecifiedLineTradeSettlement, so each line's tax element is its own context node.
			// For example, an invoice with three lines coded AE yields three matches, and both
			// checks are evaluated for each.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'AE']", fq.jpd.mka);
			r.AddCheck(false, "BR-AE-02", "fatal", "[BR-AE-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", fq.jpd.mkc);
			// AE, E, G, K and Z lines all require an item VAT rate of 0, so their rate checks
			// follow this one.
			r.AddCheck(false, "BR-AE-05", "fatal", "[BR-AE-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", fq.jpd.mkg);
		}
		
		private void DefinePattern53()
		{
			this.P53 = this.AddPattern("M57");
			this.Pattern53_Part1();
		}
		
		private void Pattern53_Part1()
		{
			CompiledPattern ruleSetGroup = this.P53;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'E']", fq.jpd.mkh);
			r.AddCheck(false, "BR-E-02", "fatal", "[BR-E-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mkk);
			r.AddCheck(false, "BR-E-05", "fatal", "[BR-E-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\", the Invoiced item VAT rate (BT-152) shall be 0 (zero).", fq.jpd.mkn);
		}
		
		private void DefinePattern54()
		{
			this.P54 = this.AddPattern("M58");
			this.Pattern54_Part1();
		}
		
		private void Pattern54_Part1()
		{
			CompiledPattern ruleSetGroup = this.P54;
			// Category G's identifier check accepts the Seller VAT identifier or the tax
			// representative identifier, without the Seller tax registration identifier that E, L,
			// M, S and Z also accept.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'G']", fq.jpd.mko);
			r.AddCheck(false, "BR-G-02", "fatal", "[BR-G-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mkq);
			r.AddCheck(false, "BR-G-05", "fatal", "[BR-G-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", fq.jpd.mkt);
		}
		
		private void DefinePattern55()
		{
			this.P55 = this.AddPattern("M59");
			this.Pattern55_Part1();
		}
		
		private void Pattern55_Part1()
		{
			CompiledPattern ruleSetGroup = this.P55;
			// Category K's identifier check also requires the Buyer VAT identifier, as AE does. E,
			// G, L, M, S and Z name only seller-side identifiers.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'K']", fq.jpd.mku);
			r.AddCheck(false, "BR-IC-02", "fatal", "[BR-IC-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", fq.jpd.mkw);
			r.AddCheck(false, "BR-IC-05", "fatal", "[BR-IC-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intracommunity supply\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", fq.jpd.mla);
		}
		
		private void DefinePattern56()
		{
			this.P56 = this.AddPattern("M60");
			this.Pattern56_Part1();
		}
		
		private void Pattern56_Part1()
		{
			CompiledPattern ruleSetGroup = this.P56;
			// Code L appears again here, but on the line path. It is separate from pattern 49,
			// which tests the same code on header breakdowns.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L']", fq.jpd.mlb);
			r.AddCheck(false, "BR-AF-02", "fatal", "[BR-AF-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mld);
			// The rate rule for L requires a rate greater than zero, the opposite of the zero rate
			// required for AE, E, G, K and Z.
			r.AddCheck(false, "BR-AF-05", "fatal", "[BR-AF-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" the invoiced item VAT rate (BT-152) shall be greater than 0 (zero).", fq.jpd.mlg);
		}
		
		private void DefinePattern57()
		{
			this.P57 = this.AddPattern("M61");
			this.Pattern57_Part1();
		}
		
		private void Pattern57_Part1()
		{
			CompiledPattern ruleSetGroup = this.P57;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M']", fq.jpd.mlh);
			r.AddCheck(false, "BR-AG-02", "fatal", "[BR-AG-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mlj);
			// For code M the message allows a rate of zero or greater than zero, so it is looser
			// than both the L rule and the zero-rate rules.
			r.AddCheck(false, "BR-AG-05", "fatal", "[BR-AG-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" the Invoiced item VAT rate (BT-152) shall be 0 (zero) or greater than zero.", fq.jpd.mlm);
		}
		
		private void DefinePattern58()
		{
			this.P58 = this.AddPattern("M62");
			this.Pattern58_Part1();
		}
		
		private void Pattern58_Part1()
		{
			CompiledPattern ruleSetGroup = this.P58;
			// For code O the rate and identifier rules are prohibitions rather than requirements.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", fq.jpd.mln);
			r.AddCheck(false, "BR-O-02", "fatal", "[BR-O-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-46).", fq.jpd.mlp);
			// This check forbids an item VAT rate on the line entirely, rather than fixing its
			// value as the other line rate checks do.
			r.AddCheck(false, "BR-O-05", "fatal", "[BR-O-05]-An Invoice line (BG-25) where the VAT category code (BT-151) is \"Not subject to VAT\" shall not contain an Invoiced item VAT rate (BT-152).", fq.jpd.mlt);
		}
		
		private void DefinePattern59()
		{
			this.P59 = this.AddPattern("M63");
			this.Pattern59_Part1();
		}
		
		private void Pattern59_Part1()
		{
			CompiledPattern ruleSetGroup = this.P59;
			// Code S lines must carry a rate greater than zero, the same rate condition as code L.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'S']", fq.jpd.mlu);
			r.AddCheck(false, "BR-S-02", "fatal", "[BR-S-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mlw);
			r.AddCheck(false, "BR-S-05", "fatal", "[BR-S-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" the Invoiced item VAT rate (BT-152) shall be greater than zero.", fq.jpd.mlz);
		}
		
		private void DefinePattern60()
		{
			this.P60 = this.AddPattern("M64");
			this.Pattern60_Part1();
		}
		
		private void Pattern60_Part1()
		{
			CompiledPattern ruleSetGroup = this.P60;
			// Code Z lines must carry a rate of exactly zero, even though they require the same
			// seller identifiers as standard-rated S lines.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'Z']", fq.jpd.mma);
			r.AddCheck(false, "BR-Z-02", "fatal", "[BR-Z-02]-An Invoice that contains an Invoice line where the Invoiced item VAT category code (BT-151) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fq.jpd.mmc);
			r.AddCheck(false, "BR-Z-05", "fatal", "[BR-Z-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Zero rated\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", fq.jpd.mmf);
		}
		
		/// <summary>
		/// Creates pattern 61 under label M65, following the same order as the other DefinePattern
		/// methods: AddPattern first, then the part method that reads P61.
		/// </summary>
		private void DefinePattern61()
		{
			this.P61 = this.AddPattern("M65");
			this.Pattern61_Part1();
		}
	}
}

#pragma warning restore 1591
