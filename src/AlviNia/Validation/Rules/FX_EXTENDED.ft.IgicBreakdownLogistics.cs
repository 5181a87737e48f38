/*
 * Checks one category L tax breakdown of a cross-industry invoice against the amounts that make it
 * up. A chain of nested ForEach bindings reads the breakdown's rate, exemption reason text and
 * code, and basis amount. It then sums, each rounded to two decimals, the matching detail line
 * totals, header allowances and charges found from the document root. A second chain sums and
 * counts header logistics service charges taxed at category L and the same rate, and ends in
 * AmountsBalanceAssertion. Each step hands control to the next through a delegate kept in a field,
 * so the filters can read $rate, $exempReasonCode and $exempReasonText only inside those bindings.
 */
using System.Collections.Generic;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// True for a node whose AppliedTradeTax has category code L and a decimal
            /// RateApplicablePercent equal to $rate, and whose normalized ExemptionReasonCode and
            /// ExemptionReason equal $exempReasonCode and $exempReasonText. The &amp;&amp; chain
            /// stops at the first failed test, so the code and text comparisons are not evaluated
            /// once the category or rate differs.
            /// </summary>
            internal List<object> vkb(EvalContext context)
            {
                // The rate test maps each AppliedTradeTax child to the decimal of its
                // RateApplicablePercent through ExemptionChargeRate and compares that value with
                // $rate. The delegate is built on first use and then reused from its field.
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, old ?? (old = new XFunc(nps.ExemptionChargeRate)), null), RT.Var(context, "rate")));
                // normalize-space trims and collapses whitespace, so a code written with
                // surrounding spaces still matches $exempReasonCode, which vkr normalized the same
                // way.
                bool codeMatches = RT.EBV(RT.B(rateMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool textMatches = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(textMatches);
            }

            /// <summary>
            /// Converts RateApplicablePercent to xs:decimal, so a rate written as 20 and one
            /// written as 20.00 both compare equal to a $rate of 20.
            /// </summary>
            internal List<object> ExemptionChargeRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Returns the context's AppliedAmount as xs:decimal, the same value
            /// LogisticsAppliedAmount yields.
            /// </summary>
            internal List<object> vkd(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Selects every SpecifiedLogisticsServiceCharge under the header trade settlement that
            /// passes LogisticsChargeRateFilter and sums their applied amounts rounded to two
            /// decimals. It binds the total as logisticChargeAmountini before continuing into vki.
            /// </summary>
            internal List<object> vke(EvalContext context)
            {
                List<object> charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                    context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { olh ?? (olh = new XFunc(nps.LogisticsChargeRateFilter)) });
                // Rounding goes through cents: a sum of 12.3449 becomes 1234.49, round gives 1234,
                // and dividing by 100 yields 12.34. An empty selection sums to 0, so the bound
                // amount is 0 rather than an empty sequence.
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[]
                        {
                            RT.FilterStep(charges, context, oli ?? (oli = new XFunc(nps.LogisticsAppliedAmount)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                return RT.ForEach(context, "logisticChargeAmountini", amount, olp ?? (olp = new XFunc(nps.vki)));
            }

            /// <summary>
            /// Keeps a logistics charge whose AppliedTradeTax has category L and a decimal rate
            /// equal to $rate. Unlike CountedLogisticsChargeFilter it ignores the exemption code
            /// and text, so the amount bound in vke covers every charge at this rate.
            /// </summary>
            internal List<object> LogisticsChargeRateFilter(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, olg ?? (olg = new XFunc(nps.RateFilterChargeRate)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            internal List<object> RateFilterChargeRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Yields the decimal AppliedAmount that vke sums for each kept charge.
            /// </summary>
            internal List<object> LogisticsAppliedAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Counts the header logistics charges that pass the full check in
            /// CountedLogisticsChargeFilter and converts the count to xs:decimal so it can be used
            /// in the tolerance arithmetic. It binds the count as nblogisticCharge and continues
            /// into BindLogisticChargeCountInitial.
            /// </summary>
            internal List<object> vki(EvalContext context)
            {
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                            context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { olk ?? (olk = new XFunc(nps.CountedLogisticsChargeFilter)) })
                    })
                });
                return RT.ForEach(context, "nblogisticCharge", count, olo ?? (olo = new XFunc(nps.BindLogisticChargeCountInitial)));
            }

            /// <summary>
            /// Has the same rules as vkb. Changing one without the other
            /// makes the count and the matching set disagree.
            /// </summary>
            internal List<object> CountedLogisticsChargeFilter(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, olj ?? (olj = new XFunc(nps.CountedChargeRate)), null), RT.Var(context, "rate")));
                bool codeMatches = RT.EBV(RT.B(rateMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool textMatches = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(textMatches);
            }

            internal List<object> CountedChargeRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Counts the header logistics charges that pass only the category and rate check,
            /// binds the count as nblogisticChargeini, and runs AmountsBalanceAssertion with both
            /// counts in scope. For example, three charges at the rate, one of them with a
            /// different exemption code, give nblogisticCharge 2 and nblogisticChargeini 3.
            /// </summary>
            internal List<object> BindLogisticChargeCountInitial(EvalContext context)
            {
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                            context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { olm ?? (olm = new XFunc(nps.InitialCountLogisticsChargeFilter)) })
                    })
                });
                return RT.ForEach(context, "nblogisticChargeini", count, oln ?? (oln = new XFunc(nps.AmountsBalanceAssertion)));
            }

            /// <summary>
            /// Same test as LogisticsChargeRateFilter, so this count covers the same charges that
            /// were summed into logisticChargeAmountini.
            /// </summary>
            internal List<object> InitialCountLogisticsChargeFilter(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, oll ?? (oll = new XFunc(nps.InitialCountChargeRate)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            internal List<object> InitialCountChargeRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Passes when either set of totals balances within one cent per counted item. In the
            /// first set, the absolute value of basisAmount minus calculatedAmountBT131, plus
            /// allowancesAmountBT92, minus chargesAmountBT99 and logisticChargeAmount must not
            /// exceed 0.01 times the sum of nbLineItems, nbAllowancesOrCharges and
            /// nblogisticCharge. The second set uses the ini variables and is evaluated only when
            /// the first fails. All these variables must already be bound by enclosing ForEach
            /// steps.
            /// </summary>
            internal List<object> AmountsBalanceAssertion(EvalContext context)
            {
                bool balanced = RT.EBV(RT.Cmp("<=", true,
                        RT.Call(context, "abs", new List<object>[]
                        {
                            RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))
                        }),
                        RT.Arith("*", RT.D(new decimal(1, 0, 0, false, (byte)2)),
                            RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge")))))
                    || RT.EBV(RT.Cmp("<=", true,
                        RT.Call(context, "abs", new List<object>[]
                        {
                            RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))
                        }),
                        RT.Arith("*", RT.D(new decimal(1, 0, 0, false, (byte)2)),
                            RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")))));
                return RT.B(balanced);
            }

            /// <summary>
            /// Starts the breakdown chain by binding the context's RateApplicablePercent as decimal
            /// $rate. vkq and everything after it run within that binding.
            /// </summary>
            internal List<object> vkp(EvalContext context)
            {
                return RT.ForEach(context, "rate",
                    RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) }),
                    ono ?? (ono = new XFunc(nps.vkq)));
            }

            /// <summary>
            /// Binds the breakdown's normalized ExemptionReason as $exempReasonText, the value the
            /// exemption filters compare against, then continues into vkr.
            /// </summary>
            internal List<object> vkq(EvalContext context)
            {
                return RT.ForEach(context, "exempReasonText",
                    RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null) }),
                    onn ?? (onn = new XFunc(nps.vkr)));
            }

            /// <summary>
            /// Binds the normalized ExemptionReasonCode as $exempReasonCode, so both exemption
            /// values are in scope before any amount is computed.
            /// </summary>
            internal List<object> vkr(EvalContext context)
            {
                return RT.ForEach(context, "exempReasonCode",
                    RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null) }),
                    onm ?? (onm = new XFunc(nps.vks)));
            }

            /// <summary>
            /// Binds the breakdown's BasisAmount as decimal $basisAmount, the total the balance
            /// check compares against the summed parts, then continues into
            /// BindCalculatedAmountInitial.
            /// </summary>
            internal List<object> vks(EvalContext context)
            {
                return RT.ForEach(context, "basisAmount",
                    RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null) }),
                    onl ?? (onl = new XFunc(nps.BindCalculatedAmountInitial)));
            }

            /// <summary>
            /// Sums, rounded to two decimals, the LineTotalAmount of every detail line whose line
            /// settlement carries category L at $rate. It binds the result as
            /// calculatedAmountBT131ini and continues into BindAllowancesAmountInitial.
            /// </summary>
            internal List<object> BindCalculatedAmountInitial(EvalContext context)
            {
                List<object> lines = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                    context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { omg ?? (omg = new XFunc(nps.DetailLineFilter)) });
                // The rate filter applies to SpecifiedLineTradeSettlement, so a line's monetary
                // summation is summed only when both DetailLineFilter and LineTaxRateFilter pass.
                List<object> summations = RT.Axis(RT.Axis(lines, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { omi ?? (omi = new XFunc(nps.LineTaxRateFilter)) }),
                    context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[]
                        {
                            RT.FilterStep(summations, context, omj ?? (omj = new XFunc(nps.LineTotalAmountValue)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                return RT.ForEach(context, "calculatedAmountBT131ini", amount, onk ?? (onk = new XFunc(nps.BindAllowancesAmountInitial)));
            }

            /// <summary>
            /// A line counts as detail when it has no LineStatusReasonCode at all, because not of
            /// an empty selection is true, or when that code equals DETAIL. Lines with any other
            /// status code are left out of the sum.
            /// </summary>
            internal List<object> DetailLineFilter(EvalContext context)
            {
                bool isDetail = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                return RT.B(isDetail);
            }

            /// <summary>
            /// Line-level counterpart of LogisticsChargeRateFilter that reads ApplicableTradeTax
            /// instead of AppliedTradeTax.
            /// </summary>
            internal List<object> LineTaxRateFilter(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, omh ?? (omh = new XFunc(nps.vkw)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            internal List<object> vkw(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            internal List<object> LineTotalAmountValue(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
            }

            /// <summary>
            /// Sums the ActualAmount of header allowances taxed at category L and $rate, rounded to
            /// two decimals as in BindCalculatedAmountInitial. It binds the result as
            /// allowancesAmountBT92ini and continues into vlc.
            /// </summary>
            internal List<object> BindAllowancesAmountInitial(EvalContext context)
            {
                List<object> allowances = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                    context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oml ?? (oml = new XFunc(nps.AllowanceRateFilter)) });
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[]
                        {
                            RT.FilterStep(allowances, context, omm ?? (omm = new XFunc(nps.ActualAmountValue)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                return RT.ForEach(context, "allowancesAmountBT92ini", amount, onj ?? (onj = new XFunc(nps.vlc)));
            }

            /// <summary>
            /// An entry counts as an allowance when its ChargeIndicator/Indicator equals false().
            /// The category test is part of the same guard, so the rate is compared only after both
            /// hold.
            /// </summary>
            internal List<object> AllowanceRateFilter(EvalContext context)
            {
                bool isAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")));
                bool rateMatches = RT.EBV(RT.B(isAllowance))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, omk ?? (omk = new XFunc(nps.vla)), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            internal List<object> vla(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            internal List<object> ActualAmountValue(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
            }

            /// <summary>
            /// Sums and rounds the header allowance or charge amounts selected by vld and valued by
            /// vlf. It binds the result as chargesAmountBT99, without the ini suffix, and continues
            /// into vlg.
            /// </summary>
            internal List<object> vlc(EvalContext context)
            {
                List<object> charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                    context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { omo ?? (omo = new XFunc(nps.vld)) });
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[]
                        {
                            RT.FilterStep(charges, context, omp ?? (omp = new XFunc(nps.vlf)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                return RT.ForEach(context, "chargesAmountBT99", amount, oni ?? (oni = new XFunc(nps.vlg)));
            }
        }
    }
}
