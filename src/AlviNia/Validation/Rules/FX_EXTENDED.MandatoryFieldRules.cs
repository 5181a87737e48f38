/*
 * Registers validation patterns for cross-industry invoice documents in a compiled rule set. Each
 * check gets an identifier, a severity and a message. Each DefinePattern method creates a pattern
 * through AddPattern, stores it in a field, then calls one or more part methods that read that
 * field back. A part method attaches a rule to an XPath-style context path through AddRule and
 * adds checks to it through AddCheck, each paired with an XFunc delegate taken from ft.nps. A
 * pattern's field must therefore be assigned before its part methods run, and each check belongs
 * to the rule most recently added.
 */
using System;
using System.Xml.XPath;


namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{

		/// <summary>
		/// Fills the pattern held in P77 with one rule on the invoice root element and the
		/// document-wide checks under it. It reads P77 rather than creating the pattern, so it must
		/// run only after P77 has been assigned, as the DefinePattern methods below do for their
		/// own fields.
		/// </summary>
		private void Pattern77_Part1()
		{
			CompiledPattern p = this.P77;
			// The variable r holds the current rule, and every AddCheck goes to whatever r holds
			// at that moment. Inserting another AddRule partway through would move all later
			// checks onto that new rule.
			CompiledRule r;
			// The context selects only the root CrossIndustryInvoice element, so these checks work
			// at document scope. Rules about whole-document counts, such as at most one payment
			// reference, need this scope rather than a per-line context.
			r = p.AddRule("/rsm:CrossIndustryInvoice", new XFunc(ft.nps.wxa));
			// Every check here passes false as its first argument and "fatal" as its severity. The
			// identifier and the bracketed prefix of the message carry the same code, so keep them
			// in step when changing either one.
			r.AddCheck(false, "BR-16", "fatal", "[BR-16]-An Invoice shall have at least one Invoice line (BG-25).", new XFunc(ft.nps.wxb));
			r.AddCheck(false, "BR-CO-25", "fatal", "[BR-CO-25]-In case the Amount due for payment (BT-115) is positive, either the Payment due date (BT-9) or the Payment terms (BT-20) shall be present.", new XFunc(ft.nps.wxc));
			r.AddCheck(false, "BR-01", "fatal", "[BR-01]-An Invoice shall have a Specification identifier (BT-24).", new XFunc(ft.nps.wxd));
			r.AddCheck(false, "BR-02", "fatal", "[BR-02]-An Invoice shall have an Invoice number (BT-1).", new XFunc(ft.nps.wxe));
			r.AddCheck(false, "BR-03", "fatal", "[BR-03]-An Invoice shall have an Invoice issue date (BT-2).", new XFunc(ft.nps.wxf));
			r.AddCheck(false, "BR-04", "fatal", "[BR-04]-An Invoice shall have an Invoice type code (BT-3).", new XFunc(ft.nps.wxh));
			r.AddCheck(false, "BR-05", "fatal", "[BR-05]-An Invoice shall have an Invoice currency code (BT-5).", new XFunc(ft.nps.wxi));
			r.AddCheck(false, "BR-06", "fatal", "[BR-06]-An Invoice shall contain the Seller name (BT-27).", new XFunc(ft.nps.wxj));
			r.AddCheck(false, "BR-07", "fatal", "[BR-07]-An Invoice shall contain the Buyer name (BT-44).", new XFunc(ft.nps.wxk));
			r.AddCheck(false, "BR-08", "fatal", "[BR-08]-An Invoice shall contain the Seller postal address (BG-5).", new XFunc(ft.nps.wxl));
			r.AddCheck(false, "BR-09", "fatal", "[BR-09]-The Seller postal address (BG-5) shall contain a Seller country code (BT-40).", new XFunc(ft.nps.wxm));
			r.AddCheck(false, "BR-10", "fatal", "[BR-10]-An Invoice shall contain the Buyer postal address (BG-8).", new XFunc(ft.nps.wxn));
			r.AddCheck(false, "BR-11", "fatal", "[BR-11]-The Buyer postal address shall contain a Buyer country code (BT-55).", new XFunc(ft.nps.wxo));
			r.AddCheck(false, "BR-62", "fatal", "[BR-62]-The Seller electronic address (BT-34) shall have a Scheme identifier.", new XFunc(ft.nps.wxp));
			r.AddCheck(false, "BR-63", "fatal", "[BR-63]-The Buyer electronic address (BT-49) shall have a Scheme identifier.", new XFunc(ft.nps.wxr));
			// The checks from BR-FXEXT-S-01 through BR-FXEXT-AG-01 share one message shape and
			// differ in the VAT category named in the text. Each has its own delegate, so adding a
			// category means adding both a check line and a matching XFunc.
			r.AddCheck(false, "BR-FXEXT-S-01", "fatal", "[BR-FXEXT-S-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “S” (\"Standard rated\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “S” (\"Standard rated\").", new XFunc(ft.nps.wxt));
			r.AddCheck(false, "BR-FXEXT-Z-01", "fatal", "[BR-FXEXT-Z-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “Z” (\"Zero Rated\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “Z” (\"Zero Rated\").", new XFunc(ft.nps.wye));
			r.AddCheck(false, "BR-FXEXT-E-01", "fatal", "[BR-FXEXT-E-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (EXT-FR-FE-163 / BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is \"E\" (\"Exempt from VAT\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with \"E\" (\"Exempt from VAT\").", new XFunc(ft.nps.wyp));
			r.AddCheck(false, "BR-FXEXT-AE-01", "fatal", "[BR-FXEXT-AE-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (EXT-FR-FE-163 / BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “AE” (\"Reverse Charge\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “AE” (\"Reverse Charge\").", new XFunc(ft.nps.wza));
			r.AddCheck(false, "BR-FXEXT-IC-01", "fatal", "[BR-FXEXT-IC-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “K” (\"Intra-community supply\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “K” (\"Intra-community supply\").", new XFunc(ft.nps.wzl));
			r.AddCheck(false, "BR-FXEXT-G-01", "fatal", "[BR-FXEXT-G-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" ( BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “G” (\"Export outside the EU\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “G” (\"Export outside the EU\").", new XFunc(ft.nps.wzw));
			r.AddCheck(false, "BR-FXEXT-O-01", "fatal", "[BR-FXEXT-O-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “O” (\"Not subject to VAT\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “O” (\"Not subject to VAT\").", new XFunc(ft.nps.xah));
			r.AddCheck(false, "BR-FXEXT-AF-01", "fatal", "[BR-FXEXT-AF-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “L” (\"Canary Islands tax\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “L” (\"Canary Islands tax\").", new XFunc(ft.nps.xas));
			r.AddCheck(false, "BR-FXEXT-AG-01", "fatal", "[BR-FXEXT-AG-01]-An Invoice that contains an Invoice line (BG-25) where the \"Subtype of invoice line item\" (BT-X-8) has the value \"DETAIL\" or is not specified, a Document level allowance (BG-20) or a Document level charge or tax (BG-21) or a Logistics Service Charge ( BG-X-42) where the VAT category code (BT-151, BT-95, BT-102, or BT-X-273) is “M” (\"Ceuta and Mellita tax\") shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with “M” (\"Ceuta and Melilla tax\").", new XFunc(ft.nps.xbd));
			// CII-SR-467 and CII-SR-468 compare values across every payment means entry, so they
			// need a context above all of those entries; the root serves that.
			r.AddCheck(false, "CII-SR-467", "fatal", "[CII-SR-467] - All Payment means type codes (BT-81) shall have the same value across all SpecifiedTradeSettlementPaymentMeans.", new XFunc(ft.nps.xbo));
			r.AddCheck(false, "CII-SR-468", "fatal", "[CII-SR-468] - All Payment means texts (BT-82) shall have the same value across all SpecifiedTradeSettlementPaymentMeans.", new XFunc(ft.nps.xbr));
			r.AddCheck(false, "CII-SR-469", "fatal", "[CII-SR-469] - Payment reference (BT-83) shall occur at most once in the document.", new XFunc(ft.nps.xbu));
			// BR-B-01 and BR-B-02 close the root rule; the checks that follow go to a different
			// pattern field.
			r.AddCheck(false, "BR-B-01", "fatal", "[BR-B-01]-An Invoice where the VAT category code (BT-151, BT-95 or BT-102) is “Split payment” shall be a domestic Italian invoice.", new XFunc(ft.nps.xbv));
			r.AddCheck(false, "BR-B-02", "fatal", "[BR-B-02]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is “Split payment\" shall not contain an invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is “Standard rated”.", new XFunc(ft.nps.xbw));
		}

		/// <summary>
		/// Creates the pattern for P78 and then fills it. The assignment has to come before
		/// Pattern78_Part1, which reads P78 and would otherwise work on whatever the field held
		/// before.
		/// </summary>
		private void DefinePattern78()
		{
			// The identifier given to AddPattern does not follow the field number: P78 gets "M82",
			// P79 "M83", P80 "M84", P81 "M85" and P82 "M86". Look up the identifier here rather
			// than deriving it from the field name.
			P78 = AddPattern("M82");
			Pattern78_Part1();
		}

		private void Pattern78_Part1()
		{
			CompiledPattern p = this.P78;
			CompiledRule r;
			// The predicate [ram:SubjectCode] limits this context to included notes that carry a
			// subject code. Notes without one are not selected, so BR-FXEXT-01 does not reach
			// them.
			r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote[ram:SubjectCode]", new XFunc(ft.nps.xbx));
			r.AddCheck(false, "BR-FXEXT-01", "fatal", "[BR-FXEXT-01]-If the Invoice Free Text subject Code (BT-21) is specified, either the coded message free text (BT-X-5) or the message free text (BT-22) must be specified, or both. If both BT-X-5 and BT-22 are specified, both must have the same meaning.", new XFunc(ft.nps.xbz));
		}

		private void DefinePattern79()
		{
			P79 = AddPattern("M83");
			Pattern79_Part1();
		}

		private void Pattern79_Part1()
		{
			CompiledPattern p = this.P79;
			CompiledRule r;
			// The context is the header trade agreement. The checks under it count children such
			// as the seller and buyer parties and the referenced documents with type code 916.
			r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement", new XFunc(ft.nps.xca));
			r.AddCheck(false, "CII-SR-475", "fatal", "[CII-SR-475] - Only one AdditionalReferencedDocument Name BT-123 is allowed with TypeCode 916.", new XFunc(ft.nps.xcb));
			r.AddCheck(false, "CII-SR-476", "fatal", "[CII-SR-476] - Only one AdditionalReferencedDocument AttachmentBinaryObject BT-125 is allowed with TypeCode 916.", new XFunc(ft.nps.xcd));
			r.AddCheck(false, "CII-SR-465", "fatal", "[CII-SR-465]-Only one BT-41 element is allowed on an invoice.", new XFunc(ft.nps.xcf));
			r.AddCheck(false, "CII-SR-466", "fatal", "[CII-SR-466]-Only one BT-56 element is allowed on an invoice.", new XFunc(ft.nps.xcg));
			// Both occurrence checks here use the same identifier "FX-OCCURS", as does the one in
			// Pattern81_Part1. Only the message names the element being counted, so reporting by
			// identifier alone cannot tell them apart.
			r.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SellerTradeParty' must occur exactly 1 times.", new XFunc(ft.nps.xch));
			r.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:BuyerTradeParty' must occur exactly 1 times.", new XFunc(ft.nps.xci));
		}

		private void DefinePattern80()
		{
			P80 = AddPattern("M84");
			Pattern80_Part1();
		}

		private void Pattern80_Part1()
		{
			CompiledPattern p = this.P80;
			CompiledRule r;
			// The context selects the header trade delivery element, and BR-57 concerns the
			// deliver-to address beneath it.
			r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery", new XFunc(ft.nps.xcj));
			r.AddCheck(false, "BR-57", "fatal", "[BR-57]-Each Deliver to address (BG-15) shall contain a Deliver to country code (BT-80).", new XFunc(ft.nps.xck));
		}

		private void DefinePattern81()
		{
			P81 = AddPattern("M85");
			Pattern81_Part1();
		}

		private void Pattern81_Part1()
		{
			CompiledPattern p = this.P81;
			CompiledRule r;
			// The context selects every invoice referenced document under the header settlement.
			// BR-55 and the IssuerAssignedID count therefore apply to each preceding invoice
			// reference separately, and an invoice with no such reference produces no match here.
			r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument", new XFunc(ft.nps.xcl));
			r.AddCheck(false, "BR-55", "fatal", "[BR-55]-Each Preceding Invoice reference (BG-3) shall contain a Preceding Invoice reference (BT-25).", new XFunc(ft.nps.xcm));
			// "Exactly 1 times" fails both when IssuerAssignedID is absent and when it appears two
			// or more times.
			r.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", new XFunc(ft.nps.xcn));
		}

		/// <summary>
		/// Creates P82 and then calls Pattern82_Part1 through Pattern82_Part91 in numeric order.
		/// All of these fill the same P82, so any order that AddRule and AddCheck keep follows this
		/// sequence.
		/// </summary>
		private void DefinePattern82()
		{
			// This must stay ahead of the part calls for the same reason as in DefinePattern78.
			P82 = AddPattern("M86");
			Pattern82_Part1();
			Pattern82_Part2();
			Pattern82_Part3();
			Pattern82_Part4();
			Pattern82_Part5();
			Pattern82_Part6();
			Pattern82_Part7();
			Pattern82_Part8();
			Pattern82_Part9();
			Pattern82_Part10();
			Pattern82_Part11();
			Pattern82_Part12();
			Pattern82_Part13();
			Pattern82_Part14();
			Pattern82_Part15();
			Pattern82_Part16();
			Pattern82_Part17();
			Pattern82_Part18();
			Pattern82_Part19();
			Pattern82_Part20();
			Pattern82_Part21();
			Pattern82_Part22();
			Pattern82_Part23();
			Pattern82_Part24();
			Pattern82_Part25();
			Pattern82_Part26();
			Pattern82_Part27();
			Pattern82_Part28();
			Pattern82_Part29();
			Pattern82_Part30();
			Pattern82_Part31();
			Pattern82_Part32();
			Pattern82_Part33();
			Pattern82_Part34();
			Pattern82_Part35();
			Pattern82_Part36();
			Pattern82_Part37();
			Pattern82_Part38();
			Pattern82_Part39();
			Pattern82_Part40();
			Pattern82_Part41();
			Pattern82_Part42();
			Pattern82_Part43();
			Pattern82_Part44();
			Pattern82_Part45();
			Pattern82_Part46();
			Pattern82_Part47();
			Pattern82_Part48();
			Pattern82_Part49();
			Pattern82_Part50();
			Pattern82_Part51();
			Pattern82_Part52();
			Pattern82_Part53();
			Pattern82_Part54();
			Pattern82_Part55();
			Pattern82_Part56();
			Pattern82_Part57();
			Pattern82_Part58();
			Pattern82_Part59();
			Pattern82_Part60();
			Pattern82_Part61();
			Pattern82_Part62();
			Pattern82_Part63();
			Pattern82_Part64();
			Pattern82_Part65();
			Pattern82_Part66();
			Pattern82_Part67();
			Pattern82_Part68();
			Pattern82_Part69();
			Pattern82_Part70();
			Pattern82_Part71();
			Pattern82_Part72();
			Pattern82_Part73();
			Pattern82_Part74();
			Pattern82_Part75();
			Pattern82_Part76();
			Pattern82_Part77();
			Pattern82_Part78();
			Pattern82_Part79();
			Pattern82_Part80();
			Pattern82_Part81();
			Pattern82_Part82();
			Pattern82_Part83();
			Pattern82_Part84();
			Pattern82_Part85();
			Pattern82_Part86();
			Pattern82_Part87();
			Pattern82_Part88();
			Pattern82_Part89();
			Pattern82_Part90();
			// Part91 is the last call. A new part method must also be added to this list, or this
			// method will not register its rules.
			Pattern82_Part91();
		}
	}
}
