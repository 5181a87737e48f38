/*
 * Evaluates an XPath-style rule over an invoice tree. Starting from a header tax node, it binds a
 * rate, an exemption reason text, an exemption reason code and a basis amount. A chain starting at
 * uxs then sums and counts exempt (category E) header charges, detail line items, allowances or
 * charges, and logistics charges that carry that same rate and reason. It ends by testing that the
 * basis amount agrees with those totals within one cent per counted item. Each step passes the
 * next one to RT.ForEach, so variables pile up in the context in a fixed order, and later steps
 * read everything bound before them. Predicates and selectors are XFunc delegates created on first
 * use, kept in static fields and reused.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Sums ActualAmount over matching header charges, rounds the sum to two decimals,
            /// binds it as chargesAmountBT99 and continues in uxw. The rounding multiplies by 100,
            /// rounds and divides back. A sum of 12.344 gives 1234.4, then 1234, then 12.34. With
            /// no matching charges, XPath sum yields 0.
            /// </summary>
            [SpecialName]
            internal List<object> uxs(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Only charges (ChargeIndicator true) are summed here. The count in
                // uxz takes allowances and charges alike, so the two filters
                // differ on purpose by that one condition.
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nzf ?? (FX_EXTENDED.ft.nzf = new XFunc(FX_EXTENDED.ft.nps.IsExemptChargeWithSameReason))
                });
                // uxv turns each matching charge into xs:decimal(ActualAmount), so the sum works
                // on decimals rather than text.
                List<object> amounts = RT.FilterStep(charges, context, FX_EXTENDED.ft.nzg ?? (FX_EXTENDED.ft.nzg = new XFunc(FX_EXTENDED.ft.nps.uxv)), null);
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                // uxw and everything it calls run with chargesAmountBT99 bound, so the final
                // comparison can read it.
                return RT.ForEach(context, "chargesAmountBT99", value, FX_EXTENDED.ft.nzu ?? (FX_EXTENDED.ft.nzu = new XFunc(FX_EXTENDED.ft.nps.uxw)));
            }

            /// <summary>
            /// True only when all five tests hold on the current allowance or charge:
            /// ChargeIndicator/Indicator equals true(), CategoryCode is E, the rate equals $rate,
            /// and the normalized ExemptionReasonCode and ExemptionReason equal $exempReasonCode
            /// and $exempReasonText. The &amp;&amp; chain stops at the first failing test, and
            /// $rate and both reason variables must already be bound.
            /// </summary>
            [SpecialName]
            internal List<object> IsExemptChargeWithSameReason(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nze ?? (FX_EXTENDED.ft.nze = new XFunc(FX_EXTENDED.ft.nps.uxu)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Converts the rate to xs:decimal so the comparison with $rate is numeric, and a
            /// written 20.00 equals a bound 20.
            /// </summary>
            [SpecialName]
            internal List<object> uxu(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            [SpecialName]
            internal List<object> uxv(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
                });
            }

            /// <summary>
            /// Counts exempt detail line items with the bound rate and reason, binds the count as
            /// nbLineItems and continues in uxz. Line items sit directly under
            /// SupplyChainTradeTransaction, not under the header settlement. The count becomes
            /// xs:decimal so it can be added to the other counts in IsBasisAmountConsistent.
            /// </summary>
            [SpecialName]
            internal List<object> uxw(EvalContext context)
            {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nzi ?? (FX_EXTENDED.ft.nzi = new XFunc(FX_EXTENDED.ft.nps.IsExemptLineItemWithSameReason))
                });
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[] { lineItems })
                });
                return RT.ForEach(context, "nbLineItems", value, FX_EXTENDED.ft.nzt ?? (FX_EXTENDED.ft.nzt = new XFunc(FX_EXTENDED.ft.nps.uxz)));
            }

            /// <summary>
            /// A line takes part only if it is a detail line and its
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax passes the same category E, rate and
            /// reason tests used for header charges.
            /// </summary>
            [SpecialName]
            internal List<object> IsExemptLineItemWithSameReason(EvalContext context)
            {
                // A line counts as a detail line when it has no LineStatusReasonCode at all or
                // when that code equals DETAIL. A line with any other status code is left out of
                // nbLineItems.
                bool isDetailLine = RT.EBV(RT.Call(context, "not", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                bool matches = isDetailLine
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, FX_EXTENDED.ft.nzh ?? (FX_EXTENDED.ft.nzh = new XFunc(FX_EXTENDED.ft.nps.uxy)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate for the line tax, compared numerically with $rate.
            /// </summary>
            [SpecialName]
            internal List<object> uxy(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Counts header allowances and charges alike that match the bound rate and reason,
            /// binds nbAllowancesOrCharges and continues in uyc.
            /// </summary>
            [SpecialName]
            internal List<object> uxz(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> allowancesOrCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nzk ?? (FX_EXTENDED.ft.nzk = new XFunc(FX_EXTENDED.ft.nps.IsExemptAllowanceChargeWithSameReason))
                });
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[] { allowancesOrCharges })
                });
                return RT.ForEach(context, "nbAllowancesOrCharges", value, FX_EXTENDED.ft.nzs ?? (FX_EXTENDED.ft.nzs = new XFunc(FX_EXTENDED.ft.nps.uyc)));
            }

            /// <summary>
            /// Runs the same tests as IsExemptChargeWithSameReason minus the ChargeIndicator test,
            /// so an allowance with matching tax data is counted too.
            /// </summary>
            [SpecialName]
            internal List<object> IsExemptAllowanceChargeWithSameReason(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nzj ?? (FX_EXTENDED.ft.nzj = new XFunc(FX_EXTENDED.ft.nps.uyb)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate for the allowance or charge tax, compared numerically with $rate.
            /// </summary>
            [SpecialName]
            internal List<object> uyb(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Sums AppliedAmount over matching SpecifiedLogisticsServiceCharge entries, rounds it
            /// to two decimals the same way uxs does, binds logisticChargeAmount and continues in
            /// uyg.
            /// </summary>
            [SpecialName]
            internal List<object> uyc(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Logistics charges keep their tax data under AppliedTradeTax instead of
                // CategoryTradeTax, so they need their own predicates.
                List<object> logisticCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nzm ?? (FX_EXTENDED.ft.nzm = new XFunc(FX_EXTENDED.ft.nps.IsExemptLogisticChargeWithSameReason))
                });
                List<object> amounts = RT.FilterStep(logisticCharges, context, FX_EXTENDED.ft.nzn ?? (FX_EXTENDED.ft.nzn = new XFunc(FX_EXTENDED.ft.nps.uyf)), null);
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                return RT.ForEach(context, "logisticChargeAmount", value, FX_EXTENDED.ft.nzr ?? (FX_EXTENDED.ft.nzr = new XFunc(FX_EXTENDED.ft.nps.uyg)));
            }

            /// <summary>
            /// Its tests must stay identical to IsExemptLogisticChargeToCount. That way the sum in
            /// uyc and the count in uyg cover the same logistics charges, and the tolerance matches
            /// the amounts summed.
            /// </summary>
            [SpecialName]
            internal List<object> IsExemptLogisticChargeWithSameReason(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, FX_EXTENDED.ft.nzl ?? (FX_EXTENDED.ft.nzl = new XFunc(FX_EXTENDED.ft.nps.uye)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate for the logistics charge tax, compared numerically with $rate.
            /// </summary>
            [SpecialName]
            internal List<object> uye(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Logistics charges carry their amount in AppliedAmount, not ActualAmount.
            /// </summary>
            [SpecialName]
            internal List<object> uyf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Counts the same logistics charges that uyc sums, binds nblogisticCharge, and runs
            /// the final comparison with every variable of the chain in scope.
            /// </summary>
            [SpecialName]
            internal List<object> uyg(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> logisticCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nzp ?? (FX_EXTENDED.ft.nzp = new XFunc(FX_EXTENDED.ft.nps.IsExemptLogisticChargeToCount))
                });
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[] { logisticCharges })
                });
                return RT.ForEach(context, "nblogisticCharge", value, FX_EXTENDED.ft.nzq ?? (FX_EXTENDED.ft.nzq = new XFunc(FX_EXTENDED.ft.nps.IsBasisAmountConsistent)));
            }

            [SpecialName]
            internal List<object> IsExemptLogisticChargeToCount(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, FX_EXTENDED.ft.nzo ?? (FX_EXTENDED.ft.nzo = new XFunc(FX_EXTENDED.ft.nps.LogisticChargeToCountTaxRate)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            [SpecialName]
            internal List<object> LogisticChargeToCountTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Tests |basisAmount − calculatedAmountBT131 + allowancesAmountBT92 −
            /// chargesAmountBT99 − logisticChargeAmount| &lt;= 0.01 × (nbLineItems +
            /// nbAllowancesOrCharges + nblogisticCharge). Allowances lower the expected basis and
            /// charges raise it. Example: 100.00 − 90.00 + 5.00 − 10.00 − 5.02 gives 0.02. With 2
            /// lines, 2 allowances or charges and 1 logistics charge, the limit is 0.05, so the
            /// test passes. With all counts 0 the amounts must agree exactly.
            /// </summary>
            [SpecialName]
            internal List<object> IsBasisAmountConsistent(EvalContext context)
            {
                return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))));
            }

            /// <summary>
            /// Selects ApplicableTradeTax entries under every ApplicableHeaderTradeSettlement
            /// anywhere in the tree, because the path starts with descendant-or-self from the root.
            /// Both predicates must hold: CategoryCode is G, and TypeCode upper-cased is VAT, so a
            /// lower-case vat also matches.
            /// </summary>
            [SpecialName]
            internal List<object> uyk(EvalContext context)
            {
                List<object> settlements = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> exemptTaxes = RT.Axis(settlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.oac ?? (FX_EXTENDED.ft.oac = new XFunc(FX_EXTENDED.ft.nps.HasCategoryCodeG)),
                    FX_EXTENDED.ft.oad ?? (FX_EXTENDED.ft.oad = new XFunc(FX_EXTENDED.ft.nps.IsVatTax))
                });
                // Union with the empty sequence adds no nodes, so the result is the filtered tax
                // entries.
                return RT.Union(new List<object>[]
                {
                    exemptTaxes,
                    RT.Empty()
                });
            }

            [SpecialName]
            internal List<object> HasCategoryCodeG(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            [SpecialName]
            internal List<object> IsVatTax(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)
                }), RT.S("VAT"));
            }

            /// <summary>
            /// Binds $rate as a decimal from the current tax node's RateApplicablePercent, then
            /// continues in uyo. Every predicate above compares against this $rate.
            /// </summary>
            [SpecialName]
            internal List<object> uyn(EvalContext context)
            {
                List<object> rate = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
                return RT.ForEach(context, "rate", rate, FX_EXTENDED.ft.ocj ?? (FX_EXTENDED.ft.ocj = new XFunc(FX_EXTENDED.ft.nps.uyo)));
            }

            [SpecialName]
            internal List<object> uyo(EvalContext context)
            {
                // normalize-space trims the ends and collapses inner whitespace, the same
                // normalization applied to ExemptionReason in the predicates. Differing spaces
                // therefore do not break a match.
                List<object> reasonText = RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)
                });
                return RT.ForEach(context, "exempReasonText", reasonText, FX_EXTENDED.ft.oci ?? (FX_EXTENDED.ft.oci = new XFunc(FX_EXTENDED.ft.nps.uyp)));
            }

            [SpecialName]
            internal List<object> uyp(EvalContext context)
            {
                // Normalized in the same way as the reason text, so it compares cleanly with the
                // normalized ExemptionReasonCode in each predicate.
                List<object> reasonCode = RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)
                });
                return RT.ForEach(context, "exempReasonCode", reasonCode, FX_EXTENDED.ft.och ?? (FX_EXTENDED.ft.och = new XFunc(FX_EXTENDED.ft.nps.uyq)));
            }

            [SpecialName]
            internal List<object> uyq(EvalContext context)
            {
                // Binds basisAmount as a decimal from the current tax node's BasisAmount and
                // continues in uyr, still inside the rate and reason bindings.
                List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)
                });
                return RT.ForEach(context, "basisAmount", basisAmount, FX_EXTENDED.ft.ocg ?? (FX_EXTENDED.ft.ocg = new XFunc(FX_EXTENDED.ft.nps.uyr)));
            }
        }
    }
}
