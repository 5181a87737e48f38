/*
 * Builds part of a compiled validation rule set for cross-industry invoice XML. Each
 * DefinePatternNN method creates a pattern with AddPattern and stores it in a PNN member. Its
 * PatternNN_Part1 method then reads that member, attaches one rule with an XPath context, and adds
 * a series of checks to it. Every check here carries a rule ID, the flag false, the severity
 * "fatal", a message and a compiled test delegate. Each delegate is created on first use by
 * null-coalescing assignment on a member of fq, so later runs reuse the same XFunc instance.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
	
			// -------- PATTERNS -------- 
			
		private void Pattern39_Part1()
		{
			// Reads P39, which must already hold the pattern returned by AddPattern, as
			// DefinePattern40 arranges for P40; if P39 were still null the AddRule call below
			// would throw.
			CompiledPattern p = P39;
			// The leading // matches every SpecifiedTradeSettlementHeaderMonetarySummation element
			// at any depth. The delegate argument returns fq.kbi when it is already set; otherwise
			// it stores a new XFunc over fq.jpd.mbr there and returns it, so only the first call
			// allocates.
			CompiledRule rule = p.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation", (XFunc)(fq.kbi ?? (fq.kbi = new XFunc(fq.jpd.mbr))));
			// BR-CO-10 is attached straight to rule, and the checks in the braced blocks below go
			// to the same rule object, so all of them share this one context.
			rule.AddCheck(false, "BR-CO-10", "fatal","[BR-CO-10]-Sum of Invoice line net amount (BT-106) = Σ Invoice line net amount (BT-131).", (XFunc)(fq.kbj ?? (fq.kbj = new XFunc(fq.jpd.mbs))));
			{
				// The block only introduces a local alias for the same rule, so _rule.AddCheck
				// behaves exactly like rule.AddCheck. The braces let the next block reuse the name
				// _rule.
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-12", "fatal","[BR-12]-An Invoice shall have the Sum of Invoice line net amount (BT-106).", (XFunc)(fq.kbk ?? (fq.kbk = new XFunc(fq.jpd.mbt))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-13", "fatal","[BR-13]-An Invoice shall have the Invoice total amount without VAT (BT-109).", (XFunc)(fq.kbl ?? (fq.kbl = new XFunc(fq.jpd.mbu))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-14", "fatal","[BR-14]-An Invoice shall have the Invoice total amount with VAT (BT-112).", (XFunc)(fq.kbm ?? (fq.kbm = new XFunc(fq.jpd.mbv))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-15", "fatal","[BR-15]-An Invoice shall have the Amount due for payment (BT-115).", (XFunc)(fq.kbn ?? (fq.kbn = new XFunc(fq.jpd.mbw))));
			}
			{
				CompiledRule _rule = rule;
				// The arithmetic for BR-CO-11 and the totals checks after it sits in the delegates
				// behind the fq members, not in this registration. Editing a message string
				// changes only the reported text, not what is tested.
				_rule.AddCheck(false, "BR-CO-11", "fatal","[BR-CO-11]-Sum of allowances on document level (BT-107) = Σ Document level allowance amount (BT-92).", (XFunc)(fq.kbq ?? (fq.kbq = new XFunc(fq.jpd.mbx))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-CO-12", "fatal","[BR-CO-12]-Sum of charges on document level (BT-108) = Σ Document level charge amount (BT-99).", (XFunc)(fq.kbt ?? (fq.kbt = new XFunc(fq.jpd.mca))));
			}
			{
				CompiledRule _rule = rule;
				// Per the message, line nets of 100.00 and 50.00 with allowances of 10.00 and
				// charges of 5.00 require BT-109 = 150.00 - 10.00 + 5.00 = 145.00. The calculation
				// itself is done by fq.jpd.mcd.
				_rule.AddCheck(false, "BR-CO-13", "fatal","[BR-CO-13]-Invoice total amount without VAT (BT-109) = Σ Invoice line net amount (BT-131) - Sum of allowances on document level (BT-107) + Sum of charges on document level (BT-108).", (XFunc)(fq.kcg ?? (fq.kcg = new XFunc(fq.jpd.mcd))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-CO-15", "fatal","[BR-CO-15]-Invoice total amount with VAT (BT-112) = Invoice total amount without VAT (BT-109) + Invoice total VAT amount (BT-110).", (XFunc)(fq.kcp ?? (fq.kcp = new XFunc(fq.jpd.mcq))));
			}
			{
				CompiledRule _rule = rule;
				// Per the message, a total with VAT of 121.00, a paid amount of 21.00 and rounding
				// of 0.01 require an amount due of 121.00 - 21.00 + 0.01 = 100.01.
				_rule.AddCheck(false, "BR-CO-16", "fatal","[BR-CO-16]-Amount due for payment (BT-115) = Invoice total amount with VAT (BT-112) -Paid amount (BT-113) +Rounding amount (BT-114).", (XFunc)(fq.kdc ?? (fq.kdc = new XFunc(fq.jpd.mcz))));
			}
			{
				CompiledRule _rule = rule;
				// BR-DEC-09 through BR-DEC-18 state the same two-decimal limit, but each gets its
				// own delegate member, so each amount element is tested separately. Per the
				// messages, 10.125 exceeds the limit while 10.12 passes.
				_rule.AddCheck(false, "BR-DEC-09", "fatal","[BR-DEC-09]-The allowed maximum number of decimals for the Sum of Invoice line net amount (BT-106) is 2.", (XFunc)(fq.kdd ?? (fq.kdd = new XFunc(fq.jpd.mdm))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-10", "fatal","[BR-DEC-10]-The allowed maximum number of decimals for the Sum of allowances on document level (BT-107) is 2.", (XFunc)(fq.kde ?? (fq.kde = new XFunc(fq.jpd.mdn))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-11", "fatal","[BR-DEC-11]-The allowed maximum number of decimals for the Sum of charges on document level (BT-108) is 2.", (XFunc)(fq.kdg ?? (fq.kdg = new XFunc(fq.jpd.mdo))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-12", "fatal","[BR-DEC-12]-The allowed maximum number of decimals for the Invoice total amount without VAT (BT-109) is 2.", (XFunc)(fq.kdh ?? (fq.kdh = new XFunc(fq.jpd.mdp))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-13", "fatal","[BR-DEC-13]-The allowed maximum number of decimals for the Invoice total VAT amount (BT-110) is 2.", (XFunc)(fq.kdj ?? (fq.kdj = new XFunc(fq.jpd.mdq))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-14", "fatal","[BR-DEC-14]-The allowed maximum number of decimals for the Invoice total amount with VAT (BT-112) is 2.", (XFunc)(fq.kdk ?? (fq.kdk = new XFunc(fq.jpd.mds))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-15", "fatal","[BR-DEC-15]-The allowed maximum number of decimals for the Invoice total VAT amount in accounting currency (BT-111) is 2.", (XFunc)(fq.kdm ?? (fq.kdm = new XFunc(fq.jpd.mdt))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-16", "fatal","[BR-DEC-16]-The allowed maximum number of decimals for the Paid amount (BT-113) is 2.", (XFunc)(fq.kdn ?? (fq.kdn = new XFunc(fq.jpd.mdv))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-17", "fatal","[BR-DEC-17]-The allowed maximum number of decimals for the Rounding amount (BT-114) is 2.", (XFunc)(fq.kdo ?? (fq.kdo = new XFunc(fq.jpd.mdw))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-DEC-18", "fatal","[BR-DEC-18]-The allowed maximum number of decimals for the Amount due for payment (BT-115) is 2.", (XFunc)(fq.kdp ?? (fq.kdp = new XFunc(fq.jpd.mdx))));
			}
			// BR-53 is conditional per its message: BT-111 is demanded only when BT-6 is present,
			// so an invoice without BT-6 satisfies it.
			rule.AddCheck(false, "BR-53", "fatal","[BR-53]-If the VAT accounting currency code (BT-6) is present, then the Invoice total VAT amount in accounting currency (BT-111) shall be provided.", (XFunc)(fq.kdq ?? (fq.kdq = new XFunc(fq.jpd.mdy))));
		}
			// -------- PATTERN 40 --------
			
		private void DefinePattern40()
		{
			// P40 is assigned before Pattern40_Part1 runs because that method reads P40; swapping
			// the two lines would leave p null. The label "M44" does not follow the pattern
			// number.
			P40 = AddPattern("M44");
			Pattern40_Part1();
		}
			
		private void Pattern40_Part1()
		{
			CompiledPattern p = P40;
			// The predicate keeps only TaxTotalAmount elements whose currencyID equals the invoice
			// currency code. With InvoiceCurrencyCode EUR, an amount with currencyID="EUR" matches
			// and one with currencyID="SEK" does not.
			CompiledRule rule = p.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode]", (XFunc)(fq.kds ?? (fq.kds = new XFunc(fq.jpd.mdz))));
			// BR-CO-14 is therefore tied to the invoice-currency VAT total alone. When no
			// TaxTotalAmount carries the invoice currency, the rule context matches no node.
			rule.AddCheck(false, "BR-CO-14", "fatal","[BR-CO-14]-Invoice total VAT amount (BT-110) = Σ VAT category tax amount (BT-117).", (XFunc)(fq.kdt ?? (fq.kdt = new XFunc(fq.jpd.meb))));
		}
			// -------- PATTERN 41 --------
			
		private void DefinePattern41()
		{
			P41 = AddPattern("M45");
			Pattern41_Part1();
		}
			
		private void Pattern41_Part1()
		{
			CompiledPattern p = P41;
			// Matches every payment means element at any depth, so each payment instruction is a
			// separate context for the two checks below.
			CompiledRule rule = p.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans", (XFunc)(fq.kdu ?? (fq.kdu = new XFunc(fq.jpd.mec))));
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-49", "fatal","[BR-49]-A Payment instruction (BG-16) shall specify the Payment means type code (BT-81).", (XFunc)(fq.kdv ?? (fq.kdv = new XFunc(fq.jpd.med))));
			}
			// The message speaks of the whole invoice, while the rule context is each individual
			// payment means element.
			rule.AddCheck(false, "CII-SR-464", "fatal","[CII-SR-464]-Only one BT-86 element is allowed on an invoice.", (XFunc)(fq.kdw ?? (fq.kdw = new XFunc(fq.jpd.mee))));
		}
			// -------- PATTERN 42 --------
			
		private void DefinePattern42()
		{
			P42 = AddPattern("M46");
			Pattern42_Part1();
		}
			
		private void Pattern42_Part1()
		{
			CompiledPattern p = P42;
			// The context is the creditor account under a payment means whose TypeCode is exactly
			// '30' or '58', compared as untrimmed strings. If that account element is absent,
			// nothing matches and BR-50 and BR-61 are not applied to that payment means.
			CompiledRule rule = p.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans[ram:TypeCode='30' or ram:TypeCode='58']/ram:PayeePartyCreditorFinancialAccount", (XFunc)(fq.kdy ?? (fq.kdy = new XFunc(fq.jpd.mef))));
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-50", "fatal","[BR-50]-A Payment account identifier (BT-84) shall be present if Credit transfer (BG-16) information is provided in the Invoice.", (XFunc)(fq.kdz ?? (fq.kdz = new XFunc(fq.jpd.meh))));
			}
			// BR-61 shares the account-level context with BR-50, so both depend on the same
			// TypeCode filter in the rule path.
			rule.AddCheck(false, "BR-61", "fatal","[BR-61]-If the Payment means type code (BT-81) means SEPA credit transfer, Local credit transfer or Non-SEPA international credit transfer, the Payment account identifier (BT-84) shall be present.", (XFunc)(fq.kea ?? (fq.kea = new XFunc(fq.jpd.mei))));
		}
			// -------- PATTERN 43 --------
			
		private void DefinePattern43()
		{
			// P43 is set from AddPattern("M47") before Pattern43_Part1 reads it, in the same order
			// as the other Define methods.
			P43 = AddPattern("M47");
			Pattern43_Part1();
		}
			
		private void Pattern43_Part1()
		{
			CompiledPattern p = P43;
			// tokenize('30 58', '\\s') splits on whitespace into '30' and '58'; the C# escape
			// yields the regex \s. normalize-space trims TypeCode before the comparison, so a code
			// written ' 30 ' matches here although it fails the exact comparison in Pattern42. The
			// context is the payment means element itself, not its account.
			CompiledRule rule = p.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans[some $code in tokenize('30 58', '\\s')  satisfies normalize-space(ram:TypeCode) = $code]", (XFunc)(fq.ked ?? (fq.ked = new XFunc(fq.jpd.mej))));
			rule.AddCheck(false, "BR-CO-27", "fatal","[BR-CO-27]-Either the IBAN or a Proprietary ID (BT-84) shall be used.", (XFunc)(fq.kee ?? (fq.kee = new XFunc(fq.jpd.mem))));
		}
			// -------- PATTERN 44 --------
			
		private void DefinePattern44()
		{
			// The same ordering applies here: P44 gets its pattern before Pattern44_Part1 reads
			// it.
			P44 = AddPattern("M48");
			Pattern44_Part1();
		}
			
		private void Pattern44_Part1()
		{
			CompiledPattern p = P44;
			// Matches the header trade settlement under each supply chain trade transaction, so
			// BR-CO-18 is tested once per settlement element, not once per tax group.
			CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", (XFunc)(fq.kef ?? (fq.kef = new XFunc(fq.jpd.men))));
			rule.AddCheck(false, "BR-CO-18", "fatal","[BR-CO-18]-An Invoice shall at least have one VAT breakdown group (BG-23).", (XFunc)(fq.keg ?? (fq.keg = new XFunc(fq.jpd.meo))));
		}
			// -------- PATTERN 45 --------
			
		private void DefinePattern45()
		{
			P45 = AddPattern("M49");
			Pattern45_Part1();
		}
			
		private void Pattern45_Part1()
		{
			CompiledPattern p = P45;
			// The context node is the CategoryCode element itself, selected only when its string
			// value is exactly 'AE'. A code with surrounding spaces does not match, and tax groups
			// with other codes skip this rule. The checks therefore run once per header tax group
			// coded 'AE'.
			CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'AE']", (XFunc)(fq.kei ?? (fq.kei = new XFunc(fq.jpd.mep))));
			{
				CompiledRule _rule = rule;
				// Per the message, take 'AE' lines of 200.00 plus an 'S' line of 50.00, an 'AE'
				// allowance of 20.00 and an 'AE' charge of 5.00. The 'AE' taxable amount must then
				// be 200.00 - 20.00 + 5.00 = 185.00, and the 'S' line is ignored.
				_rule.AddCheck(false, "BR-AE-08", "fatal","[BR-AE-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Reverse charge\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Reverse charge\".", (XFunc)(fq.kfa ?? (fq.kfa = new XFunc(fq.jpd.mer))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-AE-09", "fatal","[BR-AE-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Reverse charge\" shall be 0 (zero).", (XFunc)(fq.kfb ?? (fq.kfb = new XFunc(fq.jpd.mfi))));
			}
			// Per the message, either a reason code or a reason text with the stated meaning
			// satisfies BR-AE-10.
			rule.AddCheck(false, "BR-AE-10", "fatal","[BR-AE-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Reverse charge\" shall have a VAT exemption reason code (BT-121), meaning \"Reverse charge\" or the VAT exemption reason text (BT-120) \"Reverse charge\" (or the equivalent standard text in another language).", (XFunc)(fq.kfc ?? (fq.kfc = new XFunc(fq.jpd.mfj))));
		}
			// -------- PATTERN 46 --------
			
		private void DefinePattern46()
		{
			P46 = AddPattern("M50");
			Pattern46_Part1();
		}
			
		private void Pattern46_Part1()
		{
			CompiledPattern p = P46;
			// This rule uses the same exact-match context as Pattern45, but for code 'E'. BR-E-10
			// accepts any reason code or text, unlike the fixed meanings required in the 'AE' and
			// 'G' patterns.
			CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'E']", (XFunc)(fq.kfe ?? (fq.kfe = new XFunc(fq.jpd.mfk))));
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-E-08", "fatal","[BR-E-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Exempt from VAT\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Exempt from VAT\".", (XFunc)(fq.kfv ?? (fq.kfv = new XFunc(fq.jpd.mfm))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-E-09", "fatal","[BR-E-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) equals \"Exempt from VAT\" shall equal 0 (zero).", (XFunc)(fq.kfw ?? (fq.kfw = new XFunc(fq.jpd.mgd))));
			}
			rule.AddCheck(false, "BR-E-10", "fatal","[BR-E-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Exempt from VAT\" shall have a VAT exemption reason code (BT-121) or a VAT exemption reason text (BT-120).", (XFunc)(fq.kfx ?? (fq.kfx = new XFunc(fq.jpd.mge))));
		}
			// -------- PATTERN 47 --------
			
		private void DefinePattern47()
		{
			// P47 is assigned from AddPattern("M51") before Pattern47_Part1 reads it.
			P47 = AddPattern("M51");
			Pattern47_Part1();
		}
			
		private void Pattern47_Part1()
		{
			CompiledPattern p = P47;
			// Selects header CategoryCode elements whose value is exactly 'G'. The three checks
			// below mirror the 'AE' and 'E' patterns for export outside the EU.
			CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'G']", (XFunc)(fq.kfz ?? (fq.kfz = new XFunc(fq.jpd.mgf))));
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-G-08", "fatal","[BR-G-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Export outside the EU\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Export outside the EU\".", (XFunc)(fq.kgq ?? (fq.kgq = new XFunc(fq.jpd.mgh))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-G-09", "fatal","[BR-G-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Export outside the EU\" shall be 0 (zero).", (XFunc)(fq.kgr ?? (fq.kgr = new XFunc(fq.jpd.mgy))));
			}
			rule.AddCheck(false, "BR-G-10", "fatal","[BR-G-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Export outside the EU\" shall have a VAT exemption reason code (BT-121), meaning \"Export outside the EU\" or the VAT exemption reason text (BT-120) \"Export outside the EU\" (or the equivalent standard text in another language).", (XFunc)(fq.kgs ?? (fq.kgs = new XFunc(fq.jpd.mgz))));
		}
			// -------- PATTERN 48 --------
			
		private void DefinePattern48()
		{
			P48 = AddPattern("M52");
			Pattern48_Part1();
		}
			
		private void Pattern48_Part1()
		{
			CompiledPattern p = P48;
			// The predicate is written [.= 'K'] without a space, but it is the same exact string
			// comparison used for 'AE', 'E' and 'G'.
			CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[.= 'K']", (XFunc)(fq.kgu ?? (fq.kgu = new XFunc(fq.jpd.mha))));
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-IC-08", "fatal","[BR-IC-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Intra-community supply\".", (XFunc)(fq.khl ?? (fq.khl = new XFunc(fq.jpd.mhc))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-IC-09", "fatal","[BR-IC-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" shall be 0 (zero).", (XFunc)(fq.khm ?? (fq.khm = new XFunc(fq.jpd.mht))));
			}
			{
				CompiledRule _rule = rule;
				_rule.AddCheck(false, "BR-IC-10", "fatal","[BR-IC-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Intra-community supply\" shall have a VAT exemption reason code (BT-121), meaning \"Intra-community supply\" or the VAT exemption reason text (BT-120) \"Intra-community supply\" (or the equivalent standard text in another language).", (XFunc)(fq.khn ?? (fq.khn = new XFunc(fq.jpd.mhu))));
			}
			{
				CompiledRule _rule = rule;
				// BR-IC-11 and BR-IC-12 concern invoice-wide fields: the delivery date, invoicing
				// period and deliver-to country. Because they are attached to this context, they
				// are tested once for each header tax group coded 'K'.
				_rule.AddCheck(false, "BR-IC-11", "fatal","[BR-IC-11]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Actual delivery date (BT-72) or the Invoicing period (BG-14) shall not be blank.", (XFunc)(fq.kho ?? (fq.kho = new XFunc(fq.jpd.mhv))));
			}
			rule.AddCheck(false, "BR-IC-12", "fatal","[BR-IC-12]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Deliver to country code (BT-80) shall not be blank.", (XFunc)(fq.khp ?? (fq.khp = new XFunc(fq.jpd.mhw))));
		}
			// -------- PATTERN 49 --------
			
		private void DefinePattern49()
		{
			// P49 is set from AddPattern("M53") before Pattern49_Part1 is called, in the order
			// every Define method here uses.
			P49 = AddPattern("M53");
			Pattern49_Part1();
		}
			
	}

}
