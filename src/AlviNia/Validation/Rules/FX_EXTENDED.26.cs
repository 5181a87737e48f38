using System;
using AlviNia;
using System.Xml.XPath;
using System.Xml.Schema;


namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {

		#region Pattern P82
		/// <summary>
		/// Warnings for header trade-tax fields that the extended profile marks as not used. Each
		/// rule is keyed by an absolute XPath from the invoice root, so a node at any other path is
		/// not checked by it.
		/// </summary>
		private void Pattern82_Part37() {
			// Every not-used warning in this file passes true as the first AddCheck argument, and
			// every fatal check passes false; keep that pairing when adding rules of either kind.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount").AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@currencyID");
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount").AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@currencyID");
				return result;
			});
			// The allowed-code list is built once per rule through AddLet and read back by name in
			// the check. The let name and the info.let key must match exactly, or the lookup in
			// the check fails.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode").AddLet("codeValue24", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.idf0L22(navigator);
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CategoryCode' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue24"];
				// A null node is compared as an empty string, so a missing value is checked
				// against the code list instead of being skipped.
				var codeValue1 = info.node == null ? XPathItem.FromValue(string.Empty) : XPathItem.FromValue(info.node.Value);
				// The same comparer, id541, serves every code check here. Its first argument is
				// always the let value and its second is the node's value.
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode").AddLet("codeValue27", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q352(navigator);
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:DueDateTypeCode' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue27"];
				var codeValue1 = info.node == null ? XPathItem.FromValue(string.Empty) : XPathItem.FromValue(info.node.Value);
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode").AddLet("codeValue25", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q353(navigator);
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:ExemptionReasonCode' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue25"];
				var codeValue1 = info.node == null ? XPathItem.FromValue(string.Empty) : XPathItem.FromValue(info.node.Value);
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			}).AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@listID");
				return result;
			}).AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listVersionID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@listVersionID");
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:LineTotalBasisAmount").AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@currencyID");
				return result;
			});
			// Date rules run two checks in order. A missing @format is reported as
			// FX-ATTR-REQUIRED, and the FX-CODE check then still compares the node value against
			// the allowed formats.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TaxPointDate/udt:DateString").AddLet("codeValue44", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q354(navigator);
				return result;
			}).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", (CheckInfo info)=> {
				var result = info.context.ExecExists("@format");
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue44"];
				// Unlike the element code checks, which pass a single item, the date checks wrap
				// the value in a one-element array. Both shapes are handed to id541.
				var nodeValue = info.node == null ? string.Empty : info.node.Value;
				var nodeItems = new XPathItem[1] {
					XPathItem.FromValue(nodeValue)
				};
				var codeValue1 = nodeItems;
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode").AddLet("codeValue26", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q355(navigator);
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:TypeCode' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue26"];
				var codeValue1 = info.node == null ? XPathItem.FromValue(string.Empty) : XPathItem.FromValue(info.node.Value);
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			// The cardinality rule sits on the period element, not on Description itself, so that
			// siblings can be counted. Zero or one Description passes and two or more fail.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod").AddCheck(false, @"FX-OCCURS", "fatal", @"Element 'ram:Description' may occur at maximum 1 times.", (CheckInfo info)=> {
				var result = info.context.ExecMaxCard(1, "ram:Description");
				return result;
			});
			// This warning is raised for any CompleteDateTime under the billing period, whatever
			// its content.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:CompleteDateTime").AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:CompleteDateTime' is marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("ram:CompleteDateTime");
				return result;
			});
		}
		#endregion
		#region Pattern P82
		/// <summary>
		/// This continues the P82 rules. It covers billing period bounds, the creditor reference,
		/// the invoice currency and the referenced preceding invoice.
		/// </summary>
		private void Pattern82_Part38() {
			// End and start date strings use the same two-step @format check as TaxPointDate. Each
			// rule gets its own allowed-format list from a different ft member.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString").AddLet("codeValue3", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q356(navigator);
				return result;
			}).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", (CheckInfo info)=> {
				var result = info.context.ExecExists("@format");
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", (CheckInfo info)=> {
				// This check must read the let name set on its own rule. The start-date rule below
				// reuses "codeValue3", so renaming it in one rule must not be copied blindly into
				// the other.
				var codeValue0 = info.let["codeValue3"];
				var nodeValue = info.node == null ? string.Empty : info.node.Value;
				var nodeItems = new XPathItem[1] {
					XPathItem.FromValue(nodeValue)
				};
				var codeValue1 = nodeItems;
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString").AddLet("codeValue3", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q357(navigator);
				return result;
			}).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", (CheckInfo info)=> {
				var result = info.context.ExecExists("@format");
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue3"];
				var nodeValue = info.node == null ? string.Empty : info.node.Value;
				var nodeItems = new XPathItem[1] {
					XPathItem.FromValue(nodeValue)
				};
				var codeValue1 = nodeItems;
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:CreditorReferenceID").AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@schemeID");
				return result;
			});
			// The currency code is a fatal check. An empty or absent value is compared as an empty
			// string, like other code fields.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode").AddLet("codeValue42", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q358(navigator);
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:InvoiceCurrencyCode' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue42"];
				var codeValue1 = info.node == null ? XPathItem.FromValue(string.Empty) : XPathItem.FromValue(info.node.Value);
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			// Each not-used check on the referenced invoice produces its own warning, so an
			// element carrying several unused parts reports each one.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:AttachmentBinaryObject").AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("ram:AttachmentBinaryObject");
				return result;
			});
			// The referenced issue date uses the qdt namespace, while the period dates use udt.
			// The prefix must match the document for the rule to fire at all.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString").AddLet("codeValue17", (XPathNavigator navigator) => {
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id0Q359(navigator);
				return result;
			}).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@format' is required in this context.", (CheckInfo info)=> {
				var result = info.context.ExecExists("@format");
				return result;
			}).AddCheck(false, "FX-CODE", "fatal", @"Value of '@format' is not allowed.", (CheckInfo info)=> {
				var codeValue0 = info.let["codeValue17"];
				var nodeValue = info.node == null ? string.Empty : info.node.Value;
				var nodeItems = new XPathItem[1] {
					XPathItem.FromValue(nodeValue)
				};
				var codeValue1 = nodeItems;
				var result = AlviNia.Validation.Rules.FX_EXTENDED.ft.id541(codeValue0, codeValue1);
				return result;
			});
			// Only the scheme attribute is flagged here; the identifier value itself is not
			// checked by this rule.
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID").AddCheck(true, @"FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("@schemeID");
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:LineID").AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:LineID' is marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("ram:LineID");
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:Name").AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:Name' is marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("ram:Name");
				return result;
			});
			this.P82.AddRule(@"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:ReferenceTypeCode").AddCheck(true, @"FX-NOT-USED", "warning", @"Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", (CheckInfo info)=> {
				var result = info.context.ExecAbsent("ram:ReferenceTypeCode");
				return result;
			});
		}
		#endregion
	}
}
