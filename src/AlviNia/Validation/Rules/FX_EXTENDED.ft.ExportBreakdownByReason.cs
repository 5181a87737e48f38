/*
 * Checks, for one tax rate and one exemption reason, whether an invoice's category G basis amount
 * agrees with the amounts from its lines, its document-level allowances and charges, and its
 * logistics service charges, by walking a CrossIndustryInvoice document through XPath-style RT
 * calls. The ForEach methods each compute one value, bind it to a variable name and hand the
 * context to the next method. So vce through vcv form one chain that binds rate, exempReasonText,
 * exempReasonCode, basisAmount, calculatedAmountBT131, allowancesAmountBT92, chargesAmountBT99 and
 * nbLineItems in that order. The short methods are predicates or per-node value readers, passed in
 * as XFunc delegates that are each built once and kept in a field. vbw and vca bind the
 * logistics-charge sum and count, and vca hands over to vcd, which makes the final tolerance
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules {
internal partial class FX_EXTENDED : CompiledRuleSet {

internal sealed partial class ft {
  
  /// <summary>
  /// Predicate for a node that carries CategoryTradeTax: the tax category code must be "G", and the
  /// rate read by vbv must equal the variable rate, which must already be bound in the context.
  /// </summary>
  internal System.Collections.Generic.List<Object> vbu(EvalContext c347) {
    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c347), c347, "child", "name", "CategoryTradeTax", "ram", null), c347, "child", "name", "CategoryCode", "ram", null), RT.S("G"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c347), c347, "child", "name", "CategoryTradeTax", "ram", null), c347, oda != null ? oda : (oda = new XFunc(nps.vbv)), null), RT.Var(c347, "rate")))); 
  }
  /// <summary>
  /// Per-node reader used in filter steps: it turns RateApplicablePercent into xs:decimal, so rates
  /// such as "20" and "20.00" compare as the same number.
  /// </summary>
  internal System.Collections.Generic.List<Object> vbv(EvalContext c348) {
    return RT.Call(c348, "xs:decimal", RT.Axis(RT.Dot(c348), c348, "child", "name", "RateApplicablePercent", "ram", null)); 
  }
  /// <summary>
  /// Binds logisticChargeAmountini and continues in vca. The value is the sum of AppliedAmount over
  /// the logistics charges that pass vbx, rounded to two decimals by round(x*100) div 100. Example:
  /// 12.345 becomes 1234.5, which rounds to 1235, giving 12.35.
  /// </summary>
  internal System.Collections.Generic.List<Object> vbw(EvalContext c339) {
    return RT.ForEach(c339, "logisticChargeAmountini", RT.Call(c339, "xs:decimal", RT.Arith("div", RT.Call(c339, "round", RT.Arith("*", RT.Call(c339, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c339), c339, "child", "name", "CrossIndustryInvoice", "rsm", null), c339, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c339, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c339, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ode != null ? ode : (ode = new XFunc(nps.vbx)) }), c339, odf != null ? odf : (odf = new XFunc(nps.vbz)), null)), RT.I(100))), RT.I(100))), odj != null ? odj : (odj = new XFunc(nps.vca))); 
  }
  /// <summary>
  /// Filter for SpecifiedLogisticsServiceCharge in vbw: the charge's AppliedTradeTax must have
  /// category "G" and a rate equal to rate.
  /// </summary>
  internal System.Collections.Generic.List<Object> vbx(EvalContext c344) {
    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c344), c344, "child", "name", "AppliedTradeTax", "ram", null), c344, "child", "name", "CategoryCode", "ram", null), RT.S("G"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c344), c344, "child", "name", "AppliedTradeTax", "ram", null), c344, odc != null ? odc : (odc = new XFunc(nps.vby)), null), RT.Var(c344, "rate")))); 
  }
  internal System.Collections.Generic.List<Object> vby(EvalContext c345) {
    return RT.Call(c345, "xs:decimal", RT.Axis(RT.Dot(c345), c345, "child", "name", "RateApplicablePercent", "ram", null)); 
  }
  /// <summary>
  /// Amount read for each charge kept by vbx, which vbw then sums.
  /// </summary>
  internal System.Collections.Generic.List<Object> vbz(EvalContext c346) {
    return RT.Call(c346, "xs:decimal", RT.Axis(RT.Dot(c346), c346, "child", "name", "AppliedAmount", "ram", null)); 
  }
  /// <summary>
  /// Binds nblogisticChargeini to the number of logistics charges that pass vcb, the same test vbx
  /// applies, so the count matches the charges summed in vbw. Control then passes to vcd.
  /// </summary>
  internal System.Collections.Generic.List<Object> vca(EvalContext c340) {
    return RT.ForEach(c340, "nblogisticChargeini", RT.Call(c340, "xs:decimal", RT.Call(c340, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c340), c340, "child", "name", "CrossIndustryInvoice", "rsm", null), c340, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c340, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c340, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { odh != null ? odh : (odh = new XFunc(nps.vcb)) }))), odi != null ? odi : (odi = new XFunc(nps.vcd))); 
  }
  /// <summary>
  /// Same category "G" and rate test as vbx, kept as a separate delegate for the count in vca.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcb(EvalContext c342) {
    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c342), c342, "child", "name", "AppliedTradeTax", "ram", null), c342, "child", "name", "CategoryCode", "ram", null), RT.S("G"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c342), c342, "child", "name", "AppliedTradeTax", "ram", null), c342, odg != null ? odg : (odg = new XFunc(nps.vcc)), null), RT.Var(c342, "rate")))); 
  }
  internal System.Collections.Generic.List<Object> vcc(EvalContext c343) {
    return RT.Call(c343, "xs:decimal", RT.Axis(RT.Dot(c343), c343, "child", "name", "RateApplicablePercent", "ram", null)); 
  }
  /// <summary>
  /// Final test: abs(basisAmount - calculatedAmountBT131ini + allowancesAmountBT92ini -
  /// chargesAmountBT99ini - logisticChargeAmountini) must be at most 0.01 times the number of
  /// contributing items. The tolerance grows with the item count because each rounded amount can
  /// add its own cent of error. Example: 3 lines, 1 allowance or charge and 0 logistics charges
  /// give a limit of 0.04.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcd(EvalContext c341) {
    return RT.Cmp("<=", true, RT.Call(c341, "abs", RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c341, "basisAmount"), RT.Var(c341, "calculatedAmountBT131ini")), RT.Var(c341, "allowancesAmountBT92ini")), RT.Var(c341, "chargesAmountBT99ini")), RT.Var(c341, "logisticChargeAmountini"))), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c341, "nbLineItemsini"), RT.Var(c341, "nbAllowancesOrChargesini")), RT.Var(c341, "nblogisticChargeini")))); 
  }
  /// <summary>
  /// Entry of the main chain for a tax breakdown node: its RateApplicablePercent becomes rate,
  /// which every later filter compares against.
  /// </summary>
  internal System.Collections.Generic.List<Object> vce(EvalContext c364) {
    return RT.ForEach(c364, "rate", RT.Call(c364, "xs:decimal", RT.Axis(RT.Dot(c364), c364, "child", "name", "RateApplicablePercent", "ram", null)), oey != null ? oey : (oey = new XFunc(nps.vcf))); 
  }
  /// <summary>
  /// Uses normalize-space so that leading, trailing and repeated whitespace in ExemptionReason do
  /// not stop the text from matching the line, allowance and charge texts, which are normalized the
  /// same way.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcf(EvalContext c365) {
    return RT.ForEach(c365, "exempReasonText", RT.Call(c365, "normalize-space", RT.Axis(RT.Dot(c365), c365, "child", "name", "ExemptionReason", "ram", null)), oex != null ? oex : (oex = new XFunc(nps.vcg))); 
  }
  internal System.Collections.Generic.List<Object> vcg(EvalContext c366) {
    return RT.ForEach(c366, "exempReasonCode", RT.Call(c366, "normalize-space", RT.Axis(RT.Dot(c366), c366, "child", "name", "ExemptionReasonCode", "ram", null)), oew != null ? oew : (oew = new XFunc(nps.vch))); 
  }
  /// <summary>
  /// basisAmount is taken from the breakdown node itself, not from a sum. It is the value that the
  /// sums bound later are checked against.
  /// </summary>
  internal System.Collections.Generic.List<Object> vch(EvalContext c367) {
    return RT.ForEach(c367, "basisAmount", RT.Call(c367, "xs:decimal", RT.Axis(RT.Dot(c367), c367, "child", "name", "BasisAmount", "ram", null)), oev != null ? oev : (oev = new XFunc(nps.vci))); 
  }
  /// <summary>
  /// Binds calculatedAmountBT131 as the two-decimal rounded sum of LineTotalAmount. Only lines that
  /// pass vcj are used, and only settlements whose tax matches vck. A line with no matching
  /// settlement adds nothing to the sum.
  /// </summary>
  internal System.Collections.Generic.List<Object> vci(EvalContext c368) {
    return RT.ForEach(c368, "calculatedAmountBT131", RT.Call(c368, "xs:decimal", RT.Arith("div", RT.Call(c368, "round", RT.Arith("*", RT.Call(c368, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c368), c368, "child", "name", "CrossIndustryInvoice", "rsm", null), c368, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c368, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { odv != null ? odv : (odv = new XFunc(nps.vcj)) }), c368, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { odx != null ? odx : (odx = new XFunc(nps.vck)) }), c368, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c368, ody != null ? ody : (ody = new XFunc(nps.vcm)), null)), RT.I(100))), RT.I(100))), oeu != null ? oeu : (oeu = new XFunc(nps.vcn))); 
  }
  /// <summary>
  /// Keeps a line that has no LineStatusReasonCode or whose code equals "DETAIL". Any line with
  /// another status code is left out of the line sum.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcj(EvalContext c391) {
    return RT.B(RT.EBV(RT.Call(c391, "not", RT.Axis(RT.Axis(RT.Dot(c391), c391, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c391, "child", "name", "LineStatusReasonCode", "ram", null))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c391), c391, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c391, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))); 
  }
  /// <summary>
  /// Settlement filter: category "G", the same rate, and the same normalized exemption code and
  /// text as the breakdown being checked. A line therefore counts toward only the breakdown whose
  /// reason it shares.
  /// </summary>
  internal System.Collections.Generic.List<Object> vck(EvalContext c392) {
    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c392), c392, "child", "name", "ApplicableTradeTax", "ram", null), c392, "child", "name", "CategoryCode", "ram", null), RT.S("G"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c392), c392, "child", "name", "ApplicableTradeTax", "ram", null), c392, odw != null ? odw : (odw = new XFunc(nps.vcl)), null), RT.Var(c392, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c392, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c392), c392, "child", "name", "ApplicableTradeTax", "ram", null), c392, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c392, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c392, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c392), c392, "child", "name", "ApplicableTradeTax", "ram", null), c392, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c392, "exempReasonText")))); 
  }
  internal System.Collections.Generic.List<Object> vcl(EvalContext c393) {
    return RT.Call(c393, "xs:decimal", RT.Axis(RT.Dot(c393), c393, "child", "name", "RateApplicablePercent", "ram", null)); 
  }
  /// <summary>
  /// Line amount that vci sums.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcm(EvalContext c394) {
    return RT.Call(c394, "xs:decimal", RT.Axis(RT.Dot(c394), c394, "child", "name", "LineTotalAmount", "ram", null)); 
  }
  /// <summary>
  /// Binds allowancesAmountBT92 as the rounded sum of ActualAmount over the header allowances that
  /// pass vco, then continues in vcr.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcn(EvalContext c369) {
    return RT.ForEach(c369, "allowancesAmountBT92", RT.Call(c369, "xs:decimal", RT.Arith("div", RT.Call(c369, "round", RT.Arith("*", RT.Call(c369, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c369), c369, "child", "name", "CrossIndustryInvoice", "rsm", null), c369, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c369, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c369, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oea != null ? oea : (oea = new XFunc(nps.vco)) }), c369, oeb != null ? oeb : (oeb = new XFunc(nps.vcq)), null)), RT.I(100))), RT.I(100))), oet != null ? oet : (oet = new XFunc(nps.vcr))); 
  }
  /// <summary>
  /// An allowance is an entry whose ChargeIndicator/Indicator equals false(). It must also match
  /// category "G", the rate, the exemption code and the exemption text, just as vck requires for
  /// lines.
  /// </summary>
  internal System.Collections.Generic.List<Object> vco(EvalContext c388) {
    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c388), c388, "child", "name", "ChargeIndicator", "ram", null), c388, "child", "name", "Indicator", "udt", null), RT.Call(c388, "false"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c388), c388, "child", "name", "CategoryTradeTax", "ram", null), c388, "child", "name", "CategoryCode", "ram", null), RT.S("G"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c388), c388, "child", "name", "CategoryTradeTax", "ram", null), c388, odz != null ? odz : (odz = new XFunc(nps.vcp)), null), RT.Var(c388, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c388, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c388), c388, "child", "name", "CategoryTradeTax", "ram", null), c388, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c388, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c388, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c388), c388, "child", "name", "CategoryTradeTax", "ram", null), c388, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c388, "exempReasonText")))); 
  }
  internal System.Collections.Generic.List<Object> vcp(EvalContext c389) {
    return RT.Call(c389, "xs:decimal", RT.Axis(RT.Dot(c389), c389, "child", "name", "RateApplicablePercent", "ram", null)); 
  }
  internal System.Collections.Generic.List<Object> vcq(EvalContext c390) {
    return RT.Call(c390, "xs:decimal", RT.Axis(RT.Dot(c390), c390, "child", "name", "ActualAmount", "ram", null)); 
  }
  /// <summary>
  /// Binds chargesAmountBT99 the same way as vcn, but for charges that pass vcs, then continues in
  /// vcv.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcr(EvalContext c370) {
    return RT.ForEach(c370, "chargesAmountBT99", RT.Call(c370, "xs:decimal", RT.Arith("div", RT.Call(c370, "round", RT.Arith("*", RT.Call(c370, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c370), c370, "child", "name", "CrossIndustryInvoice", "rsm", null), c370, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c370, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c370, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oed != null ? oed : (oed = new XFunc(nps.vcs)) }), c370, oee != null ? oee : (oee = new XFunc(nps.vcu)), null)), RT.I(100))), RT.I(100))), oes != null ? oes : (oes = new XFunc(nps.vcv))); 
  }
  /// <summary>
  /// Same test as vco except that the indicator must equal true(), so allowances and charges fall
  /// into separate sums.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcs(EvalContext c385) {
    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c385), c385, "child", "name", "ChargeIndicator", "ram", null), c385, "child", "name", "Indicator", "udt", null), RT.Call(c385, "true"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c385), c385, "child", "name", "CategoryTradeTax", "ram", null), c385, "child", "name", "CategoryCode", "ram", null), RT.S("G"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c385), c385, "child", "name", "CategoryTradeTax", "ram", null), c385, oec != null ? oec : (oec = new XFunc(nps.vct)), null), RT.Var(c385, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c385, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c385), c385, "child", "name", "CategoryTradeTax", "ram", null), c385, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c385, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c385, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c385), c385, "child", "name", "CategoryTradeTax", "ram", null), c385, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c385, "exempReasonText")))); 
  }
  internal System.Collections.Generic.List<Object> vct(EvalContext c386) {
    return RT.Call(c386, "xs:decimal", RT.Axis(RT.Dot(c386), c386, "child", "name", "RateApplicablePercent", "ram", null)); 
  }
  internal System.Collections.Generic.List<Object> vcu(EvalContext c387) {
    return RT.Call(c387, "xs:decimal", RT.Axis(RT.Dot(c387), c387, "child", "name", "ActualAmount", "ram", null)); 
  }
  /// <summary>
  /// Binds nbLineItems to the count of lines that pass the oeg filter, then continues in vcy. This
  /// count feeds the rounding tolerance in the final comparison.
  /// </summary>
  internal System.Collections.Generic.List<Object> vcv(EvalContext c371) {
    return RT.ForEach(c371, "nbLineItems", RT.Call(c371, "xs:decimal", RT.Call(c371, "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(c371), c371, "child", "name", "CrossIndustryInvoice", "rsm", null), c371, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c371, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { oeg != null ? oeg : (oeg = new XFunc(nps.vcw)) }))), oer != null ? oer : (oer = new XFunc(nps.vcy))); 
  }
}

}

}
