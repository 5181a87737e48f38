/*
 * Registers validation rules through P82.AddRule for invoice documents rooted at
 * rsm:CrossIndustryInvoice. The rules cover the header settlement's
 * SpecifiedLogisticsServiceCharge subtree and its SpecifiedTradeAllowanceCharge entries. Each rule
 * is created from an absolute XML path plus an XFunc delegate. The returned CompiledRule then
 * receives checks, each made of a flag, an identifier, a severity, a message and its own delegate.
 * Fatal FX-OCCURS and FX-CODE checks pass false as the flag, while warning-level FX-NOT-USED
 * checks pass true, and some rules bind a named value with AddLet before their checks.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Resources;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		/// <summary>
		/// Adds ten rules, r82_286 through r82_295, for the logistics service charge element and
		/// the children of its AppliedTradeTax. Each rule's checks go onto the CompiledRule that
		/// AddRule returned, so a check can only be attached after its rule exists.
		/// </summary>
		private void Pattern82_Part51()
		{
			// The parent rule holds the cardinality checks for the charge's own children. The
			// child rules below use longer paths and carry only the checks for those nested nodes.
			CompiledRule r82_286 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge", new XFunc(FX_EXTENDED.ft.nps.zlj));
			r82_286.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zlk));
			r82_286.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:AppliedAmount' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zll));
			r82_286.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:AppliedTradeTax' must occur at least 1 times.", new XFunc(FX_EXTENDED.ft.nps.zlm));
			// This rule's path ends at AppliedAmount, so the currencyID attribute check is scoped
			// to that element alone and not to the whole charge.
			CompiledRule r82_287 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedAmount", new XFunc(FX_EXTENDED.ft.nps.zln));
			r82_287.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zlo));
			// AppliedTradeTax is required at least once by r82_286, and this rule then requires
			// TypeCode, CategoryCode and RateApplicablePercent exactly once within each tax node.
			CompiledRule r82_288 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax", new XFunc(FX_EXTENDED.ft.nps.zlp));
			r82_288.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zlq));
			r82_288.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zlr));
			r82_288.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RateApplicablePercent' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zls));
			// The next three rules each target a single amount under AppliedTradeTax and attach
			// only a warning-level FX-NOT-USED check. An invoice that includes these elements is
			// flagged but not rejected by these checks.
			CompiledRule r82_289 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:AllowanceChargeBasisAmount", new XFunc(FX_EXTENDED.ft.nps.zlt));
			r82_289.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AllowanceChargeBasisAmount' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zlu));
			CompiledRule r82_290 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:BasisAmount", new XFunc(FX_EXTENDED.ft.nps.zlv));
			r82_290.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zlw));
			CompiledRule r82_291 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:CalculatedAmount", new XFunc(FX_EXTENDED.ft.nps.zlx));
			r82_291.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zly));
			CompiledRule r82_292 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:CategoryCode", new XFunc(FX_EXTENDED.ft.nps.zlz));
			// The let named codeValue24 is added to the rule ahead of the FX-CODE check, so it is
			// already registered on the rule when that check is attached.
			r82_292.AddLet("codeValue24", new XFunc(FX_EXTENDED.ft.nps.zma));
			r82_292.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zmb));
			CompiledRule r82_293 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:DueDateTypeCode", new XFunc(FX_EXTENDED.ft.nps.zme));
			r82_293.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zmf));
			CompiledRule r82_294 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:ExemptionReasonCode", new XFunc(FX_EXTENDED.ft.nps.zmg));
			// ExemptionReasonCode gets a different let name, codeValue48, than CategoryCode. Each
			// code-checking rule keeps its own binding instead of sharing one.
			r82_294.AddLet("codeValue48", new XFunc(FX_EXTENDED.ft.nps.zmh));
			r82_294.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ExemptionReasonCode' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zmi));
			// These two attribute checks sit on the same rule as the code check. One
			// ExemptionReasonCode element can therefore yield a fatal code error and two warnings
			// together.
			r82_294.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zml));
			r82_294.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zmm));
			CompiledRule r82_295 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:LineTotalBasisAmount", new XFunc(FX_EXTENDED.ft.nps.zmn));
			r82_295.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineTotalBasisAmount' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zmo));
		}
		/// <summary>
		/// Adds ten more rules, r82_296 through r82_305. It finishes the AppliedTradeTax children
		/// and then covers allowance entries, meaning SpecifiedTradeAllowanceCharge nodes whose
		/// ChargeIndicator/udt:Indicator equals "false".
		/// </summary>
		private void Pattern82_Part52()
		{
			CompiledRule r82_296 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:TaxPointDate", new XFunc(FX_EXTENDED.ft.nps.zmp));
			r82_296.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TaxPointDate' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zmq));
			CompiledRule r82_297 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedLogisticsServiceCharge/ram:AppliedTradeTax/ram:TypeCode", new XFunc(FX_EXTENDED.ft.nps.zmr));
			// TypeCode follows the same pattern as CategoryCode and ExemptionReasonCode: a let
			// named codeValue26 is added first, then a fatal FX-CODE check.
			r82_297.AddLet("codeValue26", new XFunc(FX_EXTENDED.ft.nps.zms));
			r82_297.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zmt));
			// The predicate matches an allowance/charge whose indicator text is neither "false"
			// nor "true", for example "0", "1" or a missing Indicator. Such entries fall outside
			// both the "false" rule below and any "true" rule, and this variant reports them as a
			// warning.
			CompiledRule r82_298 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", new XFunc(FX_EXTENDED.ft.nps.zmw));
			r82_298.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zmy));
			// The string comparison is exact, so only an Indicator whose value compares equal to
			// "false" reaches this rule and its child rules. A value of " false" with a leading
			// space would instead match the variant above.
			CompiledRule r82_299 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", new XFunc(FX_EXTENDED.ft.nps.zmz));
			r82_299.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.znb));
			r82_299.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.znc));
			r82_299.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryTradeTax' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.znd));
			// ActualAmount and BasisAmount each get a rule of their own, so the currencyID warning
			// is reported separately per element.
			CompiledRule r82_300 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", new XFunc(FX_EXTENDED.ft.nps.zne));
			r82_300.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zng));
			CompiledRule r82_301 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", new XFunc(FX_EXTENDED.ft.nps.znh));
			r82_301.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.znj));
			CompiledRule r82_302 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisQuantity", new XFunc(FX_EXTENDED.ft.nps.znk));
			// BasisQuantity's unitCode is checked with the same let-then-check order, using the
			// binding name codeValue15.
			r82_302.AddLet("codeValue15", new XFunc(FX_EXTENDED.ft.nps.znm));
			r82_302.AddCheck(false, "FX-CODE", "fatal", "Value of '@unitCode' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.znn));
			// Unlike AppliedTradeTax under the logistics charge, CategoryTradeTax here requires
			// only TypeCode and CategoryCode once each. No RateApplicablePercent occurrence check
			// is attached at this level.
			CompiledRule r82_303 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", new XFunc(FX_EXTENDED.ft.nps.znq));
			r82_303.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zns));
			r82_303.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.znt));
			// The last two rules mirror the not-used amount rules of the logistics charge tax.
			// Their paths are rebased under the allowance's CategoryTradeTax, so they match only
			// inside allowance entries.
			CompiledRule r82_304 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:AllowanceChargeBasisAmount", new XFunc(FX_EXTENDED.ft.nps.znu));
			r82_304.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AllowanceChargeBasisAmount' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.znw));
			CompiledRule r82_305 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:BasisAmount", new XFunc(FX_EXTENDED.ft.nps.znx));
			r82_305.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.znz));
		}
	}
}
