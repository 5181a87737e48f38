/*
 * Computes, for VAT category M at the rate held in the context variable rate, a chain of decimal
 * sums and counts over a CrossIndustryInvoice document. Each binding method evaluates one
 * XPath-style expression through RT and binds the result under a name. It then passes a cached
 * XFunc for the next binding method as the body, so evaluation runs vog, CountLineItems,
 * CountLineItemsIni, CountAllowancesOrCharges, CountAllowancesOrChargesIni, SumLogisticCharges,
 * SumLogisticChargesIni, CountLogisticCharges and finally vph. Predicate methods choose which
 * nodes are counted or summed by comparing their tax data with the variables rate, exempReasonCode
 * and exempReasonText. Names ending in ini use rate-only predicates, the others add exemption
 * checks, and nblogisticCharge uses vpf.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
            /// <summary>
            /// Binds chargesAmountBT99ini to the sum of ActualAmount over header
            /// SpecifiedTradeAllowanceCharge elements that pass IsChargeWithCategoryAndRate,
            /// rounded to two decimals, then evaluates CountLineItems as the body.
            /// </summary>
            internal System.Collections.Generic.List<object> vog(EvalContext context) {
                // Rounding is round(sum * 100) div 100: a sum of 12.345 gives 1234.5, round gives
                // 1235, and the division gives 12.35. With no matching element the sum is 0, and
                // so is the result. Each XFunc is created on first use and kept in its field, so
                // later evaluations reuse the same wrapper.
                return RT.ForEach(context, "chargesAmountBT99ini", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", opq ?? (opq = new XFunc(nps.IsChargeWithCategoryAndRate))), context, opr ?? (opr = new XFunc(nps.voj)), null)), RT.I(100m))), RT.I(100m))), oqt ?? (oqt = new XFunc(nps.CountLineItems)));
            }
            
            /// <summary>
            /// Keeps an entry only if three tests all hold: ChargeIndicator/Indicator compares
            /// equal to true(), CategoryTradeTax/CategoryCode equals 'M', and the decimal
            /// RateApplicablePercent from voi equals rate. Exemption code and text are not checked
            /// here, unlike in IsAllowanceChargeWithExemption.
            /// </summary>
            internal System.Collections.Generic.List<object> IsChargeWithCategoryAndRate(EvalContext context) {
                return RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, opp ?? (opp = new XFunc(nps.voi)), null), RT.Var(context, "rate")))));
            }
            
            /// <summary>
            /// Converts RateApplicablePercent of the CategoryTradeTax node to xs:decimal, so text
            /// such as 20.00 becomes the same decimal as 20 before it is compared with rate.
            /// </summary>
            internal System.Collections.Generic.List<object> voi(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Supplies the value that vog sums: ActualAmount of the current allowance/charge as
            /// xs:decimal.
            /// </summary>
            internal System.Collections.Generic.List<object> voj(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null));
            }
            
            /// <summary>
            /// Binds nbLineItems to the count of IncludedSupplyChainTradeLineItem elements that
            /// pass IsLineItemWithExemption, converted from the integer count to xs:decimal, then
            /// continues with CountLineItemsIni. If no line matches, the bound value is 0.
            /// </summary>
            internal System.Collections.Generic.List<object> CountLineItems(EvalContext context) {
                return RT.ForEach(context, "nbLineItems", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", opu ?? (opu = new XFunc(nps.IsLineItemWithExemption))))), oqs ?? (oqs = new XFunc(nps.CountLineItemsIni)));
            }
            
            /// <summary>
            /// A line passes when its AssociatedDocumentLineDocument has no LineStatusReasonCode or
            /// has one equal to 'DETAIL', and its ApplicableTradeTax has category 'M'. Its decimal
            /// rate from vom must also equal rate, and the normalized ExemptionReasonCode and
            /// ExemptionReason must equal exempReasonCode and exempReasonText.
            /// </summary>
            internal System.Collections.Generic.List<object> IsLineItemWithExemption(EvalContext context) {
                // normalize-space applies only to the document side, so an ExemptionReason of '
                // Not  subject ' is compared as 'Not subject', while the variables are compared as
                // they are. The status test admits lines with no reason code as well as DETAIL
                // lines, and it drops a line whose single code is anything else.
                return RT.B((RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))))) && RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ops ?? (ops = new XFunc(nps.vom)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(context, "exempReasonCode")))))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)), RT.Var(context, "exempReasonText"))))))));
            }
            
            /// <summary>
            /// Performs the same decimal conversion of RateApplicablePercent as voi, here applied
            /// to the line's ApplicableTradeTax.
            /// </summary>
            internal System.Collections.Generic.List<object> vom(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Binds nbLineItemsini to the decimal count of lines passing IsLineItemWithRate, then
            /// continues with CountAllowancesOrCharges. That test is IsLineItemWithExemption
            /// without the exemption conditions, so every line counted in nbLineItems is counted
            /// here too, and nbLineItemsini is never smaller than nbLineItems.
            /// </summary>
            internal System.Collections.Generic.List<object> CountLineItemsIni(EvalContext context) {
                return RT.ForEach(context, "nbLineItemsini", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", opw ?? (opw = new XFunc(nps.IsLineItemWithRate))))), oqr ?? (oqr = new XFunc(nps.CountAllowancesOrCharges)));
            }
            
            /// <summary>
            /// Line test for the ini count: the same status, category 'M' and rate conditions as
            /// IsLineItemWithExemption, with no check of the exemption code or text.
            /// </summary>
            internal System.Collections.Generic.List<object> IsLineItemWithRate(EvalContext context) {
                return RT.B((RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, opv ?? (opv = new XFunc(nps.LineItemRate)), null), RT.Var(context, "rate")))));
            }
            
            /// <summary>
            /// Returns the line's ApplicableTradeTax RateApplicablePercent as a decimal, for the
            /// rate comparison in IsLineItemWithRate.
            /// </summary>
            internal System.Collections.Generic.List<object> LineItemRate(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Binds nbAllowancesOrCharges to the decimal count of header
            /// SpecifiedTradeAllowanceCharge elements passing IsAllowanceChargeWithExemption, then
            /// continues with CountAllowancesOrChargesIni. ChargeIndicator is not tested, so
            /// allowances and charges are counted alike.
            /// </summary>
            internal System.Collections.Generic.List<object> CountAllowancesOrCharges(EvalContext context) {
                return RT.ForEach(context, "nbAllowancesOrCharges", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", opy ?? (opy = new XFunc(nps.IsAllowanceChargeWithExemption))))), oqq ?? (oqq = new XFunc(nps.CountAllowancesOrChargesIni)));
            }
            
            /// <summary>
            /// All four conditions must hold: CategoryTradeTax/CategoryCode is 'M', the decimal
            /// rate from vos equals rate, and the whitespace-normalized ExemptionReasonCode and
            /// ExemptionReason equal exempReasonCode and exempReasonText.
            /// </summary>
            internal System.Collections.Generic.List<object> IsAllowanceChargeWithExemption(EvalContext context) {
                return RT.B((RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, opx ?? (opx = new XFunc(nps.vos)), null), RT.Var(context, "rate")))))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(context, "exempReasonCode")))))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)), RT.Var(context, "exempReasonText")))));
            }
            
            /// <summary>
            /// Returns CategoryTradeTax RateApplicablePercent as a decimal, for
            /// IsAllowanceChargeWithExemption.
            /// </summary>
            internal System.Collections.Generic.List<object> vos(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Binds nbAllowancesOrChargesini to the decimal count of entries passing
            /// IsAllowanceChargeWithRate, then continues with SumLogisticCharges. The rate-only
            /// test keeps every entry the exemption test keeps, so this count is at least
            /// nbAllowancesOrCharges.
            /// </summary>
            internal System.Collections.Generic.List<object> CountAllowancesOrChargesIni(EvalContext context) {
                return RT.ForEach(context, "nbAllowancesOrChargesini", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", oqa ?? (oqa = new XFunc(nps.IsAllowanceChargeWithRate))))), oqp ?? (oqp = new XFunc(nps.SumLogisticCharges)));
            }
            
            /// <summary>
            /// Tests only category 'M' and a matching rate; there is no exemption or
            /// ChargeIndicator check.
            /// </summary>
            internal System.Collections.Generic.List<object> IsAllowanceChargeWithRate(EvalContext context) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, opz ?? (opz = new XFunc(nps.AllowanceChargeRate)), null), RT.Var(context, "rate")))));
            }
            
            /// <summary>
            /// Returns CategoryTradeTax RateApplicablePercent as a decimal, for
            /// IsAllowanceChargeWithRate.
            /// </summary>
            internal System.Collections.Generic.List<object> AllowanceChargeRate(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Binds logisticChargeAmount to the AppliedAmount sum of header
            /// SpecifiedLogisticsServiceCharge elements passing IsLogisticChargeWithExemption, then
            /// continues with SumLogisticChargesIni. The sum is rounded as in vog: 7.005 becomes
            /// 700.5, then 701, then 7.01.
            /// </summary>
            internal System.Collections.Generic.List<object> SumLogisticCharges(EvalContext context) {
                return RT.ForEach(context, "logisticChargeAmount", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", oqc ?? (oqc = new XFunc(nps.IsLogisticChargeWithExemption))), context, oqd ?? (oqd = new XFunc(nps.LogisticChargeAmount)), null)), RT.I(100m))), RT.I(100m))), oqo ?? (oqo = new XFunc(nps.SumLogisticChargesIni)));
            }
            
            /// <summary>
            /// The tax data sits under AppliedTradeTax rather than CategoryTradeTax. The test needs
            /// category 'M', a decimal rate from voy equal to rate, and a normalized exemption code
            /// and text equal to the two variables.
            /// </summary>
            internal System.Collections.Generic.List<object> IsLogisticChargeWithExemption(EvalContext context) {
                return RT.B((RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, oqb ?? (oqb = new XFunc(nps.voy)), null), RT.Var(context, "rate")))))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(context, "exempReasonCode")))))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)), RT.Var(context, "exempReasonText")))));
            }
            
            /// <summary>
            /// Returns AppliedTradeTax RateApplicablePercent as a decimal, for
            /// IsLogisticChargeWithExemption.
            /// </summary>
            internal System.Collections.Generic.List<object> voy(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Supplies the value summed for logisticChargeAmount: AppliedAmount as xs:decimal.
            /// </summary>
            internal System.Collections.Generic.List<object> LogisticChargeAmount(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null));
            }
            
            /// <summary>
            /// Binds logisticChargeAmountini with the same two-decimal rounding, but filters with
            /// the rate-only IsLogisticChargeWithRate and reads amounts through vpd. It then
            /// continues with CountLogisticCharges.
            /// </summary>
            internal System.Collections.Generic.List<object> SumLogisticChargesIni(EvalContext context) {
                return RT.ForEach(context, "logisticChargeAmountini", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", oqf ?? (oqf = new XFunc(nps.IsLogisticChargeWithRate))), context, oqg ?? (oqg = new XFunc(nps.vpd)), null)), RT.I(100m))), RT.I(100m))), oqn ?? (oqn = new XFunc(nps.CountLogisticCharges)));
            }
            
            /// <summary>
            /// Tests category 'M' and a matching rate under AppliedTradeTax, without the exemption
            /// checks.
            /// </summary>
            internal System.Collections.Generic.List<object> IsLogisticChargeWithRate(EvalContext context) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, oqe ?? (oqe = new XFunc(nps.LogisticChargeRate)), null), RT.Var(context, "rate")))));
            }
            
            /// <summary>
            /// Returns AppliedTradeTax RateApplicablePercent as a decimal, for
            /// IsLogisticChargeWithRate.
            /// </summary>
            internal System.Collections.Generic.List<object> LogisticChargeRate(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null));
            }
            
            /// <summary>
            /// Performs the same AppliedAmount conversion as LogisticChargeAmount, used when
            /// summing logisticChargeAmountini.
            /// </summary>
            internal System.Collections.Generic.List<object> vpd(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null));
            }
            
            /// <summary>
            /// Last binding of the chain: nblogisticCharge is the decimal count of
            /// SpecifiedLogisticsServiceCharge elements kept by vpf. vph then runs as the body,
            /// with the names bound by the earlier steps in scope.
            /// </summary>
            internal System.Collections.Generic.List<object> CountLogisticCharges(EvalContext context) {
                return RT.ForEach(context, "nblogisticCharge", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", oqi ?? (oqi = new XFunc(nps.vpf))))), oqm ?? (oqm = new XFunc(nps.vph)));
            }
        }
    }
}
