/*
 * Builds part of the P82 rule set from rules tied to absolute XPath locations under an invoice's
 * header trade settlement, covering the advance payment's included tax, the invoice document it
 * references, and the financial-adjustment block. Each rule comes from AddRule with a path and an
 * XFunc, and then gets one or more checks through AddCheck, each carrying a flag, an identifier, a
 * severity, a message and another XFunc. Some rules also get a named value through AddLet before
 * their code check. Both methods add to the same P82 field of the partial class, so each call
 * extends one shared rule set. Warnings 219 (variable assigned but never used) and 162
 * (unreachable code) are turned off for this file and restored at its end.
 */
#pragma warning disable 219, 162

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		/// <summary>
		/// Covers the tax block in an advance payment and the start of its referenced invoice
		/// document. A rule with a single check uses the chained AddRule(...).AddCheck(...) form. A
		/// rule that needs a let or several checks is first stored in a CompiledRule local.
		/// </summary>
		private void Pattern82_Part49()
		{
			// In every call shown, a check passed true pairs with the FX-NOT-USED id and "warning"
			// severity, and one passed false pairs with a "fatal" id; keep that pairing when
			// adding rules.
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:BasisAmount", new XFunc(ft.nps.zjc)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", new XFunc(ft.nps.zjd));
			// The path ends at the CalculatedAmount element while the message refers to its
			// currencyID attribute; what is actually tested comes from the check's XFunc, not from
			// the message text.
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:CalculatedAmount", new XFunc(ft.nps.zje)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.zjf));
			CompiledRule V19 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:CategoryCode", new XFunc(ft.nps.zjg));
			// The codeValue24 let is registered on the rule before its FX-CODE check, so it comes
			// first in that rule's registration order.
			V19.AddLet("codeValue24", new XFunc(ft.nps.zjh));
			CompiledRule V14 = V19;
			V14.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", new XFunc(ft.nps.zji));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:DueDateTypeCode", new XFunc(ft.nps.zjl)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", new XFunc(ft.nps.zjm));
			// ExemptionReasonCode gets a codeValue25 let, one fatal code check and two attribute
			// warnings, all added after V18 is assigned from this AddRule call.
			CompiledRule V18 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:ExemptionReasonCode", new XFunc(ft.nps.zjn));
			V18.AddLet("codeValue25", new XFunc(ft.nps.zjo));
			CompiledRule V17 = V18;
			V17.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ExemptionReasonCode' is not allowed.", new XFunc(ft.nps.zjp));
			CompiledRule V16 = V18;
			V16.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zjs));
			V18.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zjt));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:LineTotalBasisAmount", new XFunc(ft.nps.zju)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineTotalBasisAmount' is marked as not used in the given context.", new XFunc(ft.nps.zjv));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:TaxPointDate", new XFunc(ft.nps.zjw)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TaxPointDate' is marked as not used in the given context.", new XFunc(ft.nps.zjx));
			// TypeCode of the included tax follows the same let-then-code-check pattern, with
			// codeValue26 as its let.
			CompiledRule V20 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:TypeCode", new XFunc(ft.nps.zjy));
			V20.AddLet("codeValue26", new XFunc(ft.nps.zjz));
			CompiledRule V21 = V20;
			V21.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", new XFunc(ft.nps.zka));
			// The exactly-one rule for IssuerAssignedID is attached to the parent
			// referenced-document path, not to the IssuerAssignedID path that Part50 registers, so
			// the count is checked in the container's context.
			CompiledRule V22 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument", new XFunc(ft.nps.zkd));
			V22.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", new XFunc(ft.nps.zke));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:AttachmentBinaryObject", new XFunc(ft.nps.zkf)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", new XFunc(ft.nps.zkg));
		}
		
		/// <summary>
		/// Continues filling P82 with the referenced document's child elements, then the advance
		/// payment's PaidAmount, then the financial-adjustment block.
		/// </summary>
		private void Pattern82_Part50()
		{
			// The path reaches qdt:DateTimeString inside FormattedIssueDateTime, the element that
			// carries the format attribute checked below.
			CompiledRule V24 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", new XFunc(ft.nps.zkh));
			V24.AddLet("codeValue17", new XFunc(ft.nps.zki));
			CompiledRule V23 = V24;
			// This rule has two fatal checks after the codeValue17 let: the first requires the
			// format attribute and the second limits its value.
			V23.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc(ft.nps.zkj));
			V23.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc(ft.nps.zkk));
			// IssuerAssignedID itself gets only a warning about its schemeID attribute; its
			// required count is handled on the parent rule in Part49.
			CompiledRule V26 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:IssuerAssignedID", new XFunc(ft.nps.zkn));
			V26.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zko));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:LineID", new XFunc(ft.nps.zkp)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineID' is marked as not used in the given context.", new XFunc(ft.nps.zkq));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:Name", new XFunc(ft.nps.zkr)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Name' is marked as not used in the given context.", new XFunc(ft.nps.zks));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:ReferenceTypeCode", new XFunc(ft.nps.zkt)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", new XFunc(ft.nps.zku));
			// The referenced document's TypeCode gets its own let, codeValue53, separate from the
			// codeValue26 let of the included tax's TypeCode.
			CompiledRule V27 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:TypeCode", new XFunc(ft.nps.zkv));
			V27.AddLet("codeValue53", new XFunc(ft.nps.zkw));
			CompiledRule V25 = V27;
			V25.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", new XFunc(ft.nps.zkx));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:InvoiceSpecifiedReferencedDocument/ram:URIID", new XFunc(ft.nps.zla)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", new XFunc(ft.nps.zlb));
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:PaidAmount", new XFunc(ft.nps.zlc)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.zld));
			// Each financial adjustment must contain exactly one Reason and exactly one
			// ActualAmount. Both fatal checks are on this container rule, the first added through
			// V29 and the second through V28 after V28 is assigned from V29.
			CompiledRule V29 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedFinancialAdjustment", new XFunc(ft.nps.zle));
			V29.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Reason' must occur exactly 1 times.", new XFunc(ft.nps.zlf));
			CompiledRule V28 = V29;
			V28.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", new XFunc(ft.nps.zlg));
			// ActualAmount gets only the currencyID warning; its required count is the one checked
			// on the parent rule above.
			P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedFinancialAdjustment/ram:ActualAmount", new XFunc(ft.nps.zlh)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.zli));
		}
	}
}
#pragma warning restore 219, 162
