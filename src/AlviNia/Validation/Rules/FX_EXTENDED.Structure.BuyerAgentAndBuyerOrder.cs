/*
 * Registers the pattern P82 rules for the buyer agent party and the buyer order reference in a
 * cross-industry invoice's header trade agreement. P82.AddRule creates each rule from an absolute
 * XPath-style context path and its own XFunc from ft.nps. AddCheck then attaches checks, each with
 * an identifier (FX-OCCURS, FX-CODE, FX-ATTR-REQUIRED or FX-NOT-USED), a severity and a message.
 * For code-list checks, AddLet first registers a named value on the rule. In every shown call,
 * fatal checks pass false as the first argument and warning checks pass true.
 */
using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {
		
		#region pattern P82
		
		
		/// <summary>
		/// Adds rules 289 to 298 for the buyer agent's postal address, its legal organization and
		/// that organization's address, its tax registration and its URI communication. Each rule
		/// lives in a local variable only while its checks are attached.
		/// </summary>
		private void Pattern82_Part7() {
			
			// This rule checks how often child elements occur: CountryID exactly once and
			// CountrySubDivisionName at most once, both fatal.
			CompiledRule Rule289 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.xlf));
			Rule289.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.xlg));
			Rule289.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.xlh));
			
			CompiledRule Rule290 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.xli));
			// AddLet runs before the FX-CODE check on the same rule, so codeValue10 is registered
			// on Rule290 ahead of that check. Rule294 reuses the same name on its own rule.
			Rule290.AddLet("codeValue10", new XFunc(ft.nps.xlj));
			Rule290.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.xlk));
			
			CompiledRule Rule291 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.xln));
			Rule291.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xlo));
			Rule291.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xlp));
			
			// Unlike the CountryID rules, this code check targets the @schemeID attribute of the
			// legal organization ID rather than the element value, and it has its own named value,
			// codeValue12.
			CompiledRule Rule292 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.xlq));
			Rule292.AddLet("codeValue12", new XFunc(ft.nps.xlr));
			Rule292.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xls));
			
			// Rules 293 to 295 repeat the address checks of rules 289 to 291 for the address
			// nested under SpecifiedLegalOrganization. Each context path has its own XFunc, so
			// editing one address path does not change the other.
			CompiledRule Rule293 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.xlv));
			Rule293.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.xlw));
			Rule293.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.xlx));
			
			CompiledRule Rule294 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.xly));
			Rule294.AddLet("codeValue10", new XFunc(ft.nps.xlz));
			Rule294.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.xma));
			
			CompiledRule Rule295 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.xmd));
			Rule295.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xme));
			Rule295.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xmf));
			
			// Tax registration is checked at two levels: the parent rule demands exactly one ID,
			// and the ID rule requires @schemeID. This method adds no code-list check on that
			// value.
			CompiledRule Rule296 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.xmg));
			Rule296.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.xmh));
			
			CompiledRule Rule297 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.xmi));
			Rule297.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.xmj));
			
			// Rule 298 only checks that URIID occurs once; the checks on URIID itself are added in
			// Pattern82_Part8.
			CompiledRule Rule298 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.xmk));
			Rule298.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.xmm));
		}
		
		/// <summary>
		/// Continues P82 with rules 299 to 308. It finishes the buyer agent's URI communication and
		/// then covers BuyerOrderReferencedDocument, where most child elements are only flagged as
		/// not used.
		/// </summary>
		private void Pattern82_Part8() {
			
			CompiledRule Rule299 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.xmn));
			Rule299.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.xmo));
			
			CompiledRule Rule300 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.xmp));
			// URIID gets two fatal checks on @schemeID, in this order: presence
			// (FX-ATTR-REQUIRED), then allowed value (FX-CODE). The FX-CODE check is registered
			// after codeValue13.
			Rule300.AddLet("codeValue13", new XFunc(ft.nps.xmq));
			Rule300.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.xmr));
			Rule300.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.xms));
			
			// The order reference must carry exactly one IssuerAssignedID. The following rules
			// treat AttachmentBinaryObject, LineID, Name, ReferenceTypeCode and TypeCode as not
			// used, and they warn when IssuerAssignedID carries @schemeID.
			CompiledRule Rule301 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument", new XFunc(ft.nps.xmv));
			Rule301.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", new XFunc(ft.nps.xmw));
			
			CompiledRule Rule302 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:AttachmentBinaryObject", new XFunc(ft.nps.xmx));
			Rule302.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", new XFunc(ft.nps.xmy));
			
			// This rule targets qdt:DateTimeString under FormattedIssueDateTime and follows the
			// same order as the URIID rule: codeValue17 first, then a required-@format check, then
			// an allowed-value check on @format, both fatal.
			CompiledRule Rule303 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", new XFunc(ft.nps.xmz));
			Rule303.AddLet("codeValue17", new XFunc(ft.nps.xna));
			Rule303.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc(ft.nps.xnb));
			Rule303.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc(ft.nps.xnc));
			
			CompiledRule Rule304 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID", new XFunc(ft.nps.xnf));
			Rule304.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xng));
			
			// Rules 305 to 308 each hold a single warning-level not-used check for one element, so
			// these elements can only produce warnings from these rules.
			CompiledRule Rule305 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:LineID", new XFunc(ft.nps.xnh));
			Rule305.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineID' is marked as not used in the given context.", new XFunc(ft.nps.xni));
			
			CompiledRule Rule306 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:Name", new XFunc(ft.nps.xnj));
			Rule306.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Name' is marked as not used in the given context.", new XFunc(ft.nps.xnk));
			
			CompiledRule Rule307 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:ReferenceTypeCode", new XFunc(ft.nps.xnl));
			Rule307.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", new XFunc(ft.nps.xnm));
			
			CompiledRule Rule308 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:TypeCode", new XFunc(ft.nps.xnn));
			Rule308.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TypeCode' is marked as not used in the given context.", new XFunc(ft.nps.xno));
		}
		#endregion
	}
}
