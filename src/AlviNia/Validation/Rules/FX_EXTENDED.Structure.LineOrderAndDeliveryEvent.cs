/*
 * Registers validation rules on pattern P82 for the line items of a CrossIndustryInvoice. The
 * rules cover the seller and ultimate customer order references, the actual delivery event, the
 * billed and charge-free quantities and the delivery note reference. Each rule pairs an absolute
 * context path with a compiled XFunc and carries one or more checks, each with an id, a severity,
 * a message and its own XFunc. The ?? form fills each ft field with a new XFunc only while that
 * field is null, so a later run that reaches the same field reuses the stored instance.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {
		/// <summary>
		/// Adds ten rules. The first six cover elements under SellerOrderReferencedDocument and the
		/// last four cover elements under UltimateCustomerOrderReferencedDocument. In this method
		/// every FX-NOT-USED warning passes true as its first argument, and every fatal check
		/// passes false.
		/// </summary>
		private void Pattern82_Part72() {
			// Each rule reads P82 into a fresh local, so all twenty rules in both methods land on
			// the same pattern.
			CompiledPattern pat = P82;

			// The context here is the element itself, but the warning text is about its @schemeID
			// attribute. The same pairing recurs for LineID below and for both ID elements under
			// the ultimate customer reference.
			CompiledRule rule = pat.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:IssuerAssignedID", ft.tqx ?? (ft.tqx = new XFunc(ft.nps.aanj)));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tqy ?? (ft.tqy = new XFunc(ft.nps.aank)));

			CompiledPattern pat2 = P82;

			CompiledRule rule2 = pat2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:LineID", ft.tqz ?? (ft.tqz = new XFunc(ft.nps.aanl)));
			rule2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tra ?? (ft.tra = new XFunc(ft.nps.aanm)));

			CompiledPattern pat3 = P82;

			CompiledRule rule3 = pat3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:Name", ft.trb ?? (ft.trb = new XFunc(ft.nps.aann)));
			rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Name' is marked as not used in the given context.", ft.trc ?? (ft.trc = new XFunc(ft.nps.aano)));

			CompiledPattern pat4 = P82;

			CompiledRule rule4 = pat4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:ReferenceTypeCode", ft.trd ?? (ft.trd = new XFunc(ft.nps.aanp)));
			rule4.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ft.tre ?? (ft.tre = new XFunc(ft.nps.aanq)));

			CompiledPattern pat5 = P82;

			CompiledRule rule5 = pat5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:TypeCode", ft.trf ?? (ft.trf = new XFunc(ft.nps.aanr)));
			rule5.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TypeCode' is marked as not used in the given context.", ft.trg ?? (ft.trg = new XFunc(ft.nps.aans)));

			CompiledPattern pat6 = P82;

			CompiledRule rule6 = pat6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:SellerOrderReferencedDocument/ram:URIID", ft.trh ?? (ft.trh = new XFunc(ft.nps.aant)));
			rule6.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.tri ?? (ft.tri = new XFunc(ft.nps.aanu)));

			CompiledPattern pat7 = P82;

			// This starts the rules for UltimateCustomerOrderReferencedDocument, which continue
			// into the next method.
			CompiledRule rule7 = pat7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:AttachmentBinaryObject", ft.trj ?? (ft.trj = new XFunc(ft.nps.aanv)));
			rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.trk ?? (ft.trk = new XFunc(ft.nps.aanw)));

			CompiledPattern pat8 = P82;

			// For the qdt:DateTimeString context, a let is defined and then two fatal checks
			// follow: one for a missing @format and one for a value that is not allowed.
			CompiledRule rule8 = pat8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.trl ?? (ft.trl = new XFunc(ft.nps.aanx)));

			// The delivery note date rule in the next method uses the same let name, codeValue17,
			// and also targets a qdt:DateTimeString. The occurrence date targets a
			// udt:DateTimeString and uses codeValue3 instead.
			rule8.AddLet("codeValue17", ft.trm ?? (ft.trm = new XFunc(ft.nps.aany)));

			rule8.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.trn ?? (ft.trn = new XFunc(ft.nps.aanz)));

			// The two fatal checks report under different ids. An absent @format yields
			// FX-ATTR-REQUIRED, and a present but disallowed value yields FX-CODE.
			rule8.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.trq ?? (ft.trq = new XFunc(ft.nps.aaoa)));

			CompiledPattern pat9 = P82;

			// This check carries the same @schemeID wording as the seller reference's
			// IssuerAssignedID rule, with its own context and check XFuncs.
			CompiledRule rule9 = pat9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:IssuerAssignedID", ft.trr ?? (ft.trr = new XFunc(ft.nps.aaod)));
			rule9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.trs ?? (ft.trs = new XFunc(ft.nps.aaoe)));

			CompiledPattern pat10 = P82;

			CompiledRule rule10 = pat10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:LineID", ft.trt ?? (ft.trt = new XFunc(ft.nps.aaof)));
			rule10.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tru ?? (ft.tru = new XFunc(ft.nps.aaog)));
		}

		/// <summary>
		/// Adds ten more rules. The first four finish the ultimate customer reference elements. The
		/// remaining six fall under SpecifiedLineTradeDelivery: the actual delivery event, its
		/// occurrence date, both quantities and two delivery note reference elements.
		/// </summary>
		private void Pattern82_Part73() {
			CompiledPattern pat = P82;

			// The four not-used warnings here mirror the Name, ReferenceTypeCode, TypeCode and
			// URIID rules for the seller reference in the previous method.
			CompiledRule rule = pat.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:Name", ft.trv ?? (ft.trv = new XFunc(ft.nps.aaoh)));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Name' is marked as not used in the given context.", ft.trw ?? (ft.trw = new XFunc(ft.nps.aaoi)));

			CompiledPattern pat2 = P82;

			CompiledRule rule2 = pat2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:ReferenceTypeCode", ft.trx ?? (ft.trx = new XFunc(ft.nps.aaoj)));
			rule2.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ft.trz ?? (ft.trz = new XFunc(ft.nps.aaok)));

			CompiledPattern pat3 = P82;

			CompiledRule rule3 = pat3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:TypeCode", ft.tsb ?? (ft.tsb = new XFunc(ft.nps.aaol)));
			rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TypeCode' is marked as not used in the given context.", ft.tsc ?? (ft.tsc = new XFunc(ft.nps.aaom)));

			CompiledPattern pat4 = P82;

			CompiledRule rule4 = pat4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:UltimateCustomerOrderReferencedDocument/ram:URIID", ft.tsd ?? (ft.tsd = new XFunc(ft.nps.aaon)));
			rule4.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.tse ?? (ft.tse = new XFunc(ft.nps.aaoo)));

			CompiledPattern pat5 = P82;

			// The context is the event element, so the count of its OccurrenceDateTime children is
			// judged once per event. The message demands exactly one, and a breach is fatal.
			CompiledRule rule5 = pat5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ActualDeliverySupplyChainEvent", ft.tsf ?? (ft.tsf = new XFunc(ft.nps.aaop)));
			rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:OccurrenceDateTime' must occur exactly 1 times.", ft.tsg ?? (ft.tsg = new XFunc(ft.nps.aaoq)));

			CompiledPattern pat6 = P82;

			// This date string sits under the occurrence date of the delivery event and gets the
			// same let-then-two-checks layout as the formatted issue dates.
			CompiledRule rule6 = pat6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString", ft.tsh ?? (ft.tsh = new XFunc(ft.nps.aaor)));

			// This let is named codeValue3, unlike the codeValue17 used by the qdt date rules.
			rule6.AddLet("codeValue3", ft.tsi ?? (ft.tsi = new XFunc(ft.nps.aaos)));

			rule6.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.tsj ?? (ft.tsj = new XFunc(ft.nps.aaot)));

			rule6.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.tsm ?? (ft.tsm = new XFunc(ft.nps.aaou)));

			CompiledPattern pat7 = P82;

			// BilledQuantity gets a let and only the FX-CODE check on @unitCode. It has no
			// FX-ATTR-REQUIRED check, unlike ChargeFreeQuantity below.
			CompiledRule rule7 = pat7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:BilledQuantity", ft.tsn ?? (ft.tsn = new XFunc(ft.nps.aaox)));

			// The same let name, codeValue15, is defined again on the ChargeFreeQuantity rule.
			// Each AddLet call is made on a different rule object.
			rule7.AddLet("codeValue15", ft.tso ?? (ft.tso = new XFunc(ft.nps.aaoy)));

			rule7.AddCheck(false, "FX-CODE", "fatal", "Value of '@unitCode' is not allowed.", ft.tsr ?? (ft.tsr = new XFunc(ft.nps.aaoz)));

			CompiledPattern pat8 = P82;

			// ChargeFreeQuantity gets both fatal @unitCode checks: one for a missing attribute and
			// one for a disallowed value.
			CompiledRule rule8 = pat8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ChargeFreeQuantity", ft.tss ?? (ft.tss = new XFunc(ft.nps.aapc)));

			rule8.AddLet("codeValue15", ft.tst ?? (ft.tst = new XFunc(ft.nps.aapd)));

			// The required check is added before the value check, matching the order used on every
			// date-time rule in both methods.
			rule8.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@unitCode' is required in this context.", ft.tsu ?? (ft.tsu = new XFunc(ft.nps.aape)));

			rule8.AddCheck(false, "FX-CODE", "fatal", "Value of '@unitCode' is not allowed.", ft.tsx ?? (ft.tsx = new XFunc(ft.nps.aapf)));

			CompiledPattern pat9 = P82;

			// These two rules cover elements under DeliveryNoteReferencedDocument, following the
			// pattern already used for the ultimate customer reference.
			CompiledRule rule9 = pat9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:AttachmentBinaryObject", ft.tsy ?? (ft.tsy = new XFunc(ft.nps.aapi)));
			rule9.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ft.tsz ?? (ft.tsz = new XFunc(ft.nps.aapj)));

			CompiledPattern pat10 = P82;

			// This rule repeats the ultimate customer date rule's layout: a codeValue17 let, then
			// FX-ATTR-REQUIRED and FX-CODE, both fatal and both passing false.
			CompiledRule rule10 = pat10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ft.tta ?? (ft.tta = new XFunc(ft.nps.aapk)));

			rule10.AddLet("codeValue17", ft.ttb ?? (ft.ttb = new XFunc(ft.nps.aapl)));

			rule10.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", ft.ttc ?? (ft.ttc = new XFunc(ft.nps.aapm)));

			rule10.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", ft.ttf ?? (ft.ttf = new XFunc(ft.nps.aapn)));
		}
	}
}
