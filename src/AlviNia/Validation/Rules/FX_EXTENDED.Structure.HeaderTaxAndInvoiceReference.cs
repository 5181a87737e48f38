/*
 * Registers rules for pattern P82 that cover the header trade settlement of a
 * CrossIndustryInvoice: its applicable tax entries, billing period, creditor reference, invoice
 * currency and referenced invoice document. Each AddRule call takes an absolute context path and a
 * delegate, then chains one or more AddCheck calls that carry an identifier, a severity, a message
 * and a delegate. Code and date-format rules first bind a named value with AddLet so their checks
 * can read it. Both methods only add to the shared P82 member of this partial class and read
 * nothing back.
 */
using System;
using AlviNia;
using System.Xml.XPath;
using System.Xml.Schema;


namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {

		#region Pattern P82
		/// <summary>
		/// Adds the rules for the children of ram:ApplicableTradeTax, then the first two rules for
		/// ram:BillingSpecifiedPeriod.
		/// </summary>
		private void Pattern82_Part37() {
			// The BasisAmount rule has a single check, a warning on @currencyID, so nothing here
			// checks the amount value itself.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount", new XFunc(ft.nps.yug)).AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.yuh));
			// This rule has the same single-warning shape as BasisAmount and differs only in its
			// path and delegates.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount", new XFunc(ft.nps.yui)).AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.yuj));
			// The value to look up is bound once per rule through AddLet and read back by name in
			// the check. The let name and the name the check reads must match exactly, or the lookup in
			// the check fails.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", new XFunc(ft.nps.yuk)).AddLet("codeValue24", new XFunc(ft.nps.yul)).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CategoryCode' is not allowed.", new XFunc(ft.nps.yum));
			// The let name is not derived from the element name, so DueDateTypeCode reads
			// codeValue27 while CategoryCode reads codeValue24; copying a rule means copying its
			// exact let name.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", new XFunc(ft.nps.yup)).AddLet("codeValue27", new XFunc(ft.nps.yuq)).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:DueDateTypeCode' is not allowed.", new XFunc(ft.nps.yur));
			// Checks chained on one rule are attached in the order written, so this rule carries
			// one fatal FX-CODE check followed by two warnings, one for @listID and one for
			// @listVersionID.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode", new XFunc(ft.nps.yuu)).AddLet("codeValue25", new XFunc(ft.nps.yuv)).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:ExemptionReasonCode' is not allowed.", new XFunc(ft.nps.yuw)).AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.yuz)).AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.yva));
			// LineTotalBasisAmount gets the same @currencyID warning as the other amount elements
			// under ApplicableTradeTax.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:LineTotalBasisAmount", new XFunc(ft.nps.yvb)).AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", new XFunc(ft.nps.yvc));
			// Date rules run two checks in order. A missing @format is reported as
			// FX-ATTR-REQUIRED, and the FX-CODE check then compares the @format value against
			// the allowed formats, passing an empty one.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TaxPointDate/udt:DateString", new XFunc(ft.nps.yvd)).AddLet("codeValue44", new XFunc(ft.nps.yve)).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", new XFunc(ft.nps.yvf)).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", new XFunc(ft.nps.yvg));
			// TypeCode is checked only against its code list through codeValue26, and no attribute
			// warnings are chained here.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode", new XFunc(ft.nps.yvj)).AddLet("codeValue26", new XFunc(ft.nps.yvk)).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:TypeCode' is not allowed.", new XFunc(ft.nps.yvl));
			// The context here is the period element itself rather than ram:Description, so the
			// FX-OCCURS check counts Description children within one BillingSpecifiedPeriod and is
			// fatal once there are more than one.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod", new XFunc(ft.nps.yvo)).AddCheck(false, @"FX-OCCURS", "fatal", @"Element 'ram:Description' may occur at maximum 1 times.", new XFunc(ft.nps.yvp));
			// This warning is about the whole ram:CompleteDateTime element, unlike the
			// attribute-level FX-NOT-USED warnings above.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:CompleteDateTime", new XFunc(ft.nps.yvq)).AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:CompleteDateTime' is marked as not used in the given context.", new XFunc(ft.nps.yvr));
		}
		#endregion
		#region Pattern P82
		/// <summary>
		/// Continues P82 with the billing period dates, creditor reference, invoice currency and
		/// the children of ram:InvoiceReferencedDocument.
		/// </summary>
		private void Pattern82_Part38() {
			// End and start date strings use the same two-step @format check as TaxPointDate. Each
			// rule binds its own format value.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", new XFunc(ft.nps.yvs)).AddLet("codeValue3", new XFunc(ft.nps.yvt)).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", new XFunc(ft.nps.yvu)).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", new XFunc(ft.nps.yvv));
			// StartDateTime has the same path shape, let name and pair of checks as EndDateTime,
			// so a change to one of these two rules usually belongs in both.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", new XFunc(ft.nps.yvy)).AddLet("codeValue3", new XFunc(ft.nps.yvz)).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", new XFunc(ft.nps.ywa)).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", new XFunc(ft.nps.ywb));
			// CreditorReferenceID is not checked for its value, only for a @schemeID attribute,
			// which gives a warning.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:CreditorReferenceID", new XFunc(ft.nps.ywe)).AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.ywf));
			// The currency code is checked against its list through codeValue42, and a value
			// outside it is fatal.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode", new XFunc(ft.nps.ywg)).AddLet("codeValue42", new XFunc(ft.nps.ywh)).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:InvoiceCurrencyCode' is not allowed.", new XFunc(ft.nps.ywi));
			// ram:AttachmentBinaryObject is flagged as an element anywhere under
			// ram:InvoiceReferencedDocument, with a warning rather than a fatal error.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:AttachmentBinaryObject", new XFunc(ft.nps.ywl)).AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", new XFunc(ft.nps.ywm));
			// This date string sits under the qdt prefix, while the period and tax point dates use
			// udt, so the path must keep qdt for the rule to match.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", new XFunc(ft.nps.ywn)).AddLet("codeValue17", new XFunc(ft.nps.ywo)).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", new XFunc(ft.nps.ywp)).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", new XFunc(ft.nps.ywq));
			// As with CreditorReferenceID, only @schemeID on IssuerAssignedID is flagged, and the
			// identifier value itself is left unchecked.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID", new XFunc(ft.nps.ywt)).AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.ywu));
			// The remaining InvoiceReferencedDocument rules each carry one element-level
			// FX-NOT-USED warning.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:LineID", new XFunc(ft.nps.ywv)).AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:LineID' is marked as not used in the given context.", new XFunc(ft.nps.yww));
			// ram:Name is flagged with the same single element warning as ram:LineID.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:Name", new XFunc(ft.nps.ywx)).AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:Name' is marked as not used in the given context.", new XFunc(ft.nps.ywy));
			// ram:ReferenceTypeCode is only flagged as not used here and is not checked against a
			// code list, unlike the code elements under ApplicableTradeTax.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:ReferenceTypeCode", new XFunc(ft.nps.ywz)).AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", new XFunc(ft.nps.yxa));
		}
		#endregion
	}
}
