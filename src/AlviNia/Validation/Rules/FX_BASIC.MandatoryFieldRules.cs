/*
 * Registers part of the mandatory-field validation rules for cross-industry invoices, as patterns
 * of the FX_BASIC compiled rule set. Each DefinePatternN creates a pattern through AddPattern and
 * stores it in field PN. It then calls its PatternN_PartM methods, which attach rules to that
 * stored pattern. Each rule is an XPath context from AddRule, and each check under it is added
 * with AddCheck and carries a rule id, the severity "fatal" and a message. A part method reads its
 * PN field, so it has to run after the matching DefinePatternN has assigned that field.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
	partial class FX_BASIC : CompiledRuleSet
	{
		/// <summary>
		/// Anchors one rule at the document root /rsm:CrossIndustryInvoice and hangs twenty-five
		/// checks on it, covering the BR-01 to BR-16 header fields, the BR-62/63 scheme identifiers
		/// and the per-category VAT breakdown rules BR-S-01 through BR-B-02. Because every check
		/// shares the same root context, the rule applies once per invoice document. It reads the
		/// field P61 and adds nothing to P61 until that field has been assigned.
		/// </summary>
		void Pattern61_Part1 ()
		{
/*1854*/			CompiledRule R8769 = this.P61.AddRule("/rsm:CrossIndustryInvoice", fq.jpd.mmg);
/*1856*/			R8769.AddCheck(false, "BR-16", "fatal", "[BR-16]-An Invoice shall have at least one Invoice line (BG-25).", fq.jpd.mmh);
/*1857*/			R8769.AddCheck(false, "BR-01", "fatal", "[BR-01]-An Invoice shall have a Specification identifier (BT-24).", fq.jpd.mmi);
/*1858*/			R8769.AddCheck(false, "BR-02", "fatal", "[BR-02]-An Invoice shall have an Invoice number (BT-1).", fq.jpd.mmj);
/*1859*/			R8769.AddCheck(false, "BR-03", "fatal", "[BR-03]-An Invoice shall have an Invoice issue date (BT-2).", fq.jpd.mmk);
/*1860*/			R8769.AddCheck(false, "BR-04", "fatal", "[BR-04]-An Invoice shall have an Invoice type code (BT-3).", fq.jpd.mmm);
/*1861*/			R8769.AddCheck(false, "BR-05", "fatal", "[BR-05]-An Invoice shall have an Invoice currency code (BT-5).", fq.jpd.mmn);
/*1862*/			R8769.AddCheck(false, "BR-06", "fatal", "[BR-06]-An Invoice shall contain the Seller name (BT-27).", fq.jpd.mmo);
/*1863*/			R8769.AddCheck(false, "BR-07", "fatal", "[BR-07]-An Invoice shall contain the Buyer name (BT-44).", fq.jpd.mmp);
/*1864*/			R8769.AddCheck(false, "BR-08", "fatal", "[BR-08]-An Invoice shall contain the Seller postal address (BG-5).", fq.jpd.mmq);
/*1865*/			R8769.AddCheck(false, "BR-09", "fatal", "[BR-09]-The Seller postal address (BG-5) shall contain a Seller country code (BT-40).", fq.jpd.mmr);
/*1866*/			R8769.AddCheck(false, "BR-10", "fatal", "[BR-10]-An Invoice shall contain the Buyer postal address (BG-8).", fq.jpd.mms);
/*1867*/			R8769.AddCheck(false, "BR-11", "fatal", "[BR-11]-The Buyer postal address shall contain a Buyer country code (BT-55).", fq.jpd.mmt);
/*1868*/			R8769.AddCheck(false, "BR-62", "fatal", "[BR-62]-The Seller electronic address (BT-34) shall have a Scheme identifier.", fq.jpd.mmu);
/*1869*/			R8769.AddCheck(false, "BR-63", "fatal", "[BR-63]-The Buyer electronic address (BT-49) shall have a Scheme identifier.", fq.jpd.mmw);
/*1870*/			R8769.AddCheck(false, "BR-S-01", "fatal", "[BR-S-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"Standard rated\" shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with \"Standard rated\".", fq.jpd.mmy);
/*1871*/			R8769.AddCheck(false, "BR-Z-01", "fatal", "[BR-Z-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"Zero rated\" shall contain in the VAT breakdown (BG-23) exactly one VAT category code (BT-118) equal with \"Zero rated\".", fq.jpd.mnf);
/*1872*/			R8769.AddCheck(false, "BR-E-01", "fatal", "[BR-E-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is “Exempt from VAT” shall contain exactly one VAT breakdown (BG-23) with the VAT category code (BT-118) equal to \"Exempt from VAT\".", fq.jpd.mnm);
/*1873*/			R8769.AddCheck(false, "BR-AE-01", "fatal", "[BR-AE-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"Reverse charge\" shall contain in the VAT breakdown (BG-23) exactly one VAT category code (BT-118) equal with \"VAT reverse charge\".", fq.jpd.mnt);
/*1874*/			R8769.AddCheck(false, "BR-IC-01", "fatal", "[BR-IC-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"Intra-community supply\" shall contain in the VAT breakdown (BG-23) exactly one VAT category code (BT-118) equal with \"Intra-community supply\".", fq.jpd.moa);
/*1875*/			R8769.AddCheck(false, "BR-G-01", "fatal", "[BR-G-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"Export outside the EU\" shall contain in the VAT breakdown (BG-23) exactly one VAT category code (BT-118) equal with \"Export outside the EU\".", fq.jpd.moh);
/*1876*/			R8769.AddCheck(false, "BR-O-01", "fatal", "[BR-O-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"Not subject to VAT\" shall contain exactly one VAT breakdown group (BG-23) with the VAT category code (BT-118) equal to \"Not subject to VAT\".", fq.jpd.moo);
/*1877*/			R8769.AddCheck(false, "BR-AF-01", "fatal", "[BR-AF-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"IGIC\" shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with \"IGIC\".", fq.jpd.mot);
/*1878*/			R8769.AddCheck(false, "BR-AG-01", "fatal", "[BR-AG-01]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is \"IPSI\" shall contain in the VAT breakdown (BG-23) at least one VAT category code (BT-118) equal with \"IPSI\".", fq.jpd.mpa);
/*1879*/			R8769.AddCheck(false, "BR-B-01", "fatal", "[BR-B-01]-An Invoice where the VAT category code (BT-151, BT-95 or BT-102) is “Split payment” shall be a domestic Italian invoice.", fq.jpd.mph);
/*1880*/			R8769.AddCheck(false, "BR-B-02", "fatal", "[BR-B-02]-An Invoice that contains an Invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is “Split payment\" shall not contain an invoice line (BG-25), a Document level allowance (BG-20) or a Document level charge (BG-21) where the VAT category code (BT-151, BT-95 or BT-102) is “Standard rated”.", fq.jpd.mpi);
		}
		/// <summary>
		/// Creates the pattern labelled "M66" and stores it in P62 before calling Pattern62_Part1,
		/// which reads P62. Swapping the two calls would leave the part reading the field before it
		/// is set. In the shown code the label string is always four higher than the method number,
		/// so P62 gets "M66" and P66 gets "M70".
		/// </summary>
		void DefinePattern62 ()
		{
/*1881*/			this.P62 = this.AddPattern("M66");
/*1882*/			this.Pattern62_Part1();
		}
		/// <summary>
		/// Targets the header trade agreement element and attaches four checks to it. The last two
		/// both use the id "FX-OCCURS", so that id does not single out one check here. Only the
		/// message text, which names SellerTradeParty or BuyerTradeParty as required exactly once,
		/// tells them apart.
		/// </summary>
		void Pattern62_Part1 ()
		{
/*1883*/			CompiledRule R8772 = this.P62.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement", fq.jpd.mpj);
/*1885*/			R8772.AddCheck(false, "CII-SR-465", "fatal", "[CII-SR-465]-Only one BT-41 element is allowed on an invoice.", fq.jpd.mpk);
/*1886*/			R8772.AddCheck(false, "CII-SR-466", "fatal", "[CII-SR-466]-Only one BT-56 element is allowed on an invoice.", fq.jpd.mpl);
/*1887*/			R8772.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SellerTradeParty' must occur exactly 1 times.", fq.jpd.mpm);
/*1888*/			R8772.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:BuyerTradeParty' must occur exactly 1 times.", fq.jpd.mpn);
		}
		/// <summary>
		/// Creates the pattern labelled "M67" in P63, then fills it through Pattern63_Part1.
		/// </summary>
		void DefinePattern63 ()
		{
/*1890*/			this.P63 = this.AddPattern("M67");
/*1891*/			this.Pattern63_Part1();
		}
		/// <summary>
		/// Adds a single rule whose context is the header trade delivery element. AddCheck is
		/// chained directly onto the CompiledRule that AddRule returns, so no local variable is
		/// needed for just one check (BR-57).
		/// </summary>
		void Pattern63_Part1 ()
		{
/*1892*/			this.P63.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery", fq.jpd.mpo).AddCheck(false, "BR-57", "fatal", "[BR-57]-Each Deliver to address (BG-15) shall contain a Deliver to country code (BT-80).", fq.jpd.mpp);
		}
		/// <summary>
		/// Creates the pattern labelled "M68" in P64, then fills it through Pattern64_Part1.
		/// </summary>
		void DefinePattern64 ()
		{
/*1894*/			this.P64 = this.AddPattern("M68");
/*1895*/			this.Pattern64_Part1();
		}
		/// <summary>
		/// The context is every InvoiceReferencedDocument under the header settlement, so both
		/// checks run once for each preceding-invoice reference. An invoice with no such element
		/// never evaluates them. Both checks concern the same IssuerAssignedID requirement, once as
		/// BR-55 and once as an FX-OCCURS count of exactly one.
		/// </summary>
		void Pattern64_Part1 ()
		{
/*1896*/			CompiledRule R8773 = this.P64.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument", fq.jpd.mpq);
/*1898*/			R8773.AddCheck(false, "BR-55", "fatal", "[BR-55]-Each Preceding Invoice reference (BG-3) shall contain a Preceding Invoice reference (BT-25).", fq.jpd.mpr);
/*1899*/			R8773.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", fq.jpd.mps);
		}
		/// <summary>
		/// Creates the pattern labelled "M69" in P65, then fills it through Pattern65_Part1.
		/// </summary>
		void DefinePattern65 ()
		{
/*1901*/			this.P65 = this.AddPattern("M69");
/*1902*/			this.Pattern65_Part1();
		}
		/// <summary>
		/// The predicate-filtered context selects the trade transaction only when the type code
		/// differs from '386' and at least one of four party pairings is entirely German. The
		/// pairings are seller or invoicer, combined with buyer or invoicee. Country codes are
		/// trimmed and upper-cased before comparison, so " de " becomes "DE" and matches. Under
		/// XPath general comparison, a missing TypeCode makes != '386' false, so such invoices are
		/// not selected at all. The embedded \r\n line breaks are only whitespace inside the
		/// expression.
		/// </summary>
		void Pattern65_Part1 ()
		{
/*1903*/			this.P65.AddRule("/rsm:CrossIndustryInvoice[\r\n  rsm:ExchangedDocument/ram:TypeCode != '386'\r\n]/rsm:SupplyChainTradeTransaction[\r\n  (\r\n    ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n    and\r\n    ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n  )\r\n  or\r\n  (\r\n    ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n    and\r\n    ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n  )\r\n  or\r\n  (\r\n    ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n    and\r\n    ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n  )\r\n  or\r\n  (\r\n    ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n    and\r\n    ram:ApplicableHeaderTradeSettlement/ram:InvoiceeTradeParty/ram:PostalTradeAddress/ram:CountryID[upper-case(normalize-space(.))='DE']\r\n  )\r\n]", fq.jpd.mpt).AddCheck(false, "BR-FX-EN-04", "fatal", "[BR-FX-EN-04]-An invoice that is not a down payment invoice (code 386) must contain either BT-72 \"Actual delivery date\", BG-14 \"Invoicing period\" or BG-26 \"Invoice line period\" in each invoice item to indicate the delivery/service date. If BT-72 is not used, at least the country of delivery (BT-80) must be specified for technical reasons.", fq.jpd.mqe);
		}
		/// <summary>
		/// Creates the pattern labelled "M70" in P66 and then runs Pattern66_Part1 through
		/// Pattern66_Part19 in numeric order. That order is the order in which their additions
		/// reach P66. Each part is a separate method called from here, so adding a part means
		/// adding a call in this list.
		/// </summary>
		void DefinePattern66 ()
		{
/*1905*/			this.P66 = this.AddPattern("M70");
/*1906*/			this.Pattern66_Part1();
/*1906*/			this.Pattern66_Part2();
/*1906*/			this.Pattern66_Part3();
/*1906*/			this.Pattern66_Part4();
/*1906*/			this.Pattern66_Part5();
/*1906*/			this.Pattern66_Part6();
/*1906*/			this.Pattern66_Part7();
/*1906*/			this.Pattern66_Part8();
/*1906*/			this.Pattern66_Part9();
/*1906*/			this.Pattern66_Part10();
/*1906*/			this.Pattern66_Part11();
/*1906*/			this.Pattern66_Part12();
/*1906*/			this.Pattern66_Part13();
/*1906*/			this.Pattern66_Part14();
/*1906*/			this.Pattern66_Part15();
/*1906*/			this.Pattern66_Part16();
/*1906*/			this.Pattern66_Part17();
/*1906*/			this.Pattern66_Part18();
/*1906*/			this.Pattern66_Part19();
		}
	}
}
