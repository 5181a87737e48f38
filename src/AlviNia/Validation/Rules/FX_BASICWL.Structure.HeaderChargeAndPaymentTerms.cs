/*
 * Registers validation rules for the header trade settlement of a CrossIndustryInvoice by calling
 * AddRule through P47, split across two methods. Each block passes an absolute XPath context and a
 * value from fp.hcn, then adds checks to that rule: each check takes a boolean, a rule id, a
 * severity and a message, and an AddLet comes first where a code value is checked.
 * Pattern47_Part11 covers header allowance/charge entries flagged as charges and their tax
 * category. Pattern47_Part12 covers charge reason codes, payment terms and the monetary summation.
 * In this file, every check with true as its first argument is an FX-NOT-USED warning, and every
 * check with false is fatal.
 */
using System;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASICWL : CompiledRuleSet
	{
		/// <summary>
		/// Every context here carries the predicate ChargeIndicator/udt:Indicator="true", so an
		/// allowance/charge entry whose indicator is false or absent matches none of these rules.
		/// </summary>
		private void Pattern47_Part11()
		{
			// Each pN is read from P47 again, and every AddRule in this method goes through it.
			var p = P47;
			// ActualAmount and BasisAmount of a charge each get only a warning about the
			// currencyID attribute and no fatal check in this method.
			var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount" , fp.hcn.jkl);
			r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context." , fp.hcn.jkn);
			var p2 = P47;
			var r2 = p2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount" , fp.hcn.jko);
			r2.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context." , fp.hcn.jkq);
			var p3 = P47;
			// The two occurrence checks are added through r35, which is assigned from r3, so both
			// apply to the CategoryTradeTax context of this rule.
			var r3 = p3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax" , fp.hcn.jkr);
			var r35 = r3;
			r35.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times." , fp.hcn.jkt);
			r35.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times." , fp.hcn.jku);
			var p4 = P47;
			// From here through ExemptionReasonCode, each tax subelement of a charge gets only an
			// FX-NOT-USED warning, so its presence is reported but is not fatal.
			var r4 = p4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:BasisAmount" , fp.hcn.jkv);
			r4.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context." , fp.hcn.jkx);
			var p5 = P47;
			var r5 = p5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CalculatedAmount" , fp.hcn.jky);
			r5.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context." , fp.hcn.jla);
			var p6 = P47;
			var r6 = p6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CategoryCode" , fp.hcn.jlb);
			var r13 = r6;
			// Each FX-CODE check in this file is preceded by an AddLet on the same context; keep
			// that order when moving either line.
			r13.AddLet ("codeValue14" , fp.hcn.jld);
			r6.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed." , fp.hcn.jle);
			var p7 = P47;
			var r7 = p7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:DueDateTypeCode" , fp.hcn.jlh);
			r7.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context." , fp.hcn.jlj);
			var p8 = P47;
			var r8 = p8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReason" , fp.hcn.jlk);
			r8.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReason' is marked as not used in the given context." , fp.hcn.jlm);
			var p9 = P47;
			var r9 = p9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode" , fp.hcn.jln);
			r9.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReasonCode' is marked as not used in the given context." , fp.hcn.jlp);
			var p10 = P47;
			// TypeCode and CategoryCode must each occur once under the occurrence checks above,
			// and each is also checked here against its own code value.
			var r10 = p10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:TypeCode" , fp.hcn.jlq);
			var r17 = r10;
			r17.AddLet ("codeValue13" , fp.hcn.jls);
			r10.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed." , fp.hcn.jlt);
		}
		/// <summary>
		/// Adds a second set of rules through P47: charge reason codes, payment terms, then the
		/// header monetary summation.
		/// </summary>
		private void Pattern47_Part12()
		{
			var p = P47;
			// not(not(@listID)) is true only when listID exists, so this variant matches a
			// ReasonCode with a listID other than 5153. For example, listID="X" gets this warning,
			// a missing listID falls to the next rule, and listID="5153" matches neither rule in
			// this method.
			var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]" , fp.hcn.jlw);
			r.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]' is marked as not used in the given context." , fp.hcn.jlz);
			var p2 = P47;
			// Only a ReasonCode without any listID reaches this code value check.
			var r2 = p2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]" , fp.hcn.jma);
			var r13 = r2;
			r13.AddLet ("codeValue18" , fp.hcn.jmd);
			r2.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode[not (@listID)]' is not allowed." , fp.hcn.jme);
			var p3 = P47;
			// Payment terms may repeat, but within each one Description and DirectDebitMandateID
			// may occur at most once.
			var r3 = p3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms" , fp.hcn.jmh);
			var r19 = r3;
			r19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times." , fp.hcn.jmi);
			r3.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DirectDebitMandateID' may occur at maximum 1 times." , fp.hcn.jmj);
			var p4 = P47;
			var r4 = p4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DirectDebitMandateID" , fp.hcn.jmk);
			r4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context." , fp.hcn.jml);
			var p5 = P47;
			// The due date string gets two fatal checks: one requiring @format and one checking
			// its value, with the codeValue3 let registered ahead of them.
			var r5 = p5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString" , fp.hcn.jmm);
			var r14 = r5;
			r14.AddLet ("codeValue3" , fp.hcn.jmn);
			var r31 = r5;
			r31.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context." , fp.hcn.jmo);
			r5.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed." , fp.hcn.jmp);
			var p6 = P47;
			// Four totals must occur exactly once: LineTotalAmount, TaxBasisTotalAmount,
			// GrandTotalAmount and DuePayableAmount. ChargeTotalAmount, AllowanceTotalAmount,
			// TotalPrepaidAmount and each TaxTotalAmount variant may occur at most once.
			var r6 = p6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation" , fp.hcn.jms);
			var r45 = r6;
			r45.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:LineTotalAmount' must occur exactly 1 times." , fp.hcn.jmt);
			r45.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeTotalAmount' may occur at maximum 1 times." , fp.hcn.jmu);
			var r40 = r6;
			r40.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:AllowanceTotalAmount' may occur at maximum 1 times." , fp.hcn.jmv);
			var r41 = r6;
			r41.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TaxBasisTotalAmount' must occur exactly 1 times." , fp.hcn.jmw);
			var r42 = r6;
			// Seen from TaxTotalAmount, ../.. is ApplicableHeaderTradeSettlement, so the variant
			// is chosen by comparing currencyID with that element's InvoiceCurrencyCode; the next
			// check does the same with TaxCurrencyCode. If both codes are the same, one
			// TaxTotalAmount counts toward both limits.
			r42.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]' may occur at maximum 1 times." , fp.hcn.jmx);
			var r43 = r6;
			r43.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]' may occur at maximum 1 times." , fp.hcn.jmz);
			var r44 = r6;
			r44.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GrandTotalAmount' must occur exactly 1 times." , fp.hcn.jnb);
			var r46 = r6;
			r46.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TotalPrepaidAmount' may occur at maximum 1 times." , fp.hcn.jnc);
			var r47 = r6;
			r47.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DuePayableAmount' must occur exactly 1 times." , fp.hcn.jnd);
			var p7 = P47;
			// AllowanceTotalAmount, ChargeTotalAmount, DuePayableAmount and GrandTotalAmount each
			// get a currencyID warning. LineTotalAmount, TaxBasisTotalAmount, TotalPrepaidAmount
			// and TaxTotalAmount get no such rule in this method.
			var r7 = p7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:AllowanceTotalAmount" , fp.hcn.jne);
			r7.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context." , fp.hcn.jnf);
			var p8 = P47;
			var r8 = p8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:ChargeTotalAmount" , fp.hcn.jng);
			r8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context." , fp.hcn.jnh);
			var p9 = P47;
			var r9 = p9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:DuePayableAmount" , fp.hcn.jni);
			r9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context." , fp.hcn.jnj);
			var p10 = P47;
			var r10 = p10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:GrandTotalAmount" , fp.hcn.jnk);
			r10.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context." , fp.hcn.jnl);
		}
	}
}
