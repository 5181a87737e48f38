/*
 * Builds a rule set that validates Cross Industry Invoice XML at the Factur-X MINIMUM level. The
 * constructor first names the set, binds the qdt, ram, rsm, udt, xs and xsd prefixes and adds a
 * code-list document, and only then defines the patterns in numeric order. Each DefinePatternN
 * stores a new pattern in the matching PN field and passes control to PatternN_Part1, which adds
 * one rule with an XPath context and attaches checks, each with an identifier, a severity and a
 * message. The contexts cover VAT breakdowns by category code, seller identification, VAT
 * identifier prefixes and document-level allowances. Every rule and check condition is an XFunc
 * that is built only while its field is still null and is then stored back into that field.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using Microsoft.Win32;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_MINIMUM: CompiledRuleSet {
		/// <summary>
		/// Pattern handles filled by the DefinePattern methods: DefinePatternN stores the result of
		/// AddPattern in PN, and PatternN_Part1 then adds its rule through that same field.
		/// </summary>
		private CompiledPattern P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16, P17, P18, P19, P20;
		private CompiledPattern P21, P22, P23, P24, P25, P26;
		#region Constructor
		/// <summary>
		/// The namespace prefixes and the code-list document are set up before any pattern is
		/// defined. The patterns are then created one after another from 1 to 26.
		/// </summary>
		public FX_MINIMUM():base() {
			Title = "FX_MINIMUM";
			// The ram and udt prefixes used in the rule paths below map to these URIs. Changing a
			// URI here changes which elements those paths can select.
			Namespaces["qdt"] = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
			Namespaces["ram"] = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
			Namespaces["rsm"] = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
			Namespaces["udt"] = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
			// Both xs and xsd are bound to the W3C XML Schema namespace, so either prefix names
			// the same schema types in an expression.
			Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";
			Namespaces["xsd"] = "http://www.w3.org/2001/XMLSchema";
		AddDocument("FACTUR-X_MINIMUM_codedb.xml");
		DefineGlobals();
			// These calls run in numeric order, and each one creates one pattern and its rule, so
			// rules are registered in the same order as the methods.
			DefinePattern1();
			DefinePattern2();
			DefinePattern3();
			DefinePattern4();
			DefinePattern5();
			DefinePattern6();
			DefinePattern7();
			DefinePattern8();
			DefinePattern9();
			DefinePattern10();
			DefinePattern11();
			DefinePattern12();
			DefinePattern13();
			DefinePattern14();
			DefinePattern15();
			DefinePattern16();
			DefinePattern17();
			DefinePattern18();
			DefinePattern19();
			DefinePattern20();
			DefinePattern21();
			DefinePattern22();
			DefinePattern23();
			DefinePattern24();
			DefinePattern25();
			DefinePattern26();
		}
		#endregion
		private void DefineGlobals() {
		}
#pragma warning disable 162 // Unreachable code
#pragma warning disable 219	// Variable assigned but never used
		#region Pattern M5 : ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='G'][upper-case(ram:TypeCode) = 'VAT']
		private void DefinePattern1() {
			// Pattern ids run four ahead of the method number. DefinePattern1 registers M5,
			// DefinePattern7 registers M11 and DefinePattern10 registers M14.
			P1 = AddPattern("M5");
			// This call must follow the assignment above, because Pattern1_Part1 adds its rule
			// through P1 and would dereference null if it ran first.
			Pattern1_Part1();
		}
		private void Pattern1_Part1() {
			CompiledRule rule;
			// The // axis matches ApplicableTradeTax under any ApplicableHeaderTradeSettlement in
			// the document. CategoryCode is compared as written, but TypeCode is upper-cased
			// first, so a TypeCode of 'vat' or 'Vat' still matches while a CategoryCode of 'g'
			// does not. The condition wrapper is built only while its field is null and is then
			// kept in it.
			rule = P1.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='G'][upper-case(ram:TypeCode) = 'VAT']", fn.eug??(fn.eug=new XFunc(fn.eud.fyj)));
			rule.AddCheck(false,"BR-FXEXT-G-08b","fatal","[BR-FXEXT-G-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Export outside the EU\" (G), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.",fn.ewj??(fn.ewj=new XFunc(fn.eud.fym)));
			// 08ini is the sum rule alone. It counts only lines whose subtype BT-X-8 is DETAIL or
			// absent and takes no account of exemption reasons.
			rule.AddCheck(false,"BR-FXEXT-G-08ini","fatal","[BR-FXEXT-G-08ini] - Without Exemption reason EN16931_2017 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Export outside the EU\" (G), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.exu??(fn.exu=new XFunc(fn.eud.gap)));
			// 08rev keeps the same sum and line filter but adds a condition. Where reasons are
			// given, the exemption reason codes and texts on lines, allowances, charges and
			// logistics fees must equal BT-121 and BT-120 of this breakdown.
			rule.AddCheck(false,"BR-FXEXT-G-08rev","fatal","[BR-FXEXT-G-08rev] - With Exemption reason EN16931_2026 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Export outside the EU\" (G), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.eyy??(fn.eyy=new XFunc(fn.eud.gbx)));
		}
		#endregion

		#region Pattern M6 : ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='K'][upper-case(ram:TypeCode) = 'VAT']
		private void DefinePattern2() {
			P2 = AddPattern("M6");
			Pattern2_Part1();
		}
		private void Pattern2_Part1() {
			CompiledRule rule;
			// This context has the same shape as the G rule but is keyed on CategoryCode 'K'. A
			// tax element coded 'K' with TypeCode 'VAT' therefore reaches this rule and not the G,
			// O or Z ones, because each context fixes a different code.
			rule = P2.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='K'][upper-case(ram:TypeCode) = 'VAT']", fn.ezb??(fn.ezb=new XFunc(fn.eud.gdb)));
			// This is the same 08b, 08ini and 08rev trio as for G, applied to K amounts, with the
			// 0.01-per-amount tolerance counted the same way.
			rule.AddCheck(false,"BR-FXEXT-IC-08b","fatal","[BR-FXEXT-IC-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “K” (\"Intra-community supply\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Intra-community supply\" (K), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.",fn.fbf??(fn.fbf=new XFunc(fn.eud.gde)));
			rule.AddCheck(false,"BR-FXEXT-IC-08ini","fatal","[BR-FXEXT-IC-08ini] - Without Exemption reason EN16931_2017 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “K” (\"Intra-community supply\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Intra-community supply\" (K), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.fcn??(fn.fcn=new XFunc(fn.eud.gfj)));
			rule.AddCheck(false,"BR-FXEXT-IC-08rev","fatal","[BR-FXEXT-IC-08rev] - With Exemption reason EN16931_2026 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “K” (\"Intra-community supply\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Intra-community supply\" (K), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.fdr??(fn.fdr=new XFunc(fn.eud.ggr)));
		}
		#endregion

		#region Pattern M7 : ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='O'][upper-case(ram:TypeCode) = 'VAT']
		private void DefinePattern3() {
			P3 = AddPattern("M7");
			Pattern3_Part1();
		}
		private void Pattern3_Part1() {
			CompiledRule rule;
			// This context is keyed on CategoryCode 'O' and follows the same path and TypeCode
			// handling as the G and K rules.
			rule = P3.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='O'][upper-case(ram:TypeCode) = 'VAT']", fn.fdu??(fn.fdu=new XFunc(fn.eud.ghv)));
			// The O trio mirrors the G and K checks: 08b accepts either the plain sum or the sum
			// with matched exemption reasons.
			rule.AddCheck(false,"BR-FXEXT-O-08b","fatal","[BR-FXEXT-O-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “O” (\"Not subject to VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Not subject to VAT\" (O), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.",fn.ffi??(fn.ffi=new XFunc(fn.eud.ghy)));
			rule.AddCheck(false,"BR-FXEXT-O-08ini","fatal","[BR-FXEXT-O-08ini] - Without Exemption reason EN16931_2017 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “O” (\"Not subject to VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Not subject to VAT\" (O), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.fgh??(fn.fgh=new XFunc(fn.eud.gjn)));
			rule.AddCheck(false,"BR-FXEXT-O-08rev","fatal","[BR-FXEXT-O-08rev] - With Exemption reason EN16931_2026 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “O” (\"Not subject to VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Not subject to VAT\" (O) and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.fhd??(fn.fhd=new XFunc(fn.eud.gkm)));
		}
		#endregion

		#region Pattern M8 : ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='Z'][upper-case(ram:TypeCode) = 'VAT']
		private void DefinePattern4() {
			P4 = AddPattern("M8");
			Pattern4_Part1();
		}
		private void Pattern4_Part1() {
			CompiledRule rule;
			// This context is keyed on CategoryCode 'Z' for zero-rated breakdowns and is built the
			// same way as the other three VAT breakdown rules.
			rule = P4.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='Z'][upper-case(ram:TypeCode) = 'VAT']", fn.fhg??(fn.fhg=new XFunc(fn.eud.gli)));
			// This uses the same sum and tolerance as the other categories. For example, two
			// DETAIL lines and one document charge give a limit of 0.03.
			rule.AddCheck(false,"BR-FXEXT-Z-08b","fatal","[BR-FXEXT-Z-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (Z), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.fjj??(fn.fjj=new XFunc(fn.eud.gll)));
			rule.AddCheck(false,"BR-FXEXT-Z-08ini","fatal","[BR-FXEXT-Z-08ini] - Without Exemption reason EN16931_2017 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (Z), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.",fn.fkr??(fn.fkr=new XFunc(fn.eud.gno)));
			rule.AddCheck(false,"BR-FXEXT-Z-08rev","fatal","[BR-FXEXT-Z-08rev] - With Exemption reason EN16931_2026 - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (Z).",fn.flv??(fn.flv=new XFunc(fn.eud.gow)));
		}
		#endregion

		#region Pattern M9 : ram:SellerTradeParty
		private void DefinePattern5() {
			P5 = AddPattern("M9");
			Pattern5_Part1();
		}
		private void Pattern5_Part1() {
			CompiledRule rule;
			// This matches every SellerTradeParty element anywhere in the document, so each seller
			// party present is checked on its own.
			rule = P5.AddRule("//ram:SellerTradeParty", fn.flw??(fn.flw=new XFunc(fn.eud.gqa)));
			// Per its message, the party passes when at least one of the seller identifier BT-29,
			// the legal registration BT-30 or the VAT identifier BT-31 is present.
			rule.AddCheck(false,"BR-CO-26","fatal","[BR-CO-26]-In order for the buyer to automatically identify a supplier, the Seller identifier (BT-29), the Seller legal registration identifier (BT-30) and/or the Seller VAT identifier (BT-31) shall be present.",fn.fly??(fn.fly=new XFunc(fn.eud.gqb)));
		}
		#endregion

		#region Pattern M10 : ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']
		private void DefinePattern6() {
			P6 = AddPattern("M10");
			Pattern6_Part1();
		}
		private void Pattern6_Part1() {
			CompiledRule rule;
			// This selects tax registration IDs whose schemeID attribute is exactly 'VA'; 'va' or
			// a missing attribute does not match. Because the path starts with // and names no
			// party, seller, buyer and tax representative registrations all reach this one check,
			// which is why the message cites BT-31, BT-48 and BT-63.
			rule = P6.AddRule("//ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']", fn.fma??(fn.fma=new XFunc(fn.eud.gqd)));
			// Per the message, the identifier must start with an ISO 3166-1 alpha-2 country code,
			// and EL is also accepted for Greece. An ID beginning with FR or EL meets the stated
			// rule.
			rule.AddCheck(false,"BR-CO-09","fatal","[BR-CO-09]-The Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) shall have a prefix in accordance with ISO code ISO 3166-1 alpha-2 by which the country of issue may be identified. Nevertheless, Greece may use the prefix ‘EL’.",fn.fmb??(fn.fmb=new XFunc(fn.eud.gqf)));
		}
		#endregion

		#region Pattern M11 : ram:SpecifiedTradeAllowanceCharge
		private void DefinePattern7() {
			P7 = AddPattern("M11");
			Pattern7_Part1();
		}
		private void Pattern7_Part1() {
			CompiledRule rule;
			// With no predicate, this matches allowances and charges alike. The // axis also
			// reaches any SpecifiedTradeAllowanceCharge nested below header level.
			rule = P7.AddRule("//ram:SpecifiedTradeAllowanceCharge", fn.fmc??(fn.fmc=new XFunc(fn.eud.gqg)));
			// The ChargeIndicator this check requires is also what the M12, M13 and M14 contexts
			// filter on to separate allowances from charges.
			rule.AddCheck(false,"CII-SR-463","fatal","[CII-SR-463]-Each Specified Trade Allowance Charge (BG-20)(BG-21) shall contain a Charge Indicator.",fn.fmd??(fn.fmd=new XFunc(fn.eud.gqh)));
		}
		#endregion

		#region Pattern M12 : ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'E']
		private void DefinePattern8() {
			P8 = AddPattern("M12");
			Pattern8_Part1();
		}
		private void Pattern8_Part1() {
			CompiledRule rule;
			// The context node is the CategoryTradeTax, not the allowance. It is selected only
			// when the allowance's ChargeIndicator/udt:Indicator text equals 'false' and the
			// category code equals 'E'. Because the comparison is by string, an indicator written
			// as '0' is not selected here, and charges marked 'true' never are.
			rule = P8.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'E']", fn.fmg??(fn.fmg=new XFunc(fn.eud.gqi)));
			// Per the message, any one of BT-31, BT-32 or BT-63 satisfies BR-E-03.
			rule.AddCheck(false,"BR-E-03","fatal","[BR-E-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).",fn.fmj??(fn.fmj=new XFunc(fn.eud.gql)));
			// BR-E-06 expects the allowance VAT rate BT-96 to be 0 when the allowance category is
			// E.
			rule.AddCheck(false,"BR-E-06","fatal","[BR-E-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Exempt from VAT\", the Document level allowance VAT rate (BT-96) shall be 0 (zero).",fn.fmk??(fn.fmk=new XFunc(fn.eud.gqo)));
		}
		#endregion

		#region Pattern M13 : ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'G']
		private void DefinePattern9() {
			P9 = AddPattern("M13");
			Pattern9_Part1();
		}
		private void Pattern9_Part1() {
			CompiledRule rule;
			// This uses the same allowance filter as M12, with category code 'G' in place of 'E'.
			rule = P9.AddRule("//ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'G']", fn.fmn??(fn.fmn=new XFunc(fn.eud.gqp)));
			// Unlike BR-E-03, this message lists only BT-31 or BT-63 and does not name the seller
			// tax registration identifier BT-32.
			rule.AddCheck(false,"BR-G-03","fatal","[BR-G-03]-An Invoice that contains a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).",fn.fmq??(fn.fmq=new XFunc(fn.eud.gqs)));
			// A rate of 0 is required for G allowances, in the same way BR-E-06 requires it for E.
			rule.AddCheck(false,"BR-G-06","fatal","[BR-G-06]-In a Document level allowance (BG-20) where the Document level allowance VAT category code (BT-95) is \"Export outside the EU\" the Document level allowance VAT rate (BT-96) shall be 0 (zero).",fn.fmr??(fn.fmr=new XFunc(fn.eud.gqv)));
		}
		#endregion

		#region Pattern M14 : ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode = 'K']
		private void DefinePattern10() {
			// This registers M14, which its region heading ties to allowances coded 'K' and which
			// follows the M12 and M13 allowance patterns.
			P10 = AddPattern("M14");
			Pattern10_Part1();
		}
		#endregion
	}
}
