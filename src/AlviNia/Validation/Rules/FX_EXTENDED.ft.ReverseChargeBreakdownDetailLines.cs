/*
 * Checks, for one tax breakdown entry of a cross-industry invoice, that its declared basis amount
 * fits the figures recomputed from the rest of the document, within a tolerance of one cent per
 * contributing item. Each method with a continuation binds one variable through RT.ForEach and
 * then runs the next method, so that usi can read every name bound by the enclosing ForEach calls.
 * usj starts a chain that binds the rate, the normalized exemption reason text and code, the basis
 * amount and a line-item total. urn to usf bind charge and logistics totals and three item counts,
 * and usi makes the final comparison. Predicates and per-node value extractors are separate
 * methods, and their XFunc delegates are built on first use and cached in fields.
 */
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED: CompiledRuleSet {
        internal sealed partial class ft {

            /// <summary>
            /// Binds chargesAmountBT99 to the sum of ActualAmount over header charges that pass
            /// uro, rounded to two decimals, then continues with urr. If no charge matches, the sum
            /// of the empty sequence is 0 and the binding is 0.
            /// </summary>
            [SpecialName()]
            internal List<object> urn(EvalContext context) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The uro predicate is applied inside the child step, so only matching
                // SpecifiedTradeAllowanceCharge nodes reach the amount extraction.
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nsz ?? (nsz = new XFunc(nps.uro)) });
                List<object> amounts = RT.FilterStep(charges, context, nta ?? (nta = new XFunc(nps.urq)), null);
                // Rounding to cents by scaling, for example a sum of 12.344 becomes 1234.4, rounds
                // to 1234 and divides back to 12.34.
                List<object> total = RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                            RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m));
                return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", new List<object>[] { total }), nts ?? (nts = new XFunc(nps.urr)));
            }

            /// <summary>
            /// Selects a header charge only when four tests pass in order. Its ChargeIndicator is
            /// true, and its tax category is S with a RateApplicablePercent equal to the bound
            /// rate. Its normalized exemption reason code and text also have to equal the values
            /// bound by usl and usk.
            /// </summary>
            [SpecialName()]
            internal List<object> uro(EvalContext context) {
                bool isStandardCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                // Each step re-wraps the previous boolean and joins it with &&, so a failed
                // earlier test skips the later, costlier comparisons.
                bool rateMatches = RT.EBV(RT.B(isStandardCharge))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, nsy ?? (nsy = new XFunc(nps.urp)), null), RT.Var(context, "rate")));
                bool codeMatches = RT.EBV(RT.B(rateMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                bool textMatches = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(textMatches);
            }

            /// <summary>
            /// Per-node extractor used as a filter step by uro to read the tax rate as xs:decimal,
            /// so it compares numerically with the bound rate. Textual forms such as 20 and 20.00
            /// then count as equal.
            /// </summary>
            [SpecialName()]
            internal List<object> urp(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Extractor that turns each matching charge's ActualAmount into xs:decimal before urn
            /// sums it.
            /// </summary>
            [SpecialName()]
            internal List<object> urq(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Binds chargesAmountBT99ini to the two-decimal total of ActualAmount over header
            /// charges that pass urs, and then continues with urv. Unlike urn, the exemption reason
            /// is not compared here.
            /// </summary>
            [SpecialName()]
            internal List<object> urr(EvalContext context) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ntc ?? (ntc = new XFunc(nps.urs)) });
                List<object> amounts = RT.FilterStep(charges, context, ntd ?? (ntd = new XFunc(nps.uru)), null);
                List<object> total = RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                            RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m));
                return RT.ForEach(context, "chargesAmountBT99ini", RT.Call(context, "xs:decimal", new List<object>[] { total }), ntr ?? (ntr = new XFunc(nps.urv)));
            }

            /// <summary>
            /// Accepts a header allowance-or-charge whose ChargeIndicator is true, whose tax
            /// category is AE and whose decimal rate equals the bound rate.
            /// </summary>
            [SpecialName()]
            internal List<object> urs(EvalContext context) {
                bool isReverseCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")));
                bool rateMatches = RT.EBV(RT.B(isReverseCharge))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ntb ?? (ntb = new XFunc(nps.urt)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Reads RateApplicablePercent as xs:decimal for the rate comparison in urs.
            /// </summary>
            [SpecialName()]
            internal List<object> urt(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads ActualAmount as xs:decimal for the sum in urr.
            /// </summary>
            [SpecialName()]
            internal List<object> uru(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Binds nbLineItemsini to the number of line items that pass urw, as a decimal so it
            /// can be added to the other counts in usi, and then continues with ury.
            /// </summary>
            [SpecialName()]
            internal List<object> urv(EvalContext context) {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ntf ?? (ntf = new XFunc(nps.urw)) });
                List<object> count = RT.Call(context, "count", new List<object>[] { lineItems });
                return RT.ForEach(context, "nbLineItemsini", RT.Call(context, "xs:decimal", new List<object>[] { count }), ntq ?? (ntq = new XFunc(nps.ury)));
            }

            /// <summary>
            /// Accepts a line item that has no LineStatusReasonCode, or one equal to DETAIL, and
            /// whose line tax category is AE at the bound rate. A line carrying any other status
            /// code is left out of the count.
            /// </summary>
            [SpecialName()]
            internal List<object> urw(EvalContext context) {
                // fn:not over the selected node sequence is true when the LineStatusReasonCode
                // element is absent.
                bool isDetailLine = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                bool isReverseCharge = RT.EBV(RT.B(isDetailLine))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")));
                bool rateMatches = RT.EBV(RT.B(isReverseCharge))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, nte ?? (nte = new XFunc(nps.urx)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Line-level rate extractor used by urw for the numeric comparison against the bound
            /// rate.
            /// </summary>
            [SpecialName()]
            internal List<object> urx(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Binds nbAllowancesOrChargesini to the count of header SpecifiedTradeAllowanceCharge
            /// nodes that pass urz, then continues with usb. The count gives extra rounding
            /// tolerance in usi.
            /// </summary>
            [SpecialName()]
            internal List<object> ury(EvalContext context) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> allowancesOrCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nth ?? (nth = new XFunc(nps.urz)) });
                List<object> count = RT.Call(context, "count", new List<object>[] { allowancesOrCharges });
                return RT.ForEach(context, "nbAllowancesOrChargesini", RT.Call(context, "xs:decimal", new List<object>[] { count }), ntp ?? (ntp = new XFunc(nps.usb)));
            }

            /// <summary>
            /// Checks only the AE category and rate, with no ChargeIndicator test, so both
            /// allowances and charges at this rate are counted.
            /// </summary>
            [SpecialName()]
            internal List<object> urz(EvalContext context) {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ntg ?? (ntg = new XFunc(nps.usa)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Rate extractor for urz.
            /// </summary>
            [SpecialName()]
            internal List<object> usa(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Binds logisticChargeAmountini to the two-decimal sum of AppliedAmount over logistics
            /// service charges that pass usc, and then continues with usf.
            /// </summary>
            [SpecialName()]
            internal List<object> usb(EvalContext context) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> logisticCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ntj ?? (ntj = new XFunc(nps.usc)) });
                List<object> amounts = RT.FilterStep(logisticCharges, context, ntk ?? (ntk = new XFunc(nps.use)), null);
                List<object> total = RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                            RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m));
                return RT.ForEach(context, "logisticChargeAmountini", RT.Call(context, "xs:decimal", new List<object>[] { total }), nto ?? (nto = new XFunc(nps.usf)));
            }

            /// <summary>
            /// Accepts a logistics service charge whose AppliedTradeTax has category AE and a
            /// decimal rate equal to the bound rate.
            /// </summary>
            [SpecialName()]
            internal List<object> usc(EvalContext context) {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, nti ?? (nti = new XFunc(nps.usd)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Rate extractor for usc.
            /// </summary>
            [SpecialName()]
            internal List<object> usd(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads AppliedAmount as xs:decimal, which is the amount field of a logistics charge,
            /// for the sum in usb.
            /// </summary>
            [SpecialName()]
            internal List<object> use(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
            }

            /// <summary>
            /// Binds nblogisticChargeini to the number of logistics charges that pass usg, using
            /// the same test as usc. The last step of the chain is usi.
            /// </summary>
            [SpecialName()]
            internal List<object> usf(EvalContext context) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> logisticCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ntm ?? (ntm = new XFunc(nps.usg)) });
                List<object> count = RT.Call(context, "count", new List<object>[] { logisticCharges });
                return RT.ForEach(context, "nblogisticChargeini", RT.Call(context, "xs:decimal", new List<object>[] { count }), ntn ?? (ntn = new XFunc(nps.usi)));
            }

            /// <summary>
            /// Same category and rate test as usc, repeated here so the count in usf uses its own
            /// cached delegate.
            /// </summary>
            [SpecialName()]
            internal List<object> usg(EvalContext context) {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ntl ?? (ntl = new XFunc(nps.ush)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Rate extractor for usg.
            /// </summary>
            [SpecialName()]
            internal List<object> ush(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Final test of the chain: abs(basisAmount − calculatedAmountBT131ini +
            /// allowancesAmountBT92ini − chargesAmountBT99ini − logisticChargeAmountini) ≤ 0.01 ×
            /// (nbLineItemsini + nbAllowancesOrChargesini + nblogisticChargeini). For example, with
            /// 3 lines, 1 allowance or charge and no logistics charge, the tolerance is 0.04. If
            /// all three counts are 0, the difference has to be exactly 0.
            /// </summary>
            [SpecialName()]
            internal List<object> usi(EvalContext context) {
                return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] {
                                RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))));
            }

            /// <summary>
            /// Entry of the chain for a tax breakdown node. It binds rate from that node's
            /// RateApplicablePercent, and every later predicate compares against this rate.
            /// </summary>
            [SpecialName()]
            internal List<object> usj(EvalContext context) {
                List<object> rate = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
                return RT.ForEach(context, "rate", rate, nve ?? (nve = new XFunc(nps.usk)));
            }

            /// <summary>
            /// Binds exempReasonText to the whitespace-normalized ExemptionReason, so that uro
            /// compares text without regard to spacing differences.
            /// </summary>
            [SpecialName()]
            internal List<object> usk(EvalContext context) {
                List<object> reasonText = RT.Call(context, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
                return RT.ForEach(context, "exempReasonText", reasonText, nvd ?? (nvd = new XFunc(nps.usl)));
            }

            /// <summary>
            /// Binds exempReasonCode to the normalized ExemptionReasonCode. An absent element
            /// normalizes to the empty string.
            /// </summary>
            [SpecialName()]
            internal List<object> usl(EvalContext context) {
                List<object> reasonCode = RT.Call(context, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
                return RT.ForEach(context, "exempReasonCode", reasonCode, nvc ?? (nvc = new XFunc(nps.usm)));
            }

            /// <summary>
            /// Binds basisAmount, the declared value that usi checks, as xs:decimal.
            /// </summary>
            [SpecialName()]
            internal List<object> usm(EvalContext context) {
                List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                return RT.ForEach(context, "basisAmount", basisAmount, nvb ?? (nvb = new XFunc(nps.usn)));
            }

            /// <summary>
            /// Binds calculatedAmountBT131 to the two-decimal sum of line monetary summation
            /// amounts. Only line items that pass uso are included, and only settlements that pass
            /// usp.
            /// </summary>
            [SpecialName()]
            internal List<object> usn(EvalContext context) {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // The uso predicate keeps only detail lines, so that lines carrying any other
                // status code add nothing to the total.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { nua ?? (nua = new XFunc(nps.uso)) });
                List<object> lineSettlements = RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { nuc ?? (nuc = new XFunc(nps.usp)) });
                List<object> summations = RT.Axis(lineSettlements, context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                List<object> amounts = RT.FilterStep(summations, context, nud ?? (nud = new XFunc(nps.usr)), null);
                List<object> total = RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                            RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m));
                return RT.ForEach(context, "calculatedAmountBT131", RT.Call(context, "xs:decimal", new List<object>[] { total }), nva ?? (nva = new XFunc(nps.uss)));
            }

            /// <summary>
            /// Shared detail-line test: true when LineStatusReasonCode is missing or equals DETAIL.
            /// urw applies the same condition before its AE and rate checks.
            /// </summary>
            [SpecialName()]
            internal List<object> uso(EvalContext context) {
                bool isDetailLine = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                return RT.B(isDetailLine);
            }
        }
    }
}
