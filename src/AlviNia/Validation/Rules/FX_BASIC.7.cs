namespace AlviNia.Validation.Rules
{
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using AlviNia.Validation;

internal partial class FX_BASIC : CompiledRuleSet
{
	private CompiledPattern P66;
	private void Pattern66_Part1()
	{
		// The ExchangedDocument rule checks how many children it has. Each child element gets its
		// own rule below, which checks attributes and code values. An element missing from the
		// document never matches its own rule, so only the parent's count check reports it.
		CompiledRule r23 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument", mqg);
		r23.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", mqh);
		r23.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", mqi);
		CompiledRule r24 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID", mqj);
		// The first argument is true only on the "not used" checks, which have "warning" severity.
		// Every count, required-attribute and code check passes false with "fatal".
		r24.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", mqk);
		CompiledRule r25 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote", mql);
		r25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Content' must occur exactly 1 times.", mqm);
		r25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SubjectCode' may occur at maximum 1 times.", mqn);
		CompiledRule r26 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:SubjectCode", mqo);
		// The let is added before the check on the same rule, so the name is bound before the
		// code-list check is registered. Keep this order if a check is later moved or split.
		r26.AddLet("codeValue4", mqp);
		r26.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:SubjectCode' is not allowed.", mqq);
		// The date rule checks that '@format' is present and that its value is allowed. Both are
		// fatal, so a DateTimeString without '@format' fails before its value is considered.
		CompiledRule r27 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", mqt);
		r27.AddLet("codeValue3", mqu);
		r27.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", mqv);
		r27.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", mqw);
		CompiledRule r28 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode", mqz);
		r28.AddLet("codeValue2", mra);
		r28.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", mrb);
		// The business-process parameter is optional, at most one, but the guideline parameter
		// must occur exactly once. The guideline ID is the one checked against the code list, in
		// the r33 rule.
		CompiledRule r29 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", mre);
		r29.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:BusinessProcessSpecifiedDocumentContextParameter' may occur at maximum 1 times.", mrf);
		r29.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GuidelineSpecifiedDocumentContextParameter' must occur exactly 1 times.", mrg);
		CompiledRule r30 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter", mrh);
		r30.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", mri);
		CompiledRule r31 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", mrj);
		r31.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", mrk);
		CompiledRule r32 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter", mrl);
		r32.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", mrm);
	}

	private void Pattern66_Part2()
	{
		// This carries on from the first part of the same P66 pattern. The rule numbers continue
		// from r32, so both parts must run against the same P66 instance.
		CompiledRule r33 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", mrn);
		r33.AddLet("codeValue1", mro);
		r33.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ID' is not allowed.", mrp);
		r33.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", mrs);
		CompiledRule r34 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction", mrt);
		// A transaction with zero line items fails here. No rule in this file puts an upper limit
		// on the number of line items.
		r34.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IncludedSupplyChainTradeLineItem' must occur at least 1 times.", mru);
		CompiledRule r35 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument", mrv);
		r35.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", mrw);
		CompiledRule r36 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:FormattedIssueDateTime", mrx);
		// This rule's context is the element that is "not used" itself. Any FormattedIssueDateTime
		// under BuyerOrderReferencedDocument produces one warning.
		r36.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.", mry);
		CompiledRule r37 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID", mrz);
		r37.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", msa);
		CompiledRule r38 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", msb);
		// Both ID and GlobalID are optional, at most one each. Only GlobalID requires '@schemeID'
		// and checks its value against a code list. On ID, a '@schemeID' draws a warning instead.
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", msc);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.", msd);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", mse);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", msf);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", msh);
		r38.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", msi);
		CompiledRule r39 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:GlobalID", msj);
		r39.AddLet("codeValue11", msk);
		r39.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", msl);
		r39.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", msm);
		CompiledRule r40 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID", msp);
		r40.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", msq);
		CompiledRule r41 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", msr);
		// CountryID is required exactly once on the buyer address. Its value is checked by the r42
		// rule against the list bound to codeValue13.
		r41.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", mss);
		r41.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", mst);
		CompiledRule r42 = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID", msu);
		r42.AddLet("codeValue13", msv);
		r42.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", msw);
	}

}

}
