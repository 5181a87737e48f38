/*
 * Builds a rule set for Factur-X EXTENDED invoices in the UN/CEFACT Cross Industry Invoice XML
 * format, whose namespaces it maps. The constructor sets a title, maps prefixes, names a code
 * database file and then defines patterns in a fixed sequence. Each DefinePatternN creates a
 * pattern with AddPattern and stores it in its P field, then calls PatternN_Part1. That method
 * reads the field back, adds one rule with an XPath context and attaches checks to it, each with
 * an id, the severity "fatal" and a message. Each rule's compiled object and each check's test is
 * taken from ft.nps through ??=, so the read happens only while the target member is still null.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED:CompiledRuleSet
	{
		/// <summary>
		/// There is one field per pattern, and each is assigned once by its DefinePatternN method.
		/// PatternN_Part1 reads the field rather than taking the pattern as an argument. The field
		/// must therefore be set before the Part1 method runs; if it were still null, the AddRule
		/// call on it would throw a NullReferenceException.
		/// </summary>
		private CompiledPattern P1;
		private CompiledPattern P2;
		private CompiledPattern P3;
		private CompiledPattern P4;
		private CompiledPattern P5;
		private CompiledPattern P6;
		private CompiledPattern P7;
		private CompiledPattern P8;
		private CompiledPattern P9;
		private CompiledPattern P10;
		private CompiledPattern P11;
		private CompiledPattern P12;
		private CompiledPattern P13;
		private CompiledPattern P14;
		private CompiledPattern P15;
		private CompiledPattern P16;
		private CompiledPattern P17;
		private CompiledPattern P18;
		private CompiledPattern P19;
		private CompiledPattern P20;
		private CompiledPattern P21;
		private CompiledPattern P22;
		private CompiledPattern P23;
		private CompiledPattern P24;
		private CompiledPattern P25;
		private CompiledPattern P26;
		private CompiledPattern P27;
		private CompiledPattern P28;
		private CompiledPattern P29;
		private CompiledPattern P30;
		private CompiledPattern P31;
		private CompiledPattern P32;
		private CompiledPattern P33;
		private CompiledPattern P34;
		private CompiledPattern P35;
		private CompiledPattern P36;
		private CompiledPattern P37;
		private CompiledPattern P38;
		private CompiledPattern P39;
		private CompiledPattern P40;
		private CompiledPattern P41;
		private CompiledPattern P42;
		private CompiledPattern P43;
		private CompiledPattern P44;
		private CompiledPattern P45;
		private CompiledPattern P46;
		private CompiledPattern P47;
		private CompiledPattern P48;
		private CompiledPattern P49;
		private CompiledPattern P50;
		private CompiledPattern P51;
		private CompiledPattern P52;
		private CompiledPattern P53;
		private CompiledPattern P54;
		private CompiledPattern P55;
		private CompiledPattern P56;
		private CompiledPattern P57;
		private CompiledPattern P58;
		private CompiledPattern P59;
		private CompiledPattern P60;
		private CompiledPattern P61;
		private CompiledPattern P62;
		private CompiledPattern P63;
		private CompiledPattern P64;
		private CompiledPattern P65;
		private CompiledPattern P66;
		private CompiledPattern P67;
		private CompiledPattern P68;
		private CompiledPattern P69;
		private CompiledPattern P70;
		private CompiledPattern P71;
		private CompiledPattern P72;
		private CompiledPattern P73;
		private CompiledPattern P74;
		private CompiledPattern P75;
		private CompiledPattern P76;
		private CompiledPattern P77;
		private CompiledPattern P78;
		private CompiledPattern P79;
		private CompiledPattern P80;
		private CompiledPattern P81;
		private CompiledPattern P82;


#pragma warning disable 1998


		/// <summary>
		/// All setup happens here, in this order: title, namespace prefixes, code document,
		/// globals, and then the patterns one by one.
		/// </summary>
		public FX_EXTENDED() 
		{
			Title = "FX_EXTENDED" ;
			// Maps each prefix to its Cross Industry Invoice namespace URI. The rule contexts
			// below use the ram prefix, for example //ram:AdditionalReferencedDocument, so those
			// paths depend on the ram entry resolving to this URI.
			Namespaces["qdt"] = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100" ;
			Namespaces["ram"] = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100" ;
			Namespaces["rsm"] = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100" ;
			Namespaces["udt"] = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100" ;
			// The xs and xsd prefixes both resolve to the same XML Schema namespace, so either
			// prefix can be used and both mean the same thing.
			Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema" ;
			Namespaces["xsd"] = "http://www.w3.org/2001/XMLSchema" ;
			// Registers the code database file by name with the rule set before any pattern is
			// defined.
			AddDocument("FACTUR-X_EXTENDED_codedb.xml");


			DefineGlobals();


			// Patterns are added in the order of these calls, so reordering the lines changes the
			// order in which AddPattern receives them.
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
			DefinePattern27();
			DefinePattern28();
			DefinePattern29();
			DefinePattern30();
			DefinePattern31();
			DefinePattern32();
			DefinePattern33();
			DefinePattern34();
			DefinePattern35();
			DefinePattern36();
			DefinePattern37();
			DefinePattern38();
			DefinePattern39();
			DefinePattern40();
			DefinePattern41();
			DefinePattern42();
			DefinePattern43();
			DefinePattern44();
			DefinePattern45();
			DefinePattern46();
			DefinePattern47();
			DefinePattern48();
			DefinePattern49();
			DefinePattern50();
			DefinePattern51();
			DefinePattern52();
			DefinePattern53();
			DefinePattern54();
			DefinePattern55();
			DefinePattern56();
			DefinePattern57();
			DefinePattern58();
			DefinePattern59();
			DefinePattern60();
			DefinePattern61();
			DefinePattern62();
			DefinePattern63();
			DefinePattern64();
			DefinePattern65();
			DefinePattern66();
			DefinePattern67();
			DefinePattern68();
			DefinePattern69();
			DefinePattern70();
			DefinePattern71();
			DefinePattern72();
			DefinePattern73();
			DefinePattern74();
			DefinePattern75();
			DefinePattern76();
			DefinePattern77();
			DefinePattern78();
			DefinePattern79();
			DefinePattern80();
			DefinePattern81();
			DefinePattern82();
		}

		private void DefineGlobals() 
		{}

		private void DefinePattern1() 
		{
			
			// P1 is registered under the id "M5". Through P8 ("M12"), each id runs four ahead of
			// its field number, so look a pattern up by its id string, not by its field number.
			P1 = AddPattern("M5") ;
			Pattern1_Part1() ;
		}
		/// <summary>
		/// The local p is simply P1 read back. The rule r that AddRule returns is the object every
		/// check in this method attaches to.
		/// </summary>
		private void Pattern1_Part1() 
		{
			CompiledPattern p = P1 ;
			// Matches every element at any depth that has no child elements and whose string value
			// is empty or only whitespace. For example, <ram:Name>  </ram:Name> matches. A parent
			// holding <ram:ID/> does not match, but the ID element itself does. Attributes do not
			// count toward the string value, so an element that carries only attributes still
			// matches.
			CompiledRule r = p.AddRule("//*[not(*) and not(normalize-space())]",
			                             ft.npu??=ft.nps.uoa) ;
			// npv takes its value from ft.nps.uoc only while npv is null. After that, later
			// constructions reuse the stored object. Each rule and check in this class uses a
			// different cached member, for example npu for the rule above and npv for this check.
			r.AddCheck(false , "PEPPOL-EN16931-R008" , "fatal" , "[PEPPOL-EN16931-R008]-Document MUST not contain empty elements. (still status warning)" ,
			             ft.npv??=ft.nps.uoc) ;
			
		}

		private void DefinePattern2() 
		{
			
			P2 = AddPattern("M6") ;
			Pattern2_Part1() ;
		}
		private void Pattern2_Part1() 
		{
			CompiledPattern p = P2 ;
			// The leading // selects every AdditionalReferencedDocument anywhere in the invoice,
			// not only those at header level. Each occurrence becomes its own context for the
			// check below.
			CompiledRule r = p.AddRule("//ram:AdditionalReferencedDocument",
			                             ft.npw??=ft.nps.uod) ;
			r.AddCheck(false , "BR-52" , "fatal" , "[BR-52]-Each Additional supporting document (BG-24) shall contain a Supporting document reference (BT-122)." ,
			             ft.npx??=ft.nps.uoe) ;
			
		}

		private void DefinePattern3() 
		{
			
			P3 = AddPattern("M7") ;
			Pattern3_Part1() ;
		}
		private void Pattern3_Part1() 
		{
			CompiledPattern p = P3 ;
			// Only ApplicableTradeTax elements that are direct children of
			// ApplicableHeaderTradeSettlement match. Tax elements under any other parent, such as
			// line-level settlement, fall outside this context.
			CompiledRule r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax",
			                             ft.npy??=ft.nps.uof) ;
			// Each check below is evaluated against one matched breakdown element at a time. With
			// two breakdowns, a missing amount in the second is judged independently of the first.
			r.AddCheck(false , "BR-45" , "fatal" , "[BR-45]-Each VAT breakdown (BG-23) shall have a VAT category taxable amount (BT-116)." ,
			             ft.npz??=ft.nps.uog) ;
			r.AddCheck(false , "BR-46" , "fatal" , "[BR-46]-Each VAT breakdown (BG-23) shall have a VAT category tax amount (BT-117)." ,
			             ft.nqa??=ft.nps.uoh) ;
			r.AddCheck(false , "BR-47" , "fatal" , "[BR-47]-Each VAT breakdown (BG-23) shall be defined through a VAT category code (BT-118)." ,
			             ft.nqb??=ft.nps.uoi) ;
			r.AddCheck(false , "BR-48" , "fatal" , "[BR-48]-Each VAT breakdown (BG-23) shall have a VAT category rate (BT-119), except if the Invoice is not subject to VAT." ,
			             ft.nqc??=ft.nps.uoj) ;
			// BR-CO-03 concerns the tax point date fields, yet it is attached to the breakdown
			// context. Its test is therefore evaluated relative to each matched breakdown element,
			// not to the document root.
			r.AddCheck(false , "BR-CO-03" , "fatal" , "[BR-CO-03]-Value added tax point date (BT-7) and Value added tax point date code (BT-8) are mutually exclusive." ,
			             ft.nqd??=ft.nps.uok) ;
			// The two decimal-count checks share the rule r with the presence checks above, so all
			// seven checks in this method use the same context.
			r.AddCheck(false , "BR-DEC-19" , "fatal" , "[BR-DEC-19]-The allowed maximum number of decimals for the VAT category taxable amount (BT-116) is 2." ,
			             ft.nqe??=ft.nps.uol) ;
			r.AddCheck(false , "BR-DEC-20" , "fatal" , "[BR-DEC-20]-The allowed maximum number of decimals for the VAT category tax amount (BT-117) is 2." ,
			             ft.nqf??=ft.nps.uom) ;
			
		}

		private void DefinePattern4() 
		{
			
			P4 = AddPattern("M8") ;
			Pattern4_Part1() ;
		}
		private void Pattern4_Part1() 
		{
			CompiledPattern p = P4 ;
			// The context node here is the CategoryCode element itself, not the breakdown, so the
			// check's test is evaluated relative to the code element. The = comparison is exact on
			// the string value, so a code written as "z" or " Z" is not selected and gets no
			// check.
			CompiledRule r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode[. = 'Z']",
			                             ft.nqh??=ft.nps.uon) ;
			// nqi is filled from ft.nps.uop on first use and kept afterwards, separate from nqh,
			// which the rule above uses.
			r.AddCheck(false , "BR-Z-09" , "fatal" , "[BR-Z-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"Zero rated\" shall equal 0 (zero)." ,
			             ft.nqi??=ft.nps.uop) ;
			
		}

		private void DefinePattern5() 
		{
			
			P5 = AddPattern("M9") ;
			Pattern5_Part1() ;
		}
		private void Pattern5_Part1() 
		{
			CompiledPattern p = P5 ;
			// Selects header breakdowns whose CategoryCode is exactly 'AE' and whose TypeCode
			// equals 'VAT' after upper-case, so 'vat' and 'Vat' match but a category of 'ae' does
			// not. If a breakdown has several CategoryCode children, the general comparison holds
			// when any one of them equals 'AE'. upper-case belongs to XPath 2.0, so this context
			// needs an evaluator that supports it.
			CompiledRule r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='AE'][upper-case(ram:TypeCode) = 'VAT']",
			                             ft.nql??=ft.nps.uoq) ;
			// Three variants, 08b, 08ini and 08rev, attach to this same breakdown context. Each
			// carries its own id and its own cached test, so a single breakdown is tested by all
			// three separately.
			r.AddCheck(false , "BR-FXEXT-AE-08b" , "fatal" , "[BR-FXEXT-AE-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “AE” (\"Reverse charge\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Reverse charge\" (AE), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed." ,
			             ft.nsq??=ft.nps.uot) ;
			// ntz is cached from ft.nps.uqy; as with every ??= here, the assignment happens only
			// once, while ntz is still null.
			r.AddCheck(false , "BR-FXEXT-AE-08ini" , "fatal" , "[BR-FXEXT-AE-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “AE” (\"Reverse charge\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Reverse charge\" (AE), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"\"DETAIL\" or is not specified." ,
			             ft.ntz??=ft.nps.uqy) ;
			// The rev variant's message adds a condition that the exemption reason code and text
			// match across lines, allowances, charges and logistics fees.
			r.AddCheck(false , "BR-FXEXT-AE-08rev" , "fatal" , "[BR-FXEXT-AE-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “AE” (\"Reverse charge\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Reverse charge\" (AE), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified." ,
			             ft.nvf??=ft.nps.usj) ;
			
		}

		private void DefinePattern6() 
		{
			
			P6 = AddPattern("M10") ;
			Pattern6_Part1() ;
		}
		private void Pattern6_Part1() 
		{
			CompiledPattern p = P6 ;
			// Has the same shape as the AE rule, but selects category 'E'. Only the category
			// literal and the cached members differ.
			CompiledRule r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='E'][upper-case(ram:TypeCode) = 'VAT']",
			                             ft.nvi??=ft.nps.uto) ;
			// The E, AE and G families repeat nearly identical message text. An edit to the
			// wording of one family must be copied to the others to keep them consistent.
			r.AddCheck(false , "BR-FXEXT-E-08b" , "fatal" , "[BR-FXEXT-E-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “E” (\"Exempt from VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Exempt from VAT\" (E), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"\"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed." ,
			             ft.nxn??=ft.nps.utr) ;
			r.AddCheck(false , "BR-FXEXT-E-08ini" , "fatal" , "[BR-FXEXT-E-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “E” (\"Exempt from VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Exempt from VAT\" (E), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified." ,
			             ft.nyw??=ft.nps.uvw) ;
			// Unlike its 08b and 08ini siblings, this message ends without a full stop.
			r.AddCheck(false , "BR-FXEXT-E-08rev" , "fatal" , "[BR-FXEXT-E-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “E” (\"Exempt from VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Exempt from VAT\" (E), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified" ,
			             ft.oab??=ft.nps.uxf) ;
			
		}

		private void DefinePattern7() 
		{
			
			P7 = AddPattern("M11") ;
			Pattern7_Part1() ;
		}
		private void Pattern7_Part1() 
		{
			CompiledPattern p = P7 ;
			// Uses the same selection as the AE and E rules, for category 'G'. The TypeCode test
			// ignores case through upper-case, while 'G' must match exactly.
			CompiledRule r = p.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='G'][upper-case(ram:TypeCode) = 'VAT']",
			                             ft.oae??=ft.nps.uyk) ;
			// The G checks follow the same three-variant layout, 08b, 08ini and 08rev, all on this
			// one rule r.
			r.AddCheck(false , "BR-FXEXT-G-08b" , "fatal" , "[BR-FXEXT-G-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Export outside the EU\" (G), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed." ,
			             ft.ock??=ft.nps.uyn) ;
			r.AddCheck(false , "BR-FXEXT-G-08ini" , "fatal" , "[BR-FXEXT-G-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Export outside the EU\" (G), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified." ,
			             ft.odu??=ft.nps.vav) ;
			// oez is cached from ft.nps.vce in the same null-guarded way as the other checks.
			r.AddCheck(false , "BR-FXEXT-G-08rev" , "fatal" , "[BR-FXEXT-G-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “G” (\"Export outside the EU\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Export outside the EU\" (G), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified." ,
			             ft.oez??=ft.nps.vce) ;
			
		}

		private void DefinePattern8() 
		{
			
			// P8 is registered as "M12", which keeps the offset of four between field number and
			// pattern id seen from P1 onward.
			P8 = AddPattern("M12") ;
			Pattern8_Part1() ;
		}
	}
}
