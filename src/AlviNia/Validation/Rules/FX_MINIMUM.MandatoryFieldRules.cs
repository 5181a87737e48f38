/*
 * Builds part of a compiled invoice validation rule set, where each pattern holds rules tied to
 * XPath contexts and each rule holds checks with an identifier, a severity, a message and a
 * compiled function. Each DefinePatternN method creates a pattern with AddPattern and stores it in
 * its PN field. It then calls the PatternN_Part methods, which read that field back and attach
 * rules and checks to it. Every function is wrapped in an XFunc the first time it is needed and
 * then cached in a field of fn, so defining the rules again reuses the same objects.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_MINIMUM : CompiledRuleSet
  {

		/// <summary>
		/// Reads P21, so the field must already hold a pattern; if it were still null, AddRule
		/// would throw a NullReferenceException. The rule matches each line-level
		/// ApplicableTradeTax whose CategoryCode is 'E'.
		/// </summary>
		private void Pattern21_Part1()
		{
			CompiledPattern cp = this.P21;
			// The null-coalescing form creates the XFunc only when fn.fsm is null and assigns it
			// in the same expression. A second call returns the cached instance instead of
			// allocating a new one.
			CompiledRule cr = cp.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = \'E\']", ( fn.fsm ?? ( fn.fsm = new XFunc( fn.eud.gwp ) ) ));
			// ccr and cr refer to the same rule object, so checks added through either name land
			// on one rule, in call order.
			CompiledRule ccr = cr;
			// The first AddCheck argument is false here, as it is for every fatal check in this
			// file.
			ccr.AddCheck(false, "BR-E-02", "fatal", "[BR-E-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", ( fn.fsp ?? ( fn.fsp = new XFunc( fn.eud.gwr ) ) ));
			cr.AddCheck(false, "BR-E-05", "fatal", "[BR-E-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\", the Invoiced item VAT rate (BT-152) shall be 0 (zero).", ( fn.fsq ?? ( fn.fsq = new XFunc( fn.eud.gwu ) ) ));
			return;
		}
    
		/// <summary>
		/// The pattern must be created and stored in P22 before Pattern22_Part1 runs, because the
		/// part method reads the field rather than taking the pattern as a parameter.
		/// </summary>
		private void DefinePattern22()
		{
			this.P22 = this.AddPattern("M26");
			this.Pattern22_Part1();
		}
    
		private void Pattern22_Part1()
		{
			CompiledPattern cp = this.P22;
			// Same line-level tax context as pattern 21, filtered on CategoryCode 'G' instead of
			// 'E'.
			CompiledRule cr = cp.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = \'G\']", ( fn.fss ?? ( fn.fss = new XFunc( fn.eud.gwv ) ) ));
			CompiledRule ccr = cr;
			// The message text is what gets reported, and the identifier "BR-G-02" distinguishes
			// this check from the rate check below.
			ccr.AddCheck(false, "BR-G-02", "fatal", "[BR-G-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", ( fn.fsv ?? ( fn.fsv = new XFunc( fn.eud.gwx ) ) ));
			cr.AddCheck(false, "BR-G-05", "fatal", "[BR-G-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", ( fn.fsw ?? ( fn.fsw = new XFunc( fn.eud.gxa ) ) ));
			return;
		}
    
		private void DefinePattern23()
		{
			this.P23 = this.AddPattern("M27");
			this.Pattern23_Part1();
		}
    
		private void Pattern23_Part1()
		{
			CompiledPattern cp = this.P23;
			// Filters the same line-level tax path on CategoryCode 'K'; the two checks follow the
			// same seller/rate pairing as patterns 21 and 22.
			CompiledRule cr = cp.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = \'K\']", ( fn.fsy ?? ( fn.fsy = new XFunc( fn.eud.gxb ) ) ));
			CompiledRule ccr = cr;
			ccr.AddCheck(false, "BR-IC-02", "fatal", "[BR-IC-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", ( fn.ftc ?? ( fn.ftc = new XFunc( fn.eud.gxd ) ) ));
			cr.AddCheck(false, "BR-IC-05", "fatal", "[BR-IC-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intracommunity supply\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", ( fn.ftd ?? ( fn.ftd = new XFunc( fn.eud.gxh ) ) ));
			return;
		}
    
		private void DefinePattern24()
		{
			this.P24 = this.AddPattern("M28");
			this.Pattern24_Part1();
		}
    
		private void Pattern24_Part1()
		{
			CompiledPattern cp = this.P24;
			// The context is the document root with an absolute path, so these checks run against
			// the root element only, not against nested nodes.
			CompiledRule cr = cp.AddRule("/rsm:CrossIndustryInvoice", ( fn.fte ?? ( fn.fte = new XFunc( fn.eud.gxi ) ) ));
			CompiledRule ccr = cr;
			// Nine fatal checks, BR-01 through BR-09, are attached in sequence to this one root
			// rule.
			ccr.AddCheck(false, "BR-01", "fatal", "[BR-01]-An Invoice shall have a Specification identifier (BT-24).", ( fn.ftf ?? ( fn.ftf = new XFunc( fn.eud.gxj ) ) ));
			ccr.AddCheck(false, "BR-02", "fatal", "[BR-02]-An Invoice shall have an Invoice number (BT-1).", ( fn.ftg ?? ( fn.ftg = new XFunc( fn.eud.gxk ) ) ));
			ccr.AddCheck(false, "BR-03", "fatal", "[BR-03]-An Invoice shall have an Invoice issue date (BT-2).", ( fn.fti ?? ( fn.fti = new XFunc( fn.eud.gxl ) ) ));
			ccr.AddCheck(false, "BR-04", "fatal", "[BR-04]-An Invoice shall have an Invoice type code (BT-3).", ( fn.ftj ?? ( fn.ftj = new XFunc( fn.eud.gxn ) ) ));
			ccr.AddCheck(false, "BR-05", "fatal", "[BR-05]-An Invoice shall have an Invoice currency code (BT-5).", ( fn.ftk ?? ( fn.ftk = new XFunc( fn.eud.gxo ) ) ));
			ccr.AddCheck(false, "BR-06", "fatal", "[BR-06]-An Invoice shall contain the Seller name (BT-27).", ( fn.ftl ?? ( fn.ftl = new XFunc( fn.eud.gxp ) ) ));
			ccr.AddCheck(false, "BR-07", "fatal", "[BR-07]-An Invoice shall contain the Buyer name (BT-44).", ( fn.ftm ?? ( fn.ftm = new XFunc( fn.eud.gxq ) ) ));
			ccr.AddCheck(false, "BR-08", "fatal", "[BR-08]-An Invoice shall contain the Seller postal address (BG-5).", ( fn.ftn ?? ( fn.ftn = new XFunc( fn.eud.gxr ) ) ));
			// BR-09 is tied to the root context like the others, even though its message concerns
			// a field nested inside the seller postal address.
			ccr.AddCheck(false, "BR-09", "fatal", "[BR-09]-The Seller postal address (BG-5) shall contain a Seller country code (BT-40).", ( fn.fto ?? ( fn.fto = new XFunc( fn.eud.gxs ) ) ));
			return;
		}
    
		private void DefinePattern25()
		{
			this.P25 = this.AddPattern("M29");
			this.Pattern25_Part1();
		}
    
		private void Pattern25_Part1()
		{
			CompiledPattern cp = this.P25;
			// The context is the header trade agreement, and the checks below limit how often its
			// children may appear.
			CompiledRule cr = cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement", ( fn.ftp ?? ( fn.ftp = new XFunc( fn.eud.gxt ) ) ));
			CompiledRule ccr = cr;
			ccr.AddCheck(false, "CII-SR-465", "fatal", "[CII-SR-465]-Only one BT-41 element is allowed on an invoice.", ( fn.ftq ?? ( fn.ftq = new XFunc( fn.eud.gxu ) ) ));
			ccr.AddCheck(false, "CII-SR-466", "fatal", "[CII-SR-466]-Only one BT-56 element is allowed on an invoice.", ( fn.ftr ?? ( fn.ftr = new XFunc( fn.eud.gxv ) ) ));
			// Two checks share the identifier "FX-OCCURS" and differ only in message and function.
			// The identifier alone does not tell them apart in output.
			ccr.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SellerTradeParty\' must occur exactly 1 times.", ( fn.fts ?? ( fn.fts = new XFunc( fn.eud.gxw ) ) ));
			ccr.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:BuyerTradeParty\' must occur exactly 1 times.", ( fn.ftt ?? ( fn.ftt = new XFunc( fn.eud.gxx ) ) ));
			return;
		}
    
		private void DefinePattern26()
		{
			// P26 is assigned first, and the four part methods then run in order. Each part
			// attaches more rules to the same pattern.
			this.P26 = this.AddPattern("M30");
			this.Pattern26_Part1();
			this.Pattern26_Part2();
			this.Pattern26_Part3();
			this.Pattern26_Part4();
		}
    
		private void Pattern26_Part1()
		{
			CompiledPattern cp = this.P26;
			// Rules in this method come from repeated AddRule calls on P26. The suffixed locals
			// cp0 to cp8 all hold that same pattern, so the order of the calls sets the order in
			// which the rules are added.
			CompiledRule cr = cp.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument", ( fn.ftu ?? ( fn.ftu = new XFunc( fn.eud.gxy ) ) ));
			CompiledRule ccr = cr;
			ccr.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", ( fn.ftv ?? ( fn.ftv = new XFunc( fn.eud.gxz ) ) ));
			cr.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", ( fn.ftw ?? ( fn.ftw = new XFunc( fn.eud.gya ) ) ));
			CompiledPattern cp0 = this.P26;
			// A separate rule targets the ram:ID child itself, so its attribute check runs with
			// ram:ID as the context node, not ExchangedDocument.
			CompiledRule cr0 = cp0.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID", ( fn.ftx ?? ( fn.ftx = new XFunc( fn.eud.gyb ) ) ));
			CompiledRule ccr0 = cr0;
			// In this file, true as the first argument occurs only on the "FX-NOT-USED" checks,
			// which are also the only ones with "warning" severity.
			ccr0.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ( fn.fty ?? ( fn.fty = new XFunc( fn.eud.gyc ) ) ));
			CompiledPattern cp1 = this.P26;
			CompiledRule cr1 = cp1.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", ( fn.ftz ?? ( fn.ftz = new XFunc( fn.eud.gyd ) ) ));
			CompiledRule ccr1 = cr1;
			// Registers the let-binding "codeValue3" on this rule before the two checks that
			// follow it are added.
			ccr1.AddLet( "codeValue3", ( fn.fua ?? ( fn.fua = new XFunc( fn.eud.gye ) ) ));
			ccr1.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", ( fn.fub ?? ( fn.fub = new XFunc( fn.eud.gyf ) ) ));
			// Added through cr1, which is the same object as ccr1, so this check belongs to the
			// DateTimeString rule.
			cr1.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", ( fn.fue ?? ( fn.fue = new XFunc( fn.eud.gyg ) ) ));
			CompiledPattern cp2 = this.P26;
			CompiledRule cr2 = cp2.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode", ( fn.fuf ?? ( fn.fuf = new XFunc( fn.eud.gyj ) ) ));
			CompiledRule ccr2 = cr2;
			// "codeValue2" is bound on the TypeCode rule ahead of its single FX-CODE check. Each
			// rule that has an FX-CODE check here gets its own codeValue name.
			ccr2.AddLet( "codeValue2", ( fn.fug ?? ( fn.fug = new XFunc( fn.eud.gyk ) ) ));
			cr2.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", ( fn.fuj ?? ( fn.fuj = new XFunc( fn.eud.gyl ) ) ));
			CompiledPattern cp3 = this.P26;
			CompiledRule cr3 = cp3.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", ( fn.fuk ?? ( fn.fuk = new XFunc( fn.eud.gyo ) ) ));
			CompiledRule ccr3 = cr3;
			// Unlike the "exactly 1 times" checks, this one sets an upper bound only, so an absent
			// BusinessProcessSpecifiedDocumentContextParameter is not reported by it.
			ccr3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:BusinessProcessSpecifiedDocumentContextParameter\' may occur at maximum 1 times.", ( fn.ful ?? ( fn.ful = new XFunc( fn.eud.gyp ) ) ));
			cr3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:GuidelineSpecifiedDocumentContextParameter\' must occur exactly 1 times.", ( fn.fum ?? ( fn.fum = new XFunc( fn.eud.gyq ) ) ));
			CompiledPattern cp4 = this.P26;
			CompiledRule cr4 = cp4.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter", ( fn.fun ?? ( fn.fun = new XFunc( fn.eud.gyr ) ) ));
			CompiledRule ccr4 = cr4;
			ccr4.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", ( fn.fuo ?? ( fn.fuo = new XFunc( fn.eud.gys ) ) ));
			CompiledPattern cp5 = this.P26;
			// This is the deepest context in the document context branch. It targets the ID inside
			// the business process parameter for the same schemeID warning used on other ID
			// elements.
			CompiledRule cr5 = cp5.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", ( fn.fup ?? ( fn.fup = new XFunc( fn.eud.gyt ) ) ));
			CompiledRule ccr5 = cr5;
			ccr5.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ( fn.fuq ?? ( fn.fuq = new XFunc( fn.eud.gyu ) ) ));
			CompiledPattern cp6 = this.P26;
			CompiledRule cr6 = cp6.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter", ( fn.fur ?? ( fn.fur = new XFunc( fn.eud.gyv ) ) ));
			CompiledRule ccr6 = cr6;
			ccr6.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", ( fn.fus ?? ( fn.fus = new XFunc( fn.eud.gyw ) ) ));
			CompiledPattern cp7 = this.P26;
			CompiledRule cr7 = cp7.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", ( fn.fut ?? ( fn.fut = new XFunc( fn.eud.gyx ) ) ));
			CompiledRule ccr7 = cr7;
			// The GuidelineSpecifiedDocumentContextParameter ID rule combines a let-binding, a
			// fatal code check and a warning-level attribute check. It is the only rule here that
			// carries all three.
			ccr7.AddLet( "codeValue1", ( fn.fuu ?? ( fn.fuu = new XFunc( fn.eud.gyy ) ) ));
			ccr7.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ID\' is not allowed.", ( fn.fux ?? ( fn.fux = new XFunc( fn.eud.gyz ) ) ));
			cr7.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ( fn.fuy ?? ( fn.fuy = new XFunc( fn.eud.gzc ) ) ));
			CompiledPattern cp8 = this.P26;
			// This context lies under the header trade agreement, but it is added to P26 rather
			// than P25, so it is grouped with the document-level rules.
			CompiledRule cr8 = cp8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument", ( fn.fuz ?? ( fn.fuz = new XFunc( fn.eud.gzd ) ) ));
			CompiledRule ccr8 = cr8;
			// The check is attached to the BuyerOrderReferencedDocument rule, so it applies with
			// that element as the context node.
			ccr8.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", ( fn.fva ?? ( fn.fva = new XFunc( fn.eud.gze ) ) ));
			return;
		}
  }
}
