/*
 * Registers part of a compiled rule set that validates invoice XML: header monetary totals,
 * payment means, and VAT breakdowns by category code. Each DefinePatternNN creates a pattern
 * through base.AddPattern, stores it in the matching PNN field, then calls PatternNN_Part1. That
 * method reads the field back, adds one rule keyed by an XPath context expression, and attaches
 * checks to it. Each check carries a rule id, a severity, a message and its own XFunc built from a
 * member of ft.nps. Every AddCheck call here passes false and the severity "fatal".
 */
using System;
using System.Xml.XPath;
using System.Linq;
using System.CodeDom.Compiler;
using System.Resources;


namespace AlviNia.Validation.Rules {
      internal partial class FX_EXTENDED:CompiledRuleSet {
         /// <summary>
         /// Builds the single rule for pattern 54, which hangs most total-level checks off one
         /// context. It relies on P54 having been assigned before it runs, since it reads the field
         /// rather than creating the pattern.
         /// </summary>
         private void Pattern54_Part1() {
            CompiledPattern pat = this.P54;
            // The leading // matches a summation element at any depth, and every check below is
            // attached to this one rule.
            CompiledRule r = pat.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation", new XFunc(ft.nps.wpm));
            // By the message's formula, three BT-131 line amounts allow a gap of 0,01 * 3 = 0,03.
            // So a BT-106 of 100.00 against a line sum of 99.98 would be within tolerance, while
            // 99.96 would not.
            r.AddCheck(false, "BR-FXEXT-CO-10", "fatal", "[BR-FXEXT-CO-10]-Absolute Value of (Sum of Invoice line net amount (BT-106) - Σ Invoice line net amounts (BT-131))<= 0,01 * Number of line net amounts (BT-131).", new XFunc(ft.nps.wpn));
            // BR-12 to BR-15 test for the presence of child amounts. They only have a node to work
            // from when the summation element itself exists, because the rule context is that
            // element.
            r.AddCheck(false, "BR-12", "fatal", "[BR-12]-An Invoice shall have the Sum of Invoice line net amount (BT-106).", new XFunc(ft.nps.wpx));
            r.AddCheck(false, "BR-13", "fatal", "[BR-13]-An Invoice shall have the Invoice total amount without VAT (BT-109).", new XFunc(ft.nps.wpy));
            r.AddCheck(false, "BR-14", "fatal", "[BR-14]-An Invoice shall have the Invoice total amount with VAT (BT-112).", new XFunc(ft.nps.wpz));
            r.AddCheck(false, "BR-15", "fatal", "[BR-15]-An Invoice shall have the Amount due for payment (BT-115).", new XFunc(ft.nps.wqa));
            r.AddCheck(false, "BR-FXEXT-CO-11", "fatal", "[BR-FXEXT-CO-11]-Absolute Value of (Sum of allowances on document level (BT-107) - Σ Document level allowance amounts (BT-92))<= 0,01 * Number of Document level allowance amounts (BT-92).", new XFunc(ft.nps.wqb));
            // Logistics service fees (BT-X-272) count both in the sum and in the tolerance here.
            // With two BT-99 charges and one fee, the message allows 0,01 * 3 = 0,03.
            r.AddCheck(false, "BR-FXEXT-CO-12", "fatal", "[BR-FXEXT-CO-12]-Absolute Value of (Sum of charges on document level (BT-108) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272))<= 0,01 * (Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)).", new XFunc(ft.nps.wqm));
            // Allowances are added back and charges subtracted. With lines of 100.00, an allowance
            // of 10.00 and a charge of 5.00, a BT-109 of 95.00 gives 95 - 100 + 10 - 5 = 0, inside
            // any tolerance.
            r.AddCheck(false, "BR-FXEXT-CO-13", "fatal", "[BR-FXEXT-CO-13]-Absolute Value of (Invoice total amount without VAT (BT-109) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99)) <= 0,01 * (Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99)).", new XFunc(ft.nps.wqz));
            // The message has two branches. When a BT-110 in the invoice currency exists, a
            // tolerance scaled by four counts applies. Otherwise BT-112 must equal BT-109 exactly.
            r.AddCheck(false, "BR-FXEXT-CO-15", "fatal", "[BR-FXEXT-CO-15]-If Invoice Total VAT amount (BT-110) ,where currency (BT-110-0) is equal to BT-5, is present, then the Absolute Value of (Invoice total amount with VAT (BT-112) - Invoice total amount without VAT (BT-109) - Invoice total VAT amount (BT-110)) <= 0,01 * (Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charges amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272). Else, Invoice total amount with VAT (BT-112) is equal to Invoice total amount without VAT (BT-109).", new XFunc(ft.nps.wrv));
            // Worked from the message: BT-112 of 121.00, paid 21.00, rounding 0.00 and no BT-179
            // charges gives an amount due of 100.00.
            r.AddCheck(false, "BR-FXEXT-CO-16", "fatal", "[BR-FXEXT-CO-16]-Amount due for payment (BT-115) = Invoice total amount with VAT (BT-112) -Paid amount (BT-113) + Rounding amount (BT-114) + Sum of Charge amount collected on behalf of a third party (BT-179).", new XFunc(ft.nps.wsn));
            // BR-DEC-09 to BR-DEC-18 each cover one summation amount, in id order. BR-DEC-15 is
            // the one aimed at the accounting-currency VAT total BT-111.
            r.AddCheck(false, "BR-DEC-09", "fatal", "[BR-DEC-09]-The allowed maximum number of decimals for the Sum of Invoice line net amount (BT-106) is 2.", new XFunc(ft.nps.wss));
            r.AddCheck(false, "BR-DEC-10", "fatal", "[BR-DEC-10]-The allowed maximum number of decimals for the Sum of allowances on document level (BT-107) is 2.", new XFunc(ft.nps.wst));
            r.AddCheck(false, "BR-DEC-11", "fatal", "[BR-DEC-11]-The allowed maximum number of decimals for the Sum of charges on document level (BT-108) is 2.", new XFunc(ft.nps.wsu));
            r.AddCheck(false, "BR-DEC-12", "fatal", "[BR-DEC-12]-The allowed maximum number of decimals for the Invoice total amount without VAT (BT-109) is 2.", new XFunc(ft.nps.wsv));
            r.AddCheck(false, "BR-DEC-13", "fatal", "[BR-DEC-13]-The allowed maximum number of decimals for the Invoice total VAT amount (BT-110) is 2.", new XFunc(ft.nps.wsw));
            r.AddCheck(false, "BR-DEC-14", "fatal", "[BR-DEC-14]-The allowed maximum number of decimals for the Invoice total amount with VAT (BT-112) is 2.", new XFunc(ft.nps.wsy));
            r.AddCheck(false, "BR-DEC-15", "fatal", "[BR-DEC-15]-The allowed maximum number of decimals for the Invoice total VAT amount in accounting currency (BT-111) is 2.", new XFunc(ft.nps.wsz));
            r.AddCheck(false, "BR-DEC-16", "fatal", "[BR-DEC-16]-The allowed maximum number of decimals for the Paid amount (BT-113) is 2.", new XFunc(ft.nps.wtb));
            r.AddCheck(false, "BR-DEC-17", "fatal", "[BR-DEC-17]-The allowed maximum number of decimals for the Rounding amount (BT-114) is 2.", new XFunc(ft.nps.wtc));
            r.AddCheck(false, "BR-DEC-18", "fatal", "[BR-DEC-18]-The allowed maximum number of decimals for the Amount due for payment (BT-115) is 2.", new XFunc(ft.nps.wtd));
            // The message states the condition on BT-6, yet the check sits on the summation
            // context alongside the others.
            r.AddCheck(false, "BR-53", "fatal", "[BR-53]-If the VAT accounting currency code (BT-6) is present, then the Invoice total VAT amount in accounting currency (BT-111) shall be provided.", new XFunc(ft.nps.wte));
         }
         /// <summary>
         /// The assignment must precede the Part1 call, because Pattern55_Part1 reads P55 instead
         /// of receiving the pattern as an argument. The same order holds in every DefinePatternNN
         /// below.
         /// </summary>
         private void DefinePattern55() {
            // Throughout this file the label string runs four above the pattern number (55 to
            // "M59", 65 to "M69"). New patterns would keep that step.
            this.P55 = base.AddPattern("M59");
            this.Pattern55_Part1();
         }
         private void Pattern55_Part1() {
            CompiledPattern pat = this.P55;
            // The predicate keeps only TaxTotalAmount elements whose currencyID equals the invoice
            // currency code. A second VAT total in another currency is never a context node for
            // BR-CO-14.
            CompiledRule r = pat.AddRule("//ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode]", new XFunc(ft.nps.wtf));
            r.AddCheck(false, "BR-CO-14", "fatal", "[BR-CO-14]-Invoice total VAT amount (BT-110) = Σ VAT category tax amount (BT-117).", new XFunc(ft.nps.wth));
         }
         private void DefinePattern56() {
            this.P56 = base.AddPattern("M60");
            this.Pattern56_Part1();
         }
         private void Pattern56_Part1() {
            CompiledPattern pat = this.P56;
            // Each payment means element is its own context node, so an invoice with several
            // payment instructions has several matches.
            CompiledRule r = pat.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans", new XFunc(ft.nps.wti));
            r.AddCheck(false, "BR-49", "fatal", "[BR-49]-A Payment instruction (BG-16) shall specify the Payment means type code (BT-81).", new XFunc(ft.nps.wtj));
            // CII-SR-464 concerns a count across the invoice but is attached per payment means
            // element.
            r.AddCheck(false, "CII-SR-464", "fatal", "[CII-SR-464]-Only one BT-86 element is allowed on an invoice.", new XFunc(ft.nps.wtk));
         }
         private void DefinePattern57() {
            this.P57 = base.AddPattern("M61");
            this.Pattern57_Part1();
         }
         private void Pattern57_Part1() {
            CompiledPattern pat = this.P57;
            // The context is the creditor account element, filtered to payment means whose
            // TypeCode is '30' or '58'. Payment means with other codes produce no node here.
            CompiledRule r = pat.AddRule("//ram:SpecifiedTradeSettlementPaymentMeans[ram:TypeCode='30' or ram:TypeCode='58']/ram:PayeePartyCreditorFinancialAccount", new XFunc(ft.nps.wtl));
            r.AddCheck(false, "BR-50", "fatal", "[BR-50]-A Payment account identifier (BT-84) shall be present if Credit transfer (BG-16) information is provided in the Invoice.", new XFunc(ft.nps.wtn));
            r.AddCheck(false, "BR-61", "fatal", "[BR-61]-If the Payment means type code (BT-81) means SEPA credit transfer, Local credit transfer or Non-SEPA international credit transfer, the Payment account identifier (BT-84) shall be present.", new XFunc(ft.nps.wto));
         }
         private void DefinePattern58() {
            this.P58 = base.AddPattern("M62");
            this.Pattern58_Part1();
         }
         private void Pattern58_Part1() {
            CompiledPattern pat = this.P58;
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", new XFunc(ft.nps.wtp));
            // The context is the settlement parent rather than ApplicableTradeTax. A rule on the
            // breakdown itself would match nothing when no breakdown exists, so it could never
            // notice the absence BR-CO-18 describes.
            r.AddCheck(false, "BR-CO-18", "fatal", "[BR-CO-18]-An Invoice shall at least have one VAT breakdown group (BG-23).", new XFunc(ft.nps.wtq));
         }
         private void DefinePattern59() {
            this.P59 = base.AddPattern("M63");
            this.Pattern59_Part1();
         }
         private void Pattern59_Part1() {
            CompiledPattern pat = this.P59;
            // The matched node is the CategoryCode element whose text is 'AE', not its
            // ApplicableTradeTax parent. The checks start from the code element.
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'AE']", new XFunc(ft.nps.wtr));
            r.AddCheck(false, "BR-AE-09", "fatal", "[BR-AE-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Reverse charge\" shall be 0 (zero).", new XFunc(ft.nps.wtt));
            r.AddCheck(false, "BR-AE-10", "fatal", "[BR-AE-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Reverse charge\" shall have a VAT exemption reason code (BT-121), meaning \"Reverse charge\" or the VAT exemption reason text (BT-120) \"Reverse charge\" (or the equivalent standard text in another language).", new XFunc(ft.nps.wtu));
         }
         private void DefinePattern60() {
            this.P60 = base.AddPattern("M64");
            this.Pattern60_Part1();
         }
         private void Pattern60_Part1() {
            CompiledPattern pat = this.P60;
            // Same shape as pattern 59, selecting code elements equal to 'E'. Here the message
            // accepts either a reason code or a reason text, with no required meaning.
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'E']", new XFunc(ft.nps.wtv));
            r.AddCheck(false, "BR-E-09", "fatal", "[BR-E-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) equals \"Exempt from VAT\" shall equal 0 (zero).", new XFunc(ft.nps.wtx));
            r.AddCheck(false, "BR-E-10", "fatal", "[BR-E-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Exempt from VAT\" shall have a VAT exemption reason code (BT-121) or a VAT exemption reason text (BT-120).", new XFunc(ft.nps.wty));
         }
         private void DefinePattern61() {
            this.P61 = base.AddPattern("M65");
            this.Pattern61_Part1();
         }
         private void Pattern61_Part1() {
            CompiledPattern pat = this.P61;
            // Selects CategoryCode elements equal to 'G', again with the code element itself as
            // the context node.
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'G']", new XFunc(ft.nps.wtz));
            r.AddCheck(false, "BR-G-09", "fatal", "[BR-G-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Export outside the EU\" shall be 0 (zero).", new XFunc(ft.nps.wub));
            r.AddCheck(false, "BR-G-10", "fatal", "[BR-G-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Export outside the EU\" shall have a VAT exemption reason code (BT-121), meaning \"Export outside the EU\" or the VAT exemption reason text (BT-120) \"Export outside the EU\" (or the equivalent standard text in another language).", new XFunc(ft.nps.wuc));
         }
         private void DefinePattern62() {
            this.P62 = base.AddPattern("M66");
            this.Pattern62_Part1();
         }
         private void Pattern62_Part1() {
            CompiledPattern pat = this.P62;
            // The missing space in "[.= 'K']" makes no difference to the XPath comparison.
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[.= 'K']", new XFunc(ft.nps.wud));
            r.AddCheck(false, "BR-IC-09", "fatal", "[BR-IC-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" shall be 0 (zero).", new XFunc(ft.nps.wuf));
            r.AddCheck(false, "BR-IC-10", "fatal", "[BR-IC-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Intra-community supply\" shall have a VAT exemption reason code (BT-121), meaning \"Intra-community supply\" or the VAT exemption reason text (BT-120) \"Intra-community supply\" (or the equivalent standard text in another language).", new XFunc(ft.nps.wug));
            // BR-IC-11 and BR-IC-12 are about invoice-level fields but hang off each 'K' code
            // element. Two 'K' breakdowns therefore give two matching nodes for the same invoice
            // data.
            r.AddCheck(false, "BR-IC-11", "fatal", "[BR-IC-11]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Actual delivery date (BT-72) or the Invoicing period (BG-14) shall not be blank.", new XFunc(ft.nps.wuh));
            r.AddCheck(false, "BR-IC-12", "fatal", "[BR-IC-12]-In an Invoice with a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Intra-community supply\" the Deliver to country code (BT-80) shall not be blank.", new XFunc(ft.nps.wui));
         }
         private void DefinePattern63() {
            this.P63 = base.AddPattern("M67");
            this.Pattern63_Part1();
         }
         private void Pattern63_Part1() {
            CompiledPattern pat = this.P63;
            // Unlike patterns 59 to 62, the context here is the ApplicableTradeTax breakdown,
            // filtered by its CategoryCode child. The taxable amount, rate and tax amount the
            // message relates are all children of the matched node.
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L']", new XFunc(ft.nps.wuj));
            r.AddCheck(false, "BR-AF-09", "fatal", "[BR-AF-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IGIC\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", new XFunc(ft.nps.wul));
         }
         private void DefinePattern64() {
            this.P64 = base.AddPattern("M68");
            this.Pattern64_Part1();
         }
         private void Pattern64_Part1() {
            CompiledPattern pat = this.P64;
            // Same breakdown-level context as pattern 63, selecting category 'M'. The message
            // relates the same three breakdown amounts.
            CompiledRule r = pat.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M']", new XFunc(ft.nps.wum));
            r.AddCheck(false, "BR-AG-09", "fatal", "[BR-AG-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IPSI\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", new XFunc(ft.nps.wuo));
         }
         private void DefinePattern65() {
            // Follows the same create, store, then populate order as the patterns above, storing
            // the pattern under the label "M69".
            this.P65 = base.AddPattern("M69");
            this.Pattern65_Part1();
         }
      }
}
