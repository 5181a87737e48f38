#pragma warning disable 219, 162
using System;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml.Schema;


namespace AlviNia.Validation.Rules
{
	partial class FX_EXTENDED : CompiledRuleSet 
	{
		
		// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator="true"]
		private void Pattern82_Part55()
		{
			
			{
				// Each block sits in its own braces, which is what lets the local cp be declared
				// again in the next block. Every block reads P82, so all rules from both methods
				// are added to the same pattern, in the order written. A TaxPointDate under a
				// charge's CategoryTradeTax gets only an FX-NOT-USED warning, with no fatal check.
				CompiledPattern cp = P82;
				// When sut is null, a new XFunc wrapping ft.nps.zrl is stored in it and passed on;
				// once sut is set, the stored instance is reused. Every function argument in this
				// file follows the same null-or-create pattern, each with its own ft field.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:TaxPointDate", 
					ft.sut!=null ? ft.sut : (ft.sut=new XFunc(ft.nps.zrl)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TaxPointDate' is marked as not used in the given context.", 
					ft.suu!=null ? ft.suu : (ft.suu=new XFunc(ft.nps.zrn)));
			}
			{
				CompiledPattern cp = P82;
				// The codeValue26 binding is chained onto the rule ahead of the fatal FX-CODE
				// check, so it is attached first.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:TypeCode", 
					ft.suw!=null ? ft.suw : (ft.suw=new XFunc(ft.nps.zro)))
					.AddLet("codeValue26", ft.sux!=null ? ft.sux : (ft.sux=new XFunc(ft.nps.zrq)))
					.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", 
					ft.sva!=null ? ft.sva : (ft.sva=new XFunc(ft.nps.zrr)));
			}
			{
				CompiledPattern cp = P82;
				// The three ReasonCode rules split on @listID. not(not(@listID)) means the
				// attribute is present, so this rule matches a listID other than "5153". For
				// example, listID="X" matches only this rule, listID="5153" only the next one, and
				// a ReasonCode without listID only the third.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]", 
					ft.svd!=null ? ft.svd : (ft.svd=new XFunc(ft.nps.zru)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]' is marked as not used in the given context.", 
					ft.sve!=null ? ft.sve : (ft.sve=new XFunc(ft.nps.zrx)));
			}
			{
				CompiledPattern cp = P82;
				// This is the only ReasonCode variant whose listID is exactly "5153". It binds
				// codeValue47 before its fatal FX-CODE check.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[@listID=\"5153\"]", 
					ft.svh!=null ? ft.svh : (ft.svh=new XFunc(ft.nps.zry)))
					.AddLet("codeValue47", ft.svi!=null ? ft.svi : (ft.svi=new XFunc(ft.nps.zsb)))
					.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode[@listID=\"5153\"]' is not allowed.", 
					ft.svl!=null ? ft.svl : (ft.svl=new XFunc(ft.nps.zsc)));
			}
			{
				CompiledPattern cp = P82;
				// This rule is for ReasonCode with no listID at all. Two checks are chained onto
				// it in order: a fatal FX-CODE check after codeValue46 is bound, then an
				// FX-NOT-USED warning about @listID.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]", 
					ft.svo!=null ? ft.svo : (ft.svo=new XFunc(ft.nps.zsf)))
					.AddLet("codeValue46", ft.svp!=null ? ft.svp : (ft.svp=new XFunc(ft.nps.zsi)))
					.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode[not (@listID)]' is not allowed.", 
					ft.svs!=null ? ft.svs : (ft.svs=new XFunc(ft.nps.zsj)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", 
					ft.svt!=null ? ft.svt : (ft.svt=new XFunc(ft.nps.zsm)));
			}
			{
				CompiledPattern cp = P82;
				// Four fatal FX-OCCURS checks are chained on one rule rather than split across
				// four rules. Each caps a different child of SpecifiedTradePaymentTerms at one
				// occurrence, per its message, and each has its own function.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms", 
					ft.svu!=null ? ft.svu : (ft.svu=new XFunc(ft.nps.zsn)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times.", 
					ft.svv!=null ? ft.svv : (ft.svv=new XFunc(ft.nps.zso)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DirectDebitMandateID' may occur at maximum 1 times.", 
					ft.svw!=null ? ft.svw : (ft.svw=new XFunc(ft.nps.zsp)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PartialPaymentAmount' may occur at maximum 1 times.", 
					ft.svx!=null ? ft.svx : (ft.svx=new XFunc(ft.nps.zsq)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PayeeTradeParty' may occur at maximum 1 times.", 
					ft.svy!=null ? ft.svy : (ft.svy=new XFunc(ft.nps.zsr)));
			}
			{
				CompiledPattern cp = P82;
				// ActualDiscountAmount, the discount BasisAmount below and both penalty amounts
				// each get only a @currencyID FX-NOT-USED warning. Their messages are identical,
				// so only the rule path tells these checks apart.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentDiscountTerms/ram:ActualDiscountAmount", 
					ft.svz!=null ? ft.svz : (ft.svz=new XFunc(ft.nps.zss)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", 
					ft.swa!=null ? ft.swa : (ft.swa=new XFunc(ft.nps.zst)));
			}
			{
				CompiledPattern cp = P82;
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentDiscountTerms/ram:BasisAmount", 
					ft.swb!=null ? ft.swb : (ft.swb=new XFunc(ft.nps.zsu)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", 
					ft.swc!=null ? ft.swc : (ft.swc=new XFunc(ft.nps.zsv)));
			}
			{
				CompiledPattern cp = P82;
				// The DateTimeString under the discount BasisDateTime gets two fatal checks in
				// sequence: FX-ATTR-REQUIRED for @format, then FX-CODE for its value. Both follow
				// the codeValue3 binding. Part56 repeats this shape for the penalty BasisDateTime
				// and for DueDateDateTime.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentDiscountTerms/ram:BasisDateTime/udt:DateTimeString", 
					ft.swd!=null ? ft.swd : (ft.swd=new XFunc(ft.nps.zsw)))
					.AddLet("codeValue3", ft.swe!=null ? ft.swe : (ft.swe=new XFunc(ft.nps.zsx)))
					.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", 
					ft.swf!=null ? ft.swf : (ft.swf=new XFunc(ft.nps.zsy)))
					.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", 
					ft.swi!=null ? ft.swi : (ft.swi=new XFunc(ft.nps.zsz)));
			}
			{
				CompiledPattern cp = P82;
				// The penalty ActualPenaltyAmount rule closes Part55; the penalty BasisAmount rule
				// opens Part56 with the same single warning.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentPenaltyTerms/ram:ActualPenaltyAmount", 
					ft.swj!=null ? ft.swj : (ft.swj=new XFunc(ft.nps.ztc)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", 
					ft.swk!=null ? ft.swk : (ft.swk=new XFunc(ft.nps.ztd)));
			}
		}
		
		// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentPenaltyTerms/ram:BasisAmount
		private void Pattern82_Part56()
		{
			
			{
				// This method continues adding to P82 where Part55 stopped. The ft fields used
				// here (swl through sxq) are all distinct from those in Part55.
				CompiledPattern cp = P82;
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentPenaltyTerms/ram:BasisAmount", 
					ft.swl!=null ? ft.swl : (ft.swl=new XFunc(ft.nps.zte)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", 
					ft.swm!=null ? ft.swm : (ft.swm=new XFunc(ft.nps.ztf)));
			}
			{
				CompiledPattern cp = P82;
				// codeValue3 is also the let name in the discount and due-date rules. Here it is
				// bound through swo (wrapping zth), whereas those rules use swe (zsx) and swy
				// (ztr).
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentPenaltyTerms/ram:BasisDateTime/udt:DateTimeString", 
					ft.swn!=null ? ft.swn : (ft.swn=new XFunc(ft.nps.ztg)))
					.AddLet("codeValue3", ft.swo!=null ? ft.swo : (ft.swo=new XFunc(ft.nps.zth)))
					.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", 
					ft.swp!=null ? ft.swp : (ft.swp=new XFunc(ft.nps.zti)))
					.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", 
					ft.sws!=null ? ft.sws : (ft.sws=new XFunc(ft.nps.ztj)));
			}
			{
				CompiledPattern cp = P82;
				// Unlike the amount elements, BasisPeriodMeasure gets no FX-NOT-USED warning, only
				// a fatal check that @unitCode is present.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:ApplicableTradePaymentPenaltyTerms/ram:BasisPeriodMeasure", 
					ft.swt!=null ? ft.swt : (ft.swt=new XFunc(ft.nps.ztm)))
					.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@unitCode' is required in this context.", 
					ft.swu!=null ? ft.swu : (ft.swu=new XFunc(ft.nps.ztn)));
			}
			{
				CompiledPattern cp = P82;
				// The Part55 payment-terms rule caps DirectDebitMandateID at one occurrence; this
				// rule adds only a @schemeID warning on the element itself.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DirectDebitMandateID", 
					ft.swv!=null ? ft.swv : (ft.swv=new XFunc(ft.nps.zto)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", 
					ft.sww!=null ? ft.sww : (ft.sww=new XFunc(ft.nps.ztp)));
			}
			{
				CompiledPattern cp = P82;
				// The due date follows the same binding, then required @format, then @format value
				// sequence as the two BasisDateTime rules.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString", 
					ft.swx!=null ? ft.swx : (ft.swx=new XFunc(ft.nps.ztq)))
					.AddLet("codeValue3", ft.swy!=null ? ft.swy : (ft.swy=new XFunc(ft.nps.ztr)))
					.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", 
					ft.swz!=null ? ft.swz : (ft.swz=new XFunc(ft.nps.zts)))
					.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", 
					ft.sxc!=null ? ft.sxc : (ft.sxc=new XFunc(ft.nps.ztt)));
			}
			{
				CompiledPattern cp = P82;
				// PartialPaymentAmount is capped at one occurrence by the Part55 payment-terms
				// rule; here it draws only a @currencyID warning.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PartialPaymentAmount", 
					ft.sxd!=null ? ft.sxd : (ft.sxd=new XFunc(ft.nps.ztw)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", 
					ft.sxe!=null ? ft.sxe : (ft.sxe=new XFunc(ft.nps.ztx)));
			}
			{
				CompiledPattern cp = P82;
				// Of the five FX-OCCURS checks, only the one for ram:Name says "exactly 1"; the
				// others say "at maximum 1". By those messages, a PayeeTradeParty with no Name
				// fails a check, while one with no ID, RoleCode, URIUniversalCommunication or
				// SpecifiedTaxRegistration does not.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty", 
					ft.sxf!=null ? ft.sxf : (ft.sxf=new XFunc(ft.nps.zty)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", 
					ft.sxg!=null ? ft.sxg : (ft.sxg=new XFunc(ft.nps.ztz)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", 
					ft.sxh!=null ? ft.sxh : (ft.sxh=new XFunc(ft.nps.zua)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", 
					ft.sxi!=null ? ft.sxi : (ft.sxi=new XFunc(ft.nps.zub)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", 
					ft.sxj!=null ? ft.sxj : (ft.sxj=new XFunc(ft.nps.zuc)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", 
					ft.sxk!=null ? ft.sxk : (ft.sxk=new XFunc(ft.nps.zud)));
			}
			{
				CompiledPattern cp = P82;
				// Inside the payee contact's email element, URIID must occur exactly once, per the
				// message. The two rules that follow only warn about CompleteNumber and about
				// URIID's @schemeID.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", 
					ft.sxl!=null ? ft.sxl : (ft.sxl=new XFunc(ft.nps.zue)))
					.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", 
					ft.sxm!=null ? ft.sxm : (ft.sxm=new XFunc(ft.nps.zuf)));
			}
			{
				CompiledPattern cp = P82;
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", 
					ft.sxn!=null ? ft.sxn : (ft.sxn=new XFunc(ft.nps.zuh)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", 
					ft.sxo!=null ? ft.sxo : (ft.sxo=new XFunc(ft.nps.zui)));
			}
			{
				CompiledPattern cp = P82;
				// This is the last rule added by either method. URIID itself is required by the
				// rule two blocks above, while its @schemeID draws only a warning here.
				cp.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", 
					ft.sxp!=null ? ft.sxp : (ft.sxp=new XFunc(ft.nps.zuj)))
					.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", 
					ft.sxq!=null ? ft.sxq : (ft.sxq=new XFunc(ft.nps.zuk)));
			}
		}
	
	}
}
