/*
 * Registers the VAT and totals checks of a rule set. Each DefinePatternN creates a named pattern
 * through AddPattern and stores it in its PN field, then calls PatternN_Part1, which reads that
 * field back, adds one rule keyed by an XPath context and a handle from fp.hcn, and attaches that
 * rule's checks. The pattern names run four ahead of the method numbers, so DefinePattern27
 * registers "M31" and DefinePattern38 registers "M42". The rules cover document-level charge VAT
 * categories, header monetary totals, payment means and the header VAT breakdown for categories AE
 * and E, and every check is added with false first and "fatal" severity.
 */
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{

	internal partial class FX_BASICWL : CompiledRuleSet
	{

		/// <summary>
		/// Reads P26 instead of creating it, so P26 must already hold its pattern when this runs,
		/// as each DefinePatternN below arranges for its own field. The context is the tax category
		/// of a document-level charge (ChargeIndicator true) whose CategoryCode is M.
		/// </summary>
		private void Pattern26_Part1()
		{
			CompiledPattern p = this.P26;
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'M']", fp.hcn.ipr);
			// r2 is only a second name for r, not a new rule, so checks added through either name
			// attach to the same rule in the order written.
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-AG-04", "fatal", "[BR-AG-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.ipv);
			// BR-AG-07 allows a rate of zero or more, unlike BR-S-07 (greater than zero) and
			// BR-Z-07 (exactly zero) further down.
			r.AddCheck(false, "BR-AG-07", "fatal", "[BR-AG-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"IPSI\" the Document level charge VAT rate (BT-103) shall be 0 (zero) or greater than zero.", fp.hcn.ipy);
		}

		//START OF PATTERN: M31
		private void DefinePattern27()
		{
			// The field must be assigned before Part1 is called, because Part1 takes the pattern
			// from this.P27 rather than from a parameter; swapping these two lines would have
			// Part1 read the field before it is set.
			P27 = base.AddPattern("M31");
			Pattern27_Part1();
		}
		private void Pattern27_Part1()
		{
			CompiledPattern p = this.P27;
			// Same charge filter as the rule above, but for category O; its checks forbid seller
			// and buyer VAT identifiers and any rate at all.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'O']", fp.hcn.ipz);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-O-04", "fatal", "[BR-O-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-48).", fp.hcn.iqc);
			r.AddCheck(false, "BR-O-07", "fatal", "[BR-O-07]-A Document level charge (BG-21) where the VAT category code (BT-102) is \"Not subject to VAT\" shall not contain a Document level charge VAT rate (BT-103).", fp.hcn.iqg);
		}

		//START OF PATTERN: M32
		private void DefinePattern28()
		{
			P28 = base.AddPattern("M32");
			Pattern28_Part1();
		}
		private void Pattern28_Part1()
		{
			CompiledPattern p = this.P28;
			// Category S charges: one check requires a seller VAT or tax identifier, the other a
			// rate above zero, so a rate of 0 is rejected here though accepted for Z.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'S']", fp.hcn.iqh);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-S-04", "fatal", "[BR-S-04]-An Invoice that contains a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.iqk);
			r.AddCheck(false, "BR-S-07", "fatal", "[BR-S-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Standard rated\" the Document level charge VAT rate (BT-103) shall be greater than zero.", fp.hcn.iqn);
		}

		//START OF PATTERN: M33
		private void DefinePattern29()
		{
			P29 = base.AddPattern("M33");
			Pattern29_Part1();
		}
		private void Pattern29_Part1()
		{
			CompiledPattern p = this.P29;
			// Category Z charges keep the same identifier check as S, but BR-Z-07 pins the rate to
			// exactly 0.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='true']/ram:CategoryTradeTax[ram:CategoryCode = 'Z']", fp.hcn.iqo);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-Z-04", "fatal", "[BR-Z-04]-An Invoice that contains a Document level charge where the Document level charge VAT category code (BT-102) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", fp.hcn.iqr);
			r.AddCheck(false, "BR-Z-07", "fatal", "[BR-Z-07]-In a Document level charge (BG-21) where the Document level charge VAT category code (BT-102) is \"Zero rated\" the Document level charge VAT rate (BT-103) shall be 0 (zero).", fp.hcn.iqu);
		}

		//START OF PATTERN: M34
		private void DefinePattern30()
		{
			P30 = base.AddPattern("M34");
			Pattern30_Part1();
		}
		private void Pattern30_Part1()
		{
			CompiledPattern p = this.P30;
			// The context has no predicate, so every header monetary summation node anywhere in
			// the document is a context. All nineteen checks below share this one rule.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation", fp.hcn.iqv);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-12", "fatal", "[BR-12]-An Invoice shall have the Sum of Invoice line net amount (BT-106).", fp.hcn.iqw);
			r.AddCheck(false, "BR-13", "fatal", "[BR-13]-An Invoice shall have the Invoice total amount without VAT (BT-109).", fp.hcn.iqx);
			r.AddCheck(false, "BR-14", "fatal", "[BR-14]-An Invoice shall have the Invoice total amount with VAT (BT-112).", fp.hcn.iqy);
			r.AddCheck(false, "BR-15", "fatal", "[BR-15]-An Invoice shall have the Amount due for payment (BT-115).", fp.hcn.iqz);
			r.AddCheck(false, "BR-CO-11", "fatal", "[BR-CO-11]-Sum of allowances on document level (BT-107) = Σ Document level allowance amount (BT-92).", fp.hcn.ira);
			r.AddCheck(false, "BR-CO-12", "fatal", "[BR-CO-12]-Sum of charges on document level (BT-108) = Σ Document level charge amount (BT-99).", fp.hcn.ird);
			// Worked example: lines summing 100.00, allowances 10.00 and charges 5.00 give a total
			// without VAT of 100.00 - 10.00 + 5.00 = 95.00.
			r.AddCheck(false, "BR-CO-13", "fatal", "[BR-CO-13]-Invoice total amount without VAT (BT-109) = Σ Invoice line net amount (BT-131) - Sum of allowances on document level (BT-107) + Sum of charges on document level (BT-108).", fp.hcn.irg);
			r.AddCheck(false, "BR-CO-15", "fatal", "[BR-CO-15]-Invoice total amount with VAT (BT-112) = Invoice total amount without VAT (BT-109) + Invoice total VAT amount (BT-110).", fp.hcn.irt);
			// Worked example: total with VAT 119.00, paid 50.00 and rounding 0.01 give an amount
			// due of 119.00 - 50.00 + 0.01 = 69.01.
			r.AddCheck(false, "BR-CO-16", "fatal", "[BR-CO-16]-Amount due for payment (BT-115) = Invoice total amount with VAT (BT-112) -Paid amount (BT-113) +Rounding amount (BT-114).", fp.hcn.isc);
			// BR-DEC-09 through BR-DEC-18 each cap one summation amount at two decimals, so 10.005
			// would fail while 10.00 and 10 pass.
			r.AddCheck(false, "BR-DEC-09", "fatal", "[BR-DEC-09]-The allowed maximum number of decimals for the Sum of Invoice line net amount (BT-106) is 2.", fp.hcn.isq);
			r.AddCheck(false, "BR-DEC-10", "fatal", "[BR-DEC-10]-The allowed maximum number of decimals for the Sum of allowances on document level (BT-107) is 2.", fp.hcn.isr);
			r.AddCheck(false, "BR-DEC-11", "fatal", "[BR-DEC-11]-The allowed maximum number of decimals for the Sum of charges on document level (BT-108) is 2.", fp.hcn.iss);
			r.AddCheck(false, "BR-DEC-12", "fatal", "[BR-DEC-12]-The allowed maximum number of decimals for the Invoice total amount without VAT (BT-109) is 2.", fp.hcn.ist);
			r.AddCheck(false, "BR-DEC-13", "fatal", "[BR-DEC-13]-The allowed maximum number of decimals for the Invoice total VAT amount (BT-110) is 2.", fp.hcn.isu);
			r.AddCheck(false, "BR-DEC-14", "fatal", "[BR-DEC-14]-The allowed maximum number of decimals for the Invoice total amount with VAT (BT-112) is 2.", fp.hcn.isw);
			r.AddCheck(false, "BR-DEC-15", "fatal", "[BR-DEC-15]-The allowed maximum number of decimals for the Invoice total VAT amount in accounting currency (BT-111) is 2.", fp.hcn.isx);
			r.AddCheck(false, "BR-DEC-16", "fatal", "[BR-DEC-16]-The allowed maximum number of decimals for the Paid amount (BT-113) is 2.", fp.hcn.isz);
			r.AddCheck(false, "BR-DEC-17", "fatal", "[BR-DEC-17]-The allowed maximum number of decimals for the Rounding amount (BT-114) is 2.", fp.hcn.ita);
			r.AddCheck(false, "BR-DEC-18", "fatal", "[BR-DEC-18]-The allowed maximum number of decimals for the Amount due for payment (BT-115) is 2.", fp.hcn.itb);
			// BR-53 is conditional: it applies only when a VAT accounting currency code is
			// present.
			r.AddCheck(false, "BR-53", "fatal", "[BR-53]-If the VAT accounting currency code (BT-6) is present, then the Invoice total VAT amount in accounting currency (BT-111) shall be provided.", fp.hcn.itc);
		}

		//START OF PATTERN: M35
		private void DefinePattern31()
		{
			P31 = base.AddPattern("M35");
			Pattern31_Part1();
		}
		private void Pattern31_Part1()
		{
			CompiledPattern p = this.P31;
			// The predicate keeps only a TaxTotalAmount whose currencyID equals the invoice
			// currency code, so a second total in another currency is not a context and is left
			// out of the BR-CO-14 sum comparison.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode]", fp.hcn.itd);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-CO-14", "fatal", "[BR-CO-14]-Invoice total VAT amount (BT-110) = Σ VAT category tax amount (BT-117).", fp.hcn.itf);
		}

		//START OF PATTERN: M36
		private void DefinePattern32()
		{
			P32 = base.AddPattern("M36");
			Pattern32_Part1();
		}
		private void Pattern32_Part1()
		{
			CompiledPattern p = this.P32;
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans", fp.hcn.itg);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-49", "fatal", "[BR-49]-A Payment instruction (BG-16) shall specify the Payment means type code (BT-81).", fp.hcn.ith);
			// Attached to each payment means node, so an invoice with several payment means has
			// the rule evaluated once per node.
			r.AddCheck(false, "CII-SR-464", "fatal", "[CII-SR-464]-Only one BT-86 element is allowed on an invoice.", fp.hcn.iti);
		}

		//START OF PATTERN: M37
		private void DefinePattern33()
		{
			P33 = base.AddPattern("M37");
			Pattern33_Part1();
		}
		private void Pattern33_Part1()
		{
			CompiledPattern p = this.P33;
			// The comparison is an exact string test on TypeCode, so a code written as " 30 " with
			// spaces does not select its account here, while the M38 rule below trims it first.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans[ram:TypeCode='30' or ram:TypeCode='58']/ram:PayeePartyCreditorFinancialAccount", fp.hcn.itj);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-50", "fatal", "[BR-50]-A Payment account identifier (BT-84) shall be present if Credit transfer (BG-16) information is provided in the Invoice.", fp.hcn.itl);
			r.AddCheck(false, "BR-61", "fatal", "[BR-61]-If the Payment means type code (BT-81) means SEPA credit transfer, Local credit transfer or Non-SEPA international credit transfer, the Payment account identifier (BT-84) shall be present.", fp.hcn.itm);
		}

		//START OF PATTERN: M38
		private void DefinePattern34()
		{
			P34 = base.AddPattern("M38");
			Pattern34_Part1();
		}
		private void Pattern34_Part1()
		{
			CompiledPattern p = this.P34;
			// In the C# literal "\\s" becomes the regex \s, so tokenize yields "30" and "58";
			// normalize-space trims TypeCode before the comparison, so " 58 " matches. The
			// some/satisfies form and tokenize belong to XPath 2.0, so the evaluator must support
			// them.
			CompiledRule r = p.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans[some $code in tokenize('30 58', '\\s')  satisfies normalize-space(ram:TypeCode) = $code]", fp.hcn.itn);
			CompiledRule r2 = r;
			r2.AddCheck(false, "CII-SR-470", "fatal", "[CII-SR-470]-Either the IBAN or a Proprietary ID (BT-84) shall be used.", fp.hcn.itq);
		}

		//START OF PATTERN: M39
		private void DefinePattern35()
		{
			P35 = base.AddPattern("M39");
			Pattern35_Part1();
		}
		private void Pattern35_Part1()
		{
			CompiledPattern p = this.P35;
			// Context is the header trade settlement itself, so BR-CO-18 is checked once per
			// settlement node, whether or not any breakdown exists.
			CompiledRule r = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", fp.hcn.itr);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-CO-18", "fatal", "[BR-CO-18]-An Invoice shall at least have one VAT breakdown group (BG-23).", fp.hcn.its);
		}

		//START OF PATTERN: M40
		private void DefinePattern36()
		{
			P36 = base.AddPattern("M40");
			Pattern36_Part1();
		}
		private void Pattern36_Part1()
		{
			CompiledPattern p = this.P36;
			// The context is the CategoryCode element itself, filtered by [. = 'AE'], not its
			// ApplicableTradeTax parent, so the checks are evaluated relative to the code node.
			CompiledRule r = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'AE']", fp.hcn.itt);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-AE-09", "fatal", "[BR-AE-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Reverse charge\" shall be 0 (zero).", fp.hcn.itw);
			r.AddCheck(false, "BR-AE-10", "fatal", "[BR-AE-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Reverse charge\" shall have a VAT exemption reason code (BT-121), meaning \"Reverse charge\" or the VAT exemption reason text (BT-120) \"Reverse charge\" (or the equivalent standard text in another language).", fp.hcn.itx);
		}

		//START OF PATTERN: M41
		private void DefinePattern37()
		{
			P37 = base.AddPattern("M41");
			Pattern37_Part1();
		}
		private void Pattern37_Part1()
		{
			CompiledPattern p = this.P37;
			// Same shape as the AE rule, for category E; BR-E-10 accepts either a reason code or a
			// reason text, while BR-AE-10 names the "Reverse charge" meaning.
			CompiledRule r = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'E']", fp.hcn.ity);
			CompiledRule r2 = r;
			r2.AddCheck(false, "BR-E-09", "fatal", "[BR-E-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) equals \"Exempt from VAT\" shall equal 0 (zero).", fp.hcn.iua);
			r.AddCheck(false, "BR-E-10", "fatal", "[BR-E-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Exempt from VAT\" shall have a VAT exemption reason code (BT-121) or a VAT exemption reason text (BT-120).", fp.hcn.iub);
		}

		//START OF PATTERN: M42
		private void DefinePattern38()
		{
			// Follows the same order as every define step above: assign P38 first, then run its
			// Part1, which reads P38.
			P38 = base.AddPattern("M42");
			Pattern38_Part1();
		}
	}
}
