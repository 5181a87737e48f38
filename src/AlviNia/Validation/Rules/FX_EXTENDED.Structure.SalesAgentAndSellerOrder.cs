/*
 * Builds validation rules for parts of an invoice's header trade agreement: the sales agent party,
 * the seller order reference document and the seller tax representative party. Every rule goes
 * into the single pattern P82. Each rule is created by AddRule from an absolute XPath context and
 * a value read through ft, then gets checks from AddCheck; a few rules first bind a named value
 * with AddLet. In every check shown, the true flag goes with a "warning" not-used report and false
 * with a "fatal" occurrence, code or required-attribute check.
 */
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
	partial class FX_EXTENDED : CompiledRuleSet
	{
		/// <summary>
		/// Adds 10 rules (R10869 to R10878) with 14 checks, covering the sales agent's addresses,
		/// legal organization, tax registration and URI communication.
		/// </summary>
		private void Pattern82_Part19() {
			// Each numbered local in both methods refers to the same P82 object, so all rules
			// added here accumulate in one pattern.
			CompiledPattern P8315 = P82;
			// The field rbo is read first and filled from nps.xzi only while it is null. On the
			// first run the assignment stores and returns xzi; on later runs the stored value is
			// returned and nps is not read again. Every second argument in this file follows the
			// same pattern.
			CompiledRule R10869 = P8315.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", ft.rbo ?? (ft.rbo = ft.nps.xzi));
			// Both PostcodeCode rules only report, at warning level, the presence of listID or
			// listVersionID; they never fail the document.
			R10869.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.rbp ?? (ft.rbp = ft.nps.xzj));
			R10869.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", ft.rbq ?? (ft.rbq = ft.nps.xzk));
			CompiledPattern P8316 = P82;
			CompiledRule R10870 = P8316.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:SpecifiedLegalOrganization/ram:ID", ft.rbr ?? (ft.rbr = ft.nps.xzl));
			// The named value is bound on the rule before its code-list check is added, so it
			// exists on R10870 when that check is registered.
			R10870.AddLet("codeValue12", ft.rbs ?? (ft.rbs = ft.nps.xzm));
			R10870.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", ft.rbv ?? (ft.rbv = ft.nps.xzn));
			CompiledPattern P8317 = P82;
			// This address sits under SpecifiedLegalOrganization, which is a different XPath
			// context from the agent's own PostalTradeAddress above, so it gets its own rules.
			CompiledRule R10871 = P8317.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", ft.rbw ?? (ft.rbw = ft.nps.xzq));
			// CountryID must appear exactly once, while CountrySubDivisionName is only capped at
			// one and may be absent.
			R10871.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", ft.rbx ?? (ft.rbx = ft.nps.xzr));
			R10871.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", ft.rby ?? (ft.rby = ft.nps.xzs));
			CompiledPattern P8318 = P82;
			// A separate rule on the CountryID element itself checks that its value is allowed,
			// using codeValue10 bound just before.
			CompiledRule R10872 = P8318.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", ft.rbz ?? (ft.rbz = ft.nps.xzt));
			R10872.AddLet("codeValue10", ft.rca ?? (ft.rca = ft.nps.xzu));
			R10872.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", ft.rcd ?? (ft.rcd = ft.nps.xzv));
			CompiledPattern P8319 = P82;
			// Same two not-used attribute warnings as the earlier PostcodeCode rule, repeated
			// because the context path differs.
			CompiledRule R10873 = P8319.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", ft.rce ?? (ft.rce = ft.nps.xzy));
			R10873.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.rcf ?? (ft.rcf = ft.nps.xzz));
			R10873.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", ft.rcg ?? (ft.rcg = ft.nps.yaa));
			CompiledPattern P83110 = P82;
			// The parent only requires that ID occurs once. The schemeID requirement is enforced
			// by the next rule, whose context is that ID element.
			CompiledRule R10874 = P83110.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:SpecifiedTaxRegistration", ft.rch ?? (ft.rch = ft.nps.yab));
			R10874.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", ft.rci ?? (ft.rci = ft.nps.yac));
			CompiledPattern P83111 = P82;
			CompiledRule R10875 = P83111.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:SpecifiedTaxRegistration/ram:ID", ft.rcj ?? (ft.rcj = ft.nps.yad));
			R10875.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", ft.rck ?? (ft.rck = ft.nps.yae));
			CompiledPattern P83112 = P82;
			// The URIID count is checked on the parent element, while URIID's attributes are
			// checked by the rule on URIID itself further down.
			CompiledRule R10876 = P83112.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:URIUniversalCommunication", ft.rcl ?? (ft.rcl = ft.nps.yaf));
			R10876.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", ft.rcm ?? (ft.rcm = ft.nps.yag));
			CompiledPattern P83113 = P82;
			CompiledRule R10877 = P83113.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", ft.rcn ?? (ft.rcn = ft.nps.yah));
			R10877.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", ft.rco ?? (ft.rco = ft.nps.yai));
			CompiledPattern P83114 = P82;
			CompiledRule R10878 = P83114.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:URIUniversalCommunication/ram:URIID", ft.rcp ?? (ft.rcp = ft.nps.yaj));
			// R10878 holds three steps in this order: the codeValue13 binding, a fatal check that
			// schemeID is present, and a fatal check that its value is allowed.
			R10878.AddLet("codeValue13", ft.rcq ?? (ft.rcq = ft.nps.yak));
			R10878.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", ft.rcr ?? (ft.rcr = ft.nps.yal));
			R10878.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", ft.rcu ?? (ft.rcu = ft.nps.yam));
		}
		/// <summary>
		/// Adds 10 more rules (R10879 to R10888) with 16 checks: nine on the seller order reference
		/// document and its children, and one on the seller tax representative party.
		/// </summary>
		private void Pattern82_Part20() {
			CompiledPattern P83115 = P82;
			// The reference document must carry exactly one IssuerAssignedID. Most of its other
			// children get only not-used warnings below.
			CompiledRule R10879 = P83115.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument", ft.rcv ?? (ft.rcv = ft.nps.yap));
			R10879.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", ft.rcw ?? (ft.rcw = ft.nps.yaq));
			CompiledPattern P83116 = P82;
			CompiledRule R10880 = P83116.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:AttachmentBinaryObject", ft.rcx ?? (ft.rcx = ft.nps.yar));
			R10880.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.rcy ?? (ft.rcy = ft.nps.yas));
			CompiledPattern P83117 = P82;
			// The context is the nested DateTimeString, so the format attribute is checked there
			// rather than on FormattedIssueDateTime.
			CompiledRule R10881 = P83117.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.rcz ?? (ft.rcz = ft.nps.yat));
			// codeValue17 is bound before the two format checks on the same rule.
			R10881.AddLet("codeValue17", ft.rda ?? (ft.rda = ft.nps.yau));
			R10881.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.rdb ?? (ft.rdb = ft.nps.yav));
			R10881.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.rde ?? (ft.rde = ft.nps.yaw));
			CompiledPattern P83118 = P82;
			CompiledRule R10882 = P83118.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:IssuerAssignedID", ft.rdf ?? (ft.rdf = ft.nps.yaz));
			// IssuerAssignedID itself is required by the parent rule, but a schemeID on it only
			// raises a warning.
			R10882.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.rdg ?? (ft.rdg = ft.nps.yba));
			CompiledPattern P83119 = P82;
			CompiledRule R10883 = P83119.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:LineID", ft.rdh ?? (ft.rdh = ft.nps.ybb));
			R10883.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineID' is marked as not used in the given context.", ft.rdi ?? (ft.rdi = ft.nps.ybc));
			CompiledPattern P83120 = P82;
			CompiledRule R10884 = P83120.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:Name", ft.rdj ?? (ft.rdj = ft.nps.ybd));
			R10884.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Name' is marked as not used in the given context.", ft.rdk ?? (ft.rdk = ft.nps.ybe));
			CompiledPattern P83121 = P82;
			CompiledRule R10885 = P83121.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:ReferenceTypeCode", ft.rdl ?? (ft.rdl = ft.nps.ybf));
			R10885.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ft.rdm ?? (ft.rdm = ft.nps.ybg));
			CompiledPattern P83122 = P82;
			CompiledRule R10886 = P83122.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:TypeCode", ft.rdn ?? (ft.rdn = ft.nps.ybh));
			R10886.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TypeCode' is marked as not used in the given context.", ft.rdo ?? (ft.rdo = ft.nps.ybi));
			CompiledPattern P83123 = P82;
			CompiledRule R10887 = P83123.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:URIID", ft.rdp ?? (ft.rdp = ft.nps.ybj));
			R10887.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.rdq ?? (ft.rdq = ft.nps.ybk));
			CompiledPattern P83124 = P82;
			// The tax representative rule gathers six occurrence checks on one context. Three
			// demand exactly one element (Name, PostalTradeAddress, SpecifiedTaxRegistration) and
			// three only cap an element at one (ID, RoleCode, URIUniversalCommunication).
			CompiledRule R10888 = P83124.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty", ft.rdr ?? (ft.rdr = ft.nps.ybl));
			R10888.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", ft.rds ?? (ft.rds = ft.nps.ybm));
			R10888.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", ft.rdt ?? (ft.rdt = ft.nps.ybn));
			R10888.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", ft.rdu ?? (ft.rdu = ft.nps.ybo));
			R10888.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", ft.rdv ?? (ft.rdv = ft.nps.ybp));
			R10888.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", ft.rdw ?? (ft.rdw = ft.nps.ybq));
			R10888.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' must occur exactly 1 times.", ft.rdx ?? (ft.rdx = ft.nps.ybr));
		}
	}
}
