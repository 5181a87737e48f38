/*
 * Checks tax category "M" on a cross-industry invoice by building a chain of steps, where each
 * step binds one value and hands control to the next step through a delegate. Starting from a tax
 * breakdown node, vqu, vqv, vqw and vqx bind its decimal rate, its normalized exemption reason
 * text and code, and its basis amount. vqy, vrd and vrh then bind rounded sums of the matching
 * line totals, allowances and charges, each read from the document root. A second set of steps
 * (vqj, vqm, vqq, vqt) counts matching allowance/charge entries, sums and counts matching
 * logistics charges, and tests that the amounts balance within 0.01 per counted item. The
 * predicates read $rate, $exempReasonCode and $exempReasonText, so they give meaningful results
 * only inside a chain that has already bound those names. Each delegate is created on first use
 * from the method of the same name on nps, stored in a static field of ft, and reused on later
 * evaluations.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {

            /// <summary>
            /// Predicate over a line item that passes only when three tests hold in turn: the line
            /// is a detail line, its
            /// ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode is "M", and
            /// that tax's decimal rate equals $rate. Each test runs only when the one before it
            /// held, as XPath "and" does. Unlike vra, it ignores exemption reasons. Example: a line
            /// with no LineStatusReasonCode, category "M" and RateApplicablePercent "0.00" passes
            /// when $rate is 0.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqh(EvalContext context) {
                bool isDetailLine;
                // When ram:LineStatusReasonCode is absent, not(...) is true and the else branch
                // counts the line as a detail line. Only when the element exists must its value
                // equal "DETAIL", so a line coded with any other value, for example "GROUP", is
                // left out.
                if (!RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetailLine = true;
                }
                bool hasCategory;
                if (RT.EBV(RT.B(isDetailLine))) {
                    // As an XPath general comparison, this is true when any CategoryCode under the
                    // line's taxes equals "M" and false when there is none. A line with no tax at
                    // all therefore fails here instead of raising an error.
                    hasCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")));
                }
                else {
                    hasCategory = false;
                }
                bool matchesRate;
                if (RT.EBV(RT.B(hasCategory))) {
                    System.Collections.Generic.List<object> taxes = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    XFunc rateSelector;
                    // The selector delegate is built once from nps.vqi and kept in ors. Each later
                    // evaluation, for any line, reuses that same instance instead of allocating a
                    // new one.
                    if (FX_EXTENDED.ft.ors != null) {
                        rateSelector = FX_EXTENDED.ft.ors;
                    }
                    else {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vqi);
                        FX_EXTENDED.ft.ors = rateSelector;
                    }
                    // vqi turns each selected tax rate into xs:decimal before the comparison with
                    // $rate. Rates written as "20" and "20.00" therefore compare equal, which a
                    // string comparison would not do.
                    matchesRate = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, rateSelector, null), RT.Var(context, "rate")));
                }
                else {
                    matchesRate = false;
                }
                return RT.B(matchesRate);
            }

            /// <summary>
            /// Rate selector for vqh: returns the tax node's RateApplicablePercent as xs:decimal.
            /// An absent element yields an empty value, and the "=" comparison in vqh then
            /// evaluates to false.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqi(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Counts the header ram:SpecifiedTradeAllowanceCharge entries accepted by vqk and
            /// binds the count as nbAllowancesOrChargesini before continuing with vqm. vqk ignores
            /// ChargeIndicator, so allowances and charges are both counted. count() gives 0 for no
            /// matches, so the chain still continues. The count is cast to xs:decimal so that vqt
            /// can add it to the other counts.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqj(EvalContext context) {
                // The path starts at the document root rather than the context node. Every
                // evaluation therefore reads the same header settlement, whichever tax breakdown
                // is current.
                System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargePredicate;
                if (FX_EXTENDED.ft.orv != null) {
                    chargePredicate = FX_EXTENDED.ft.orv;
                }
                else {
                    chargePredicate = new XFunc(FX_EXTENDED.ft.nps.vqk);
                    FX_EXTENDED.ft.orv = chargePredicate;
                }
                System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargePredicate });
                System.Collections.Generic.List<object> chargeCount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Call(context, "count", new System.Collections.Generic.List<object>[] { charges })});
                XFunc next;
                if (FX_EXTENDED.ft.osd != null) {
                    next = FX_EXTENDED.ft.osd;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqm);
                    FX_EXTENDED.ft.osd = next;
                }
                return RT.ForEach(context, "nbAllowancesOrChargesini", chargeCount, next);
            }

            /// <summary>
            /// Predicate over a header allowance/charge entry. It passes when ram:CategoryTradeTax
            /// has category "M" and its decimal rate equals $rate. Exemption code and text are not
            /// compared here, unlike in vre, so this count can include entries that vrd's sum
            /// leaves out.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqk(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))) {
                    System.Collections.Generic.List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateSelector;
                    if (FX_EXTENDED.ft.oru != null) {
                        rateSelector = FX_EXTENDED.ft.oru;
                    }
                    else {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vql);
                        FX_EXTENDED.ft.oru = rateSelector;
                    }
                    // If CategoryTradeTax repeats, the general comparison passes when any one of
                    // its decimal rates equals $rate.
                    matchesRate = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, rateSelector, null), RT.Var(context, "rate")));
                }
                else {
                    matchesRate = false;
                }
                return RT.B(matchesRate);
            }

            /// <summary>
            /// Rate selector for vqk: returns RateApplicablePercent as xs:decimal so that
            /// differently written equal rates match.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vql(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Sums ram:AppliedAmount over the header logistics service charges accepted by vqn. It
            /// rounds the total to two decimals, binds it as logisticChargeAmountini and continues
            /// with vqq.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqm(EvalContext context) {
                System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargePredicate;
                if (FX_EXTENDED.ft.orx != null) {
                    chargePredicate = FX_EXTENDED.ft.orx;
                }
                else {
                    chargePredicate = new XFunc(FX_EXTENDED.ft.nps.vqn);
                    FX_EXTENDED.ft.orx = chargePredicate;
                }
                System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargePredicate });
                XFunc amountSelector;
                if (FX_EXTENDED.ft.ory != null) {
                    amountSelector = FX_EXTENDED.ft.ory;
                }
                else {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vqp);
                    FX_EXTENDED.ft.ory = amountSelector;
                }
                System.Collections.Generic.List<object> amounts = RT.FilterStep(charges, context, amountSelector, null);
                // Multiplying by 100, rounding and dividing by 100 keeps two decimals. A sum of
                // 10.004 becomes 1000.4, rounds to 1000 and ends as 10.00. A sum of 10.005 becomes
                // 1000.5, which XPath round takes up to 1001, giving 10.01. An empty sum is 0, so
                // having no matching charges yields 0 rather than an empty value.
                System.Collections.Generic.List<object> roundedTotal = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { amounts }), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))});
                XFunc next;
                if (FX_EXTENDED.ft.osc != null) {
                    next = FX_EXTENDED.ft.osc;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqq);
                    FX_EXTENDED.ft.osc = next;
                }
                // The rounded total is what vqt later subtracts. Rounding before the comparison
                // keeps stray sub-cent digits out of the balance check.
                return RT.ForEach(context, "logisticChargeAmountini", roundedTotal, next);
            }

            /// <summary>
            /// Predicate over a logistics service charge. It passes when ram:AppliedTradeTax has
            /// category "M" and its decimal rate equals $rate. It selects the charges whose amounts
            /// vqm sums.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqn(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))) {
                    System.Collections.Generic.List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    XFunc rateSelector;
                    if (FX_EXTENDED.ft.orw != null) {
                        rateSelector = FX_EXTENDED.ft.orw;
                    }
                    else {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vqo);
                        FX_EXTENDED.ft.orw = rateSelector;
                    }
                    matchesRate = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, rateSelector, null), RT.Var(context, "rate")));
                }
                else {
                    matchesRate = false;
                }
                return RT.B(matchesRate);
            }

            /// <summary>
            /// Rate selector for vqn: returns the applied tax's RateApplicablePercent as
            /// xs:decimal.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqo(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Amount selector for vqm: returns each charge's AppliedAmount as xs:decimal. A charge
            /// without an amount adds nothing to the sum.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqp(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
            }

            /// <summary>
            /// Counts the logistics service charges accepted by vqr, binds the count as
            /// nblogisticChargeini and continues with vqt. vqr applies the same test as vqn but
            /// through its own method and cache field. If one predicate changes without the other,
            /// the counted charges and the summed charges stop agreeing.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqq(EvalContext context) {
                System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargePredicate;
                if (FX_EXTENDED.ft.osa != null) {
                    chargePredicate = FX_EXTENDED.ft.osa;
                }
                else {
                    chargePredicate = new XFunc(FX_EXTENDED.ft.nps.vqr);
                    FX_EXTENDED.ft.osa = chargePredicate;
                }
                System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargePredicate });
                System.Collections.Generic.List<object> chargeCount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Call(context, "count", new System.Collections.Generic.List<object>[] { charges })});
                XFunc next;
                if (FX_EXTENDED.ft.osb != null) {
                    next = FX_EXTENDED.ft.osb;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqt);
                    FX_EXTENDED.ft.osb = next;
                }
                // A count of 0 still passes a value on, so vqt runs even when there are no
                // logistics charges.
                return RT.ForEach(context, "nblogisticChargeini", chargeCount, next);
            }

            /// <summary>
            /// Logistics-charge predicate for vqq's count. Its test matches vqn: category "M" under
            /// ram:AppliedTradeTax and a decimal rate equal to $rate.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqr(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))) {
                    System.Collections.Generic.List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    XFunc rateSelector;
                    if (FX_EXTENDED.ft.orz != null) {
                        rateSelector = FX_EXTENDED.ft.orz;
                    }
                    else {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vqs);
                        FX_EXTENDED.ft.orz = rateSelector;
                    }
                    matchesRate = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, rateSelector, null), RT.Var(context, "rate")));
                }
                else {
                    matchesRate = false;
                }
                return RT.B(matchesRate);
            }

            /// <summary>
            /// Rate selector for vqr: returns RateApplicablePercent as xs:decimal.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqs(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            [SpecialName]
            internal System.Collections.Generic.List<object> vqt(EvalContext context) {
                // The amount variables read here carry the "ini" suffix. vqy, vrd and vrh bind
                // names without that suffix, so their values do not reach this expression.
                return RT.Cmp("<=", true, RT.Call(context, "abs", new System.Collections.Generic.List<object>[] {
                            RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))));
            }

            /// <summary>
            /// Entry step for a tax breakdown node. It casts the node's RateApplicablePercent to
            /// xs:decimal, binds it under the name rate and continues with vqv. Each predicate in
            /// this file compares tax rates against this value.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqu(EvalContext context) {
                System.Collections.Generic.List<object> rate = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.otr != null) {
                    next = FX_EXTENDED.ft.otr;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqv);
                    FX_EXTENDED.ft.otr = next;
                }
                return RT.ForEach(context, "rate", rate, next);
            }

            /// <summary>
            /// Binds the breakdown's ram:ExemptionReason, passed through normalize-space, as
            /// exempReasonText and continues with vqw. normalize-space trims the text and collapses
            /// inner runs of whitespace, so "  Exempt   export " becomes "Exempt export". An absent
            /// element gives an empty string. A breakdown without a reason therefore matches lines
            /// and allowances whose reason is also absent or blank.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqv(EvalContext context) {
                System.Collections.Generic.List<object> reasonText = RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.otq != null) {
                    next = FX_EXTENDED.ft.otq;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqw);
                    FX_EXTENDED.ft.otq = next;
                }
                return RT.ForEach(context, "exempReasonText", reasonText, next);
            }

            /// <summary>
            /// Binds the breakdown's normalized ram:ExemptionReasonCode as exempReasonCode and
            /// continues with vqx. An absent code becomes an empty string, just as the text does in
            /// vqv.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqw(EvalContext context) {
                System.Collections.Generic.List<object> reasonCode = RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.otp != null) {
                    next = FX_EXTENDED.ft.otp;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqx);
                    FX_EXTENDED.ft.otp = next;
                }
                return RT.ForEach(context, "exempReasonCode", reasonCode, next);
            }

            /// <summary>
            /// Binds the breakdown's ram:BasisAmount as an xs:decimal named basisAmount and
            /// continues with vqy. vqt tests this basis amount against the computed totals.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqx(EvalContext context) {
                System.Collections.Generic.List<object> basisAmount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.oto != null) {
                    next = FX_EXTENDED.ft.oto;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vqy);
                    FX_EXTENDED.ft.oto = next;
                }
                return RT.ForEach(context, "basisAmount", basisAmount, next);
            }

            /// <summary>
            /// Sums the line totals for this breakdown and binds the result as
            /// calculatedAmountBT131 before moving on to vrd. It takes the line items that pass
            /// vqz, then the settlements under them that pass vra, then reads ram:LineTotalAmount
            /// from each settlement's monetary summation. The total is rounded to two decimals in
            /// the same way as in vqm.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqy(EvalContext context) {
                System.Collections.Generic.List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                XFunc linePredicate;
                if (FX_EXTENDED.ft.oso != null) {
                    linePredicate = FX_EXTENDED.ft.oso;
                }
                else {
                    linePredicate = new XFunc(FX_EXTENDED.ft.nps.vqz);
                    FX_EXTENDED.ft.oso = linePredicate;
                }
                // vqz filters at line-item level and drops lines that are not detail lines. The
                // tax test in vra is applied only one step further down, to each line's
                // settlement.
                System.Collections.Generic.List<object> lines = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { linePredicate });
                XFunc settlementPredicate;
                if (FX_EXTENDED.ft.osq != null) {
                    settlementPredicate = FX_EXTENDED.ft.osq;
                }
                else {
                    settlementPredicate = new XFunc(FX_EXTENDED.ft.nps.vra);
                    FX_EXTENDED.ft.osq = settlementPredicate;
                }
                // A line whose settlement fails vra adds nothing. Its summation node is never
                // reached, so its LineTotalAmount stays out of the sum.
                System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lines, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { settlementPredicate }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                XFunc amountSelector;
                if (FX_EXTENDED.ft.osr != null) {
                    amountSelector = FX_EXTENDED.ft.osr;
                }
                else {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vrc);
                    FX_EXTENDED.ft.osr = amountSelector;
                }
                System.Collections.Generic.List<object> lineTotals = RT.FilterStep(summations, context, amountSelector, null);
                System.Collections.Generic.List<object> roundedTotal = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { lineTotals }), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))});
                XFunc next;
                if (FX_EXTENDED.ft.otn != null) {
                    next = FX_EXTENDED.ft.otn;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vrd);
                    FX_EXTENDED.ft.otn = next;
                }
                return RT.ForEach(context, "calculatedAmountBT131", roundedTotal, next);
            }

            /// <summary>
            /// Detail-line test on its own, with the same logic as the first part of vqh. A line
            /// passes when it has no LineStatusReasonCode or when that code equals "DETAIL".
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vqz(EvalContext context) {
                bool isDetailLine;
                if (!RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetailLine = true;
                }
                return RT.B(isDetailLine);
            }

            /// <summary>
            /// Settlement predicate used by vqy. Stricter than vqh, it requires the tax category
            /// "M", a decimal rate equal to $rate, and a normalized exemption code and text equal
            /// to $exempReasonCode and $exempReasonText. Each test runs only when the one before it
            /// held. Example: with $rate 0, $exempReasonCode "" and $exempReasonText "Exempt
            /// export", a settlement whose reason reads " Exempt  export" and which has no code
            /// passes.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vra(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")))) {
                    System.Collections.Generic.List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    XFunc rateSelector;
                    if (FX_EXTENDED.ft.osp != null) {
                        rateSelector = FX_EXTENDED.ft.osp;
                    }
                    else {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vrb);
                        FX_EXTENDED.ft.osp = rateSelector;
                    }
                    matchesRate = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, rateSelector, null), RT.Var(context, "rate")));
                }
                else {
                    matchesRate = false;
                }
                bool matchesReasonCode;
                if (RT.EBV(RT.B(matchesRate))) {
                    // Both sides are normalized, so a line whose code has extra spaces still
                    // matches the breakdown's code.
                    matchesReasonCode = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    matchesReasonCode = false;
                }
                bool matchesReasonText;
                if (RT.EBV(RT.B(matchesReasonCode))) {
                    matchesReasonText = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    matchesReasonText = false;
                }
                return RT.B(matchesReasonText);
            }

            /// <summary>
            /// Rate selector for vra: returns RateApplicablePercent as xs:decimal.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vrb(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Amount selector for vqy: returns each monetary summation's LineTotalAmount as
            /// xs:decimal, ready for the sum.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vrc(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }

            /// <summary>
            /// Sums the ram:ActualAmount of header allowance entries accepted by vre. It rounds the
            /// total to two decimals, binds it as allowancesAmountBT92 and continues with vrh. With
            /// no matching allowances the bound value is 0.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vrd(EvalContext context) {
                System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc allowancePredicate;
                if (FX_EXTENDED.ft.ost != null) {
                    allowancePredicate = FX_EXTENDED.ft.ost;
                }
                else {
                    allowancePredicate = new XFunc(FX_EXTENDED.ft.nps.vre);
                    FX_EXTENDED.ft.ost = allowancePredicate;
                }
                System.Collections.Generic.List<object> allowances = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { allowancePredicate });
                XFunc amountSelector;
                if (FX_EXTENDED.ft.osu != null) {
                    amountSelector = FX_EXTENDED.ft.osu;
                }
                else {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vrg);
                    FX_EXTENDED.ft.osu = amountSelector;
                }
                System.Collections.Generic.List<object> amounts = RT.FilterStep(allowances, context, amountSelector, null);
                System.Collections.Generic.List<object> roundedTotal = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { amounts }), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))});
                XFunc next;
                if (FX_EXTENDED.ft.otm != null) {
                    next = FX_EXTENDED.ft.otm;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vrh);
                    FX_EXTENDED.ft.otm = next;
                }
                return RT.ForEach(context, "allowancesAmountBT92", roundedTotal, next);
            }

            /// <summary>
            /// Allowance predicate for vrd. The entry must not be a charge, its
            /// ram:CategoryTradeTax must have category "M" with a decimal rate equal to $rate, and
            /// its normalized exemption code and text must equal $exempReasonCode and
            /// $exempReasonText. Each test runs only when the previous one passed.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vre(EvalContext context) {
                bool isAllowanceInCategory;
                // Compares ram:ChargeIndicator/udt:Indicator with the boolean false(). This keeps
                // allowances and excludes charges, which vrh sums on its own. An entry with no
                // Indicator fails this test.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0])))) {
                    isAllowanceInCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")));
                }
                else {
                    isAllowanceInCategory = false;
                }
                bool matchesRate;
                if (RT.EBV(RT.B(isAllowanceInCategory))) {
                    System.Collections.Generic.List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateSelector;
                    if (FX_EXTENDED.ft.oss != null) {
                        rateSelector = FX_EXTENDED.ft.oss;
                    }
                    else {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vrf);
                        FX_EXTENDED.ft.oss = rateSelector;
                    }
                    matchesRate = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, rateSelector, null), RT.Var(context, "rate")));
                }
                else {
                    matchesRate = false;
                }
                bool matchesReasonCode;
                if (RT.EBV(RT.B(matchesRate))) {
                    // Matching the exemption code and text keeps allowances that belong to a
                    // different breakdown with the same rate out of this sum.
                    matchesReasonCode = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    matchesReasonCode = false;
                }
                bool matchesReasonText;
                if (RT.EBV(RT.B(matchesReasonCode))) {
                    matchesReasonText = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    matchesReasonText = false;
                }
                return RT.B(matchesReasonText);
            }

            /// <summary>
            /// Rate selector for vre: returns RateApplicablePercent as xs:decimal.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vrf(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Amount selector for vrd: returns each allowance's ActualAmount as xs:decimal.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vrg(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Sums the amounts of header allowance/charge entries accepted by the predicate from
            /// nps.vri, using the selector from nps.vrk. It rounds the total to two decimals, binds
            /// it as chargesAmountBT99 and continues with the delegate from nps.vrl.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> vrh(EvalContext context) {
                System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargePredicate;
                if (FX_EXTENDED.ft.osw != null) {
                    chargePredicate = FX_EXTENDED.ft.osw;
                }
                else {
                    chargePredicate = new XFunc(FX_EXTENDED.ft.nps.vri);
                    FX_EXTENDED.ft.osw = chargePredicate;
                }
                System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargePredicate });
                XFunc amountSelector;
                if (FX_EXTENDED.ft.osx != null) {
                    amountSelector = FX_EXTENDED.ft.osx;
                }
                else {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vrk);
                    FX_EXTENDED.ft.osx = amountSelector;
                }
                System.Collections.Generic.List<object> amounts = RT.FilterStep(charges, context, amountSelector, null);
                // The rounding is the same two-decimal step used in vqm, vqy and vrd, so every
                // amount in the chain is compared at cent precision.
                System.Collections.Generic.List<object> roundedTotal = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { amounts }), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))});
                XFunc next;
                if (FX_EXTENDED.ft.otl != null) {
                    next = FX_EXTENDED.ft.otl;
                }
                else {
                    next = new XFunc(FX_EXTENDED.ft.nps.vrl);
                    FX_EXTENDED.ft.otl = next;
                }
                return RT.ForEach(context, "chargesAmountBT99", roundedTotal, next);
            }
        }
    }
}
