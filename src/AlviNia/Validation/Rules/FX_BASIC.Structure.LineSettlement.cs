/*
 * Registers the validation rules for the settlement block of each invoice line item in pattern
 * P66. Every rule is built the same way: an XFunc for the rule's context is fetched from a field
 * on fq or created from the matching member of fq.jpd the first time. AddRule then attaches it to
 * an XPath, and the AddLet and AddCheck calls after it attach to the rule that AddRule just
 * returned. Because the XFunc fields live on the shared fq object and are only filled when null,
 * running these methods again reuses the same instances instead of allocating new ones.
 */
namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC: CompiledRuleSet
	{
		
		/// <summary>
		/// Adds the line-level trade tax rules, the billing period date rules and the first two
		/// SpecifiedTradeAllowanceCharge variants; the charge variant and the allowance children
		/// are registered in Pattern66_Part18.
		/// </summary>
		private void Pattern66_Part17()
		{
			CompiledPattern P66 = this.P66;
			// Lazy cache: the XFunc is created only while the field is still null, so later rules
			// or later runs that reach this field share one instance.
			if (fq.lls == null)
			{
				fq.lls = new XFunc(fq.jpd.nmb);
			}
			// cr always holds the most recently added rule; every AddLet and AddCheck below goes
			// to whichever rule was assigned to it last, so moving a call across an AddRule line
			// moves it to a different element.
			CompiledRule cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount", fq.lls);
			if (fq.llt == null)
			{
				fq.llt = new XFunc(fq.jpd.nmc);
			}
			// Every FX-NOT-USED check in this file passes true as its first argument with severity
			// "warning", while the FX-CODE, FX-ATTR-REQUIRED and FX-OCCURS checks pass false with
			// "fatal"; keep that pairing when adding checks.
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context.", fq.llt);
			if (fq.llu == null)
			{
				fq.llu = new XFunc(fq.jpd.nmd);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", fq.llu);
			if (fq.llv == null)
			{
				fq.llv = new XFunc(fq.jpd.nme);
			}
			// The AddLet comes before the AddCheck on the same rule, so the codeValue8 binding is
			// already on the rule when the FX-CODE check is added.
			cr.AddLet("codeValue8", fq.llv);
			if (fq.lly == null)
			{
				fq.lly = new XFunc(fq.jpd.nmf);
			}
			// A fatal FX-CODE check on CategoryCode; its condition is the function cached in lly,
			// and its message does not include the offending value.
			cr.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", fq.lly);
			if (fq.llz == null)
			{
				fq.llz = new XFunc(fq.jpd.nmi);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", fq.llz);
			if (fq.lma == null)
			{
				fq.lma = new XFunc(fq.jpd.nmj);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", fq.lma);
			if (fq.lmb == null)
			{
				fq.lmb = new XFunc(fq.jpd.nmk);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReason", fq.lmb);
			if (fq.lmc == null)
			{
				fq.lmc = new XFunc(fq.jpd.nml);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReason' is marked as not used in the given context.", fq.lmc);
			if (fq.lmd == null)
			{
				fq.lmd = new XFunc(fq.jpd.nmm);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode", fq.lmd);
			if (fq.lme == null)
			{
				fq.lme = new XFunc(fq.jpd.nmn);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReasonCode' is marked as not used in the given context.", fq.lme);
			if (fq.lmf == null)
			{
				fq.lmf = new XFunc(fq.jpd.nmo);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode", fq.lmf);
			if (fq.lmg == null)
			{
				fq.lmg = new XFunc(fq.jpd.nmp);
			}
			// Same let-then-check order as CategoryCode, here under the name codeValue7 for
			// TypeCode.
			cr.AddLet("codeValue7", fq.lmg);
			if (fq.lmj == null)
			{
				fq.lmj = new XFunc(fq.jpd.nmq);
			}
			cr.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", fq.lmj);
			if (fq.lmk == null)
			{
				fq.lmk = new XFunc(fq.jpd.nmt);
			}
			// The end date string of the line's billing period gets two fatal checks: one that
			// @format is present and one that its value is allowed.
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", fq.lmk);
			if (fq.lml == null)
			{
				fq.lml = new XFunc(fq.jpd.nmu);
			}
			// The name codeValue3 is bound here and again on the StartDateTime rule; each AddLet
			// is added to its own rule object through cr.
			cr.AddLet("codeValue3", fq.lml);
			if (fq.lmm == null)
			{
				fq.lmm = new XFunc(fq.jpd.nmv);
			}
			// The presence check is added before the value check on the same rule, so both are
			// evaluated for every matched DateTimeString.
			cr.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", fq.lmm);
			if (fq.lmp == null)
			{
				fq.lmp = new XFunc(fq.jpd.nmw);
			}
			cr.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", fq.lmp);
			if (fq.lmq == null)
			{
				fq.lmq = new XFunc(fq.jpd.nmz);
			}
			// Mirrors the EndDateTime rule, but every function comes from its own cache field
			// (lmq, lmr, lms, lmv), so a change to one date rule does not affect the other.
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", fq.lmq);
			if (fq.lmr == null)
			{
				fq.lmr = new XFunc(fq.jpd.nna);
			}
			cr.AddLet("codeValue3", fq.lmr);
			if (fq.lms == null)
			{
				fq.lms = new XFunc(fq.jpd.nnb);
			}
			cr.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", fq.lms);
			if (fq.lmv == null)
			{
				fq.lmv = new XFunc(fq.jpd.nnc);
			}
			cr.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", fq.lmv);
			if (fq.lmx == null)
			{
				fq.lmx = new XFunc(fq.jpd.nnf);
			}
			// Catches allowance/charge elements that match neither of the two named variants. By
			// XPath rules, not(x="false") is also true when x is missing, so an element with no
			// ChargeIndicator, or with an Indicator of "1", matches here.
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", fq.lmx);
			if (fq.lmy == null)
			{
				fq.lmy = new XFunc(fq.jpd.nnh);
			}
			// A warning only: elements in this leftover variant are reported as not used but do
			// not make the document fail.
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]' is marked as not used in the given context.", fq.lmy);
			if (fq.lna == null)
			{
				fq.lna = new XFunc(fq.jpd.nni);
			}
			// The allowance variant, selected when the Indicator text equals "false"; its child
			// elements get their own rules in Pattern66_Part18 with the same predicate repeated in
			// each path.
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", fq.lna);
			if (fq.lnb == null)
			{
				fq.lnb = new XFunc(fq.jpd.nnk);
			}
			// The two FX-OCCURS checks share one rule, so a matched allowance can fail both at
			// once if it has neither ChargeIndicator nor ActualAmount.
			cr.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", fq.lnb);
			if (fq.lnc == null)
			{
				fq.lnc = new XFunc(fq.jpd.nnl);
			}
			cr.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", fq.lnc);
		}
		
		/// <summary>
		/// Finishes P66's line settlement rules: the children of the allowance variant, then the
		/// charge variant and its children, following the same cache-then-add pattern as
		/// Pattern66_Part17.
		/// </summary>
		private void Pattern66_Part18()
		{
			CompiledPattern P66 = this.P66;
			if (fq.lne == null)
			{
				fq.lne = new XFunc(fq.jpd.nnm);
			}
			// ActualAmount itself is required by the FX-OCCURS check in Pattern66_Part17; this
			// rule only covers the currency attribute on it.
			CompiledRule cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", fq.lne);
			if (fq.lnf == null)
			{
				fq.lnf = new XFunc(fq.jpd.nno);
			}
			// A not-used warning about @currencyID on the amount, again with true as the first
			// argument.
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.lnf);
			if (fq.lnh == null)
			{
				fq.lnh = new XFunc(fq.jpd.nnp);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", fq.lnh);
			if (fq.lni == null)
			{
				fq.lni = new XFunc(fq.jpd.nnr);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", fq.lni);
			if (fq.lnk == null)
			{
				fq.lnk = new XFunc(fq.jpd.nns);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CalculationPercent", fq.lnk);
			if (fq.lnl == null)
			{
				fq.lnl = new XFunc(fq.jpd.nnu);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculationPercent' is marked as not used in the given context.", fq.lnl);
			if (fq.lnn == null)
			{
				fq.lnn = new XFunc(fq.jpd.nnv);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", fq.lnn);
			if (fq.lno == null)
			{
				fq.lno = new XFunc(fq.jpd.nnx);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CategoryTradeTax' is marked as not used in the given context.", fq.lno);
			if (fq.lnq == null)
			{
				fq.lnq = new XFunc(fq.jpd.nny);
			}
			// ReasonCode is the only allowance child in this file that gets a code check instead
			// of a not-used warning.
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", fq.lnq);
			if (fq.lnr == null)
			{
				fq.lnr = new XFunc(fq.jpd.noa);
			}
			// codeValue9 is bound before the fatal FX-CODE check on the same rule, following the
			// same order as the tax code rules.
			cr.AddLet("codeValue9", fq.lnr);
			if (fq.lnu == null)
			{
				fq.lnu = new XFunc(fq.jpd.nob);
			}
			cr.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode' is not allowed.", fq.lnu);
			if (fq.lnw == null)
			{
				fq.lnw = new XFunc(fq.jpd.noe);
			}
			// The charge variant, selected when the Indicator text equals "true"; its checks
			// mirror the allowance ones but use separate cache fields (lnx, lny and so on).
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]", fq.lnw);
			if (fq.lnx == null)
			{
				fq.lnx = new XFunc(fq.jpd.nog);
			}
			// Like the allowance rule, a charge missing both ChargeIndicator and ActualAmount
			// fails both FX-OCCURS checks.
			cr.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", fq.lnx);
			if (fq.lny == null)
			{
				fq.lny = new XFunc(fq.jpd.noh);
			}
			cr.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", fq.lny);
			if (fq.loa == null)
			{
				fq.loa = new XFunc(fq.jpd.noi);
			}
			// Child rules for the charge variant follow in the same order as the allowance
			// children: ActualAmount, BasisAmount, CalculationPercent, CategoryTradeTax.
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount", fq.loa);
			if (fq.lob == null)
			{
				fq.lob = new XFunc(fq.jpd.nok);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.lob);
			if (fq.loe == null)
			{
				fq.loe = new XFunc(fq.jpd.nol);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount", fq.loe);
			if (fq.lof == null)
			{
				fq.lof = new XFunc(fq.jpd.non);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", fq.lof);
			if (fq.loh == null)
			{
				fq.loh = new XFunc(fq.jpd.noo);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CalculationPercent", fq.loh);
			if (fq.loi == null)
			{
				fq.loi = new XFunc(fq.jpd.noq);
			}
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculationPercent' is marked as not used in the given context.", fq.loi);
			if (fq.lok == null)
			{
				fq.lok = new XFunc(fq.jpd.nor);
			}
			cr = P66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax", fq.lok);
			if (fq.lol == null)
			{
				fq.lol = new XFunc(fq.jpd.nou);
			}
			// The last rule added here; the charge variant has no ReasonCode rule, unlike the
			// allowance variant.
			cr.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CategoryTradeTax' is marked as not used in the given context.", fq.lol);
		}
	}
}
