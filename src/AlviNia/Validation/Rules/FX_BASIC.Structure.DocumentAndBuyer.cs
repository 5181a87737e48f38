/*
 * Registers the pattern-66 rules that constrain the invoice's exchanged document header, its
 * document context parameters, the trade transaction's line items and the buyer side of the header
 * trade agreement. Each method calls P66.AddRule with an absolute XPath context and an expression
 * from fq.jpd, then attaches checks to the returned CompiledRule. Each check carries a flag, a
 * rule identifier, a severity, a message and its own fq.jpd expression. Both methods write into
 * the same P66 target, and the rule locals number on from r23 to r42 across them.
 */
namespace AlviNia.Validation.Rules
{
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using AlviNia.Validation;

internal partial class FX_BASIC : CompiledRuleSet
{
	/// <summary>
	/// Adds the header rules for ExchangedDocument, its ID, notes, issue date and type code, then
	/// the ExchangedDocumentContext rules down to the guideline parameter.
	/// </summary>
	private void Pattern66_Part1()
	{
		// A parent-element rule carries cardinality checks, and separate rules on the child paths
		// check the children's own values and attributes.
		CompiledRule r23 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument", fq.jpd.mqg);
		r23.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fq.jpd.mqh);
		r23.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", fq.jpd.mqi);
		CompiledRule r24 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID", fq.jpd.mqj);
		// In both methods the true flag appears only on 'warning' FX-NOT-USED checks, and every
		// 'fatal' check passes false.
		r24.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fq.jpd.mqk);
		CompiledRule r25 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote", fq.jpd.mql);
		r25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Content' must occur exactly 1 times.", fq.jpd.mqm);
		r25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SubjectCode' may occur at maximum 1 times.", fq.jpd.mqn);
		CompiledRule r26 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:SubjectCode", fq.jpd.mqo);
		// The variable codeValue4 is bound on the SubjectCode rule before its FX-CODE check is
		// added. Let names in this file are not numbered in registration order: 4, 3, 2, then 1,
		// 11 and 13.
		r26.AddLet("codeValue4", fq.jpd.mqp);
		r26.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:SubjectCode' is not allowed.", fq.jpd.mqq);
		// The DateTimeString rule registers two fatal checks on the same attribute. The first
		// requires that @format exists, and the second limits its value.
		CompiledRule r27 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", fq.jpd.mqt);
		r27.AddLet("codeValue3", fq.jpd.mqu);
		r27.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", fq.jpd.mqv);
		r27.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", fq.jpd.mqw);
		CompiledRule r28 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode", fq.jpd.mqz);
		r28.AddLet("codeValue2", fq.jpd.mra);
		r28.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", fq.jpd.mrb);
		// The BusinessProcess parameter is optional with at most one, while the Guideline
		// parameter is required exactly once. Rules r30 and r32 then require exactly one ram:ID
		// inside each parameter.
		CompiledRule r29 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", fq.jpd.mre);
		r29.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:BusinessProcessSpecifiedDocumentContextParameter' may occur at maximum 1 times.", fq.jpd.mrf);
		r29.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GuidelineSpecifiedDocumentContextParameter' must occur exactly 1 times.", fq.jpd.mrg);
		CompiledRule r30 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter", fq.jpd.mrh);
		r30.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fq.jpd.mri);
		CompiledRule r31 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", fq.jpd.mrj);
		r31.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fq.jpd.mrk);
		CompiledRule r32 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter", fq.jpd.mrl);
		r32.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fq.jpd.mrm);
	}

	/// <summary>
	/// Continues filling P66 from the guideline ID onward, through the line-item minimum, the buyer
	/// order reference and the buyer trade party with its postal address.
	/// </summary>
	private void Pattern66_Part2()
	{
		CompiledRule r33 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", fq.jpd.mrn);
		// The guideline ID is the only rule in this method that carries both a fatal code check
		// and a not-used warning.
		r33.AddLet("codeValue1", fq.jpd.mro);
		r33.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ID' is not allowed.", fq.jpd.mrp);
		r33.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fq.jpd.mrs);
		CompiledRule r34 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction", fq.jpd.mrt);
		// This is the only check here that sets a lower bound with no upper bound, requiring at
		// least one line item.
		r34.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IncludedSupplyChainTradeLineItem' must occur at least 1 times.", fq.jpd.mru);
		CompiledRule r35 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument", fq.jpd.mrv);
		r35.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", fq.jpd.mrw);
		CompiledRule r36 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:FormattedIssueDateTime", fq.jpd.mrx);
		// This warning targets a whole element rather than a @schemeID attribute, unlike every
		// other FX-NOT-USED check in this file.
		r36.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.", fq.jpd.mry);
		CompiledRule r37 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID", fq.jpd.mrz);
		r37.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fq.jpd.msa);
		// For the buyer, Name and PostalTradeAddress are required exactly once. ID, GlobalID,
		// URIUniversalCommunication and SpecifiedTaxRegistration are optional, with at most one
		// each.
		CompiledRule r38 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", fq.jpd.msb);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", fq.jpd.msc);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.", fq.jpd.msd);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", fq.jpd.mse);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", fq.jpd.msf);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", fq.jpd.msh);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", fq.jpd.msi);
		// GlobalID must carry @schemeID, and that value is then code-checked, with codeValue11
		// bound on the rule first.
		CompiledRule r39 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:GlobalID", fq.jpd.msj);
		r39.AddLet("codeValue11", fq.jpd.msk);
		r39.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fq.jpd.msl);
		r39.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fq.jpd.msm);
		CompiledRule r40 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID", fq.jpd.msp);
		r40.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fq.jpd.msq);
		CompiledRule r41 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", fq.jpd.msr);
		r41.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", fq.jpd.mss);
		r41.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", fq.jpd.mst);
		// The country code check on the buyer's postal address is the last rule registered in this
		// method.
		CompiledRule r42 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID", fq.jpd.msu);
		r42.AddLet("codeValue13", fq.jpd.msv);
		r42.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", fq.jpd.msw);
	}

}

}
