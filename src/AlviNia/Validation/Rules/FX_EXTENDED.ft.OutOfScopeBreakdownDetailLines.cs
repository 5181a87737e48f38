/*
 * Checks a category O tax breakdown of a cross-industry invoice against the invoice's lines,
 * allowances, charges and logistics charges by evaluating nested variable bindings. Each binding
 * method stores one value with RT.ForEach and then passes control to the next method through a
 * cached XFunc delegate. The chain starting at vus binds the current breakdown's exemption text
 * and code, its basis amount, and two-decimal sums of the matching line totals, allowances and
 * charges. The chain starting at vuf binds category O charge totals and item counts and ends in
 * vur. vur compares the basis amount with those sums, within a tolerance that grows with the
 * number of counted items. The smaller methods are per-node predicates and value selectors.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Binds chargesAmountBT99ini to the total ActualAmount of header allowance/charge
            /// entries that are charges in tax category O, then continues in vui. The sum is
            /// multiplied by 100, rounded and divided by 100 to keep two decimals: 12.345 becomes
            /// 1234.5, rounds to 1235 and ends as 12.35. Unlike chargesAmountBT99 in vvc, no
            /// exemption code or text has to match.
            /// </summary>
            internal List<object> vuf(EvalContext ctx)
            {
                // Each ?? assignment creates its XFunc once and keeps it in the field, so later
                // evaluations reuse the delegate instead of allocating a new one.
                return RT.ForEach(ctx, "chargesAmountBT99ini", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[1]
                    {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[1]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[1]
                            {
                                ovu ?? (ovu = new XFunc(nps.vug))
                            }), ctx, ovv ?? (ovv = new XFunc(nps.vuh)), null)
                        }), RT.I(100M))
                    }), RT.I(100M))
                }), owg ?? (owg = new XFunc(nps.vui)));
            }

            /// <summary>
            /// Charge predicate: true only when ChargeIndicator/Indicator equals true() and
            /// CategoryTradeTax/CategoryCode equals "O", so allowances are left out of the charge
            /// total.
            /// </summary>
            internal List<object> vug(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"))));
            }

            /// <summary>
            /// Value each filtered charge contributes to the sum in vuf: its ActualAmount cast to
            /// xs:decimal.
            /// </summary>
            internal List<object> vuh(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds nbLineItemsini to the number of invoice lines accepted by vuj, then continues
            /// in vuk. The count is cast to xs:decimal before it enters the tolerance product in
            /// vur.
            /// </summary>
            internal List<object> vui(EvalContext ctx)
            {
                return RT.ForEach(ctx, "nbLineItemsini", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Call(ctx, "count", new List<object>[1]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[1]
                        {
                            ovw ?? (ovw = new XFunc(nps.vuj))
                        })
                    })
                }), owe ?? (owe = new XFunc(nps.vuk)));
            }

            /// <summary>
            /// A line counts when it has no LineStatusReasonCode or that code equals "DETAIL", and
            /// also its line-level ApplicableTradeTax/CategoryCode equals "O". The parentheses make
            /// the status test an OR that must hold together with the category test, so a category
            /// O line with any other status code is skipped.
            /// </summary>
            internal List<object> vuj(EvalContext ctx)
            {
                return RT.B((RT.EBV(RT.Call(ctx, "not", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)
                })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"))));
            }

            /// <summary>
            /// Binds nbAllowancesOrChargesini to the count of header allowance/charge entries in
            /// category O, then continues in vum. vul does not look at ChargeIndicator, so
            /// allowances and charges are both counted.
            /// </summary>
            internal List<object> vuk(EvalContext ctx)
            {
                return RT.ForEach(ctx, "nbAllowancesOrChargesini", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Call(ctx, "count", new List<object>[1]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[1]
                        {
                            ovx ?? (ovx = new XFunc(nps.vul))
                        })
                    })
                }), owd ?? (owd = new XFunc(nps.vum)));
            }

            /// <summary>
            /// Category-only filter for allowance/charge entries; it returns the comparison
            /// directly, without the RT.B wrapper that the compound predicates use.
            /// </summary>
            internal List<object> vul(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Binds logisticChargeAmountini to the two-decimal total of AppliedAmount over
            /// category O logistics service charges, rounded as in vuf, then continues in vup. An
            /// empty selection sums to 0, so an invoice without logistics charges adds nothing.
            /// </summary>
            internal List<object> vum(EvalContext ctx)
            {
                return RT.ForEach(ctx, "logisticChargeAmountini", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[1]
                    {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[1]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[1]
                            {
                                ovy ?? (ovy = new XFunc(nps.vun))
                            }), ctx, ovz ?? (ovz = new XFunc(nps.vuo)), null)
                        }), RT.I(100M))
                    }), RT.I(100M))
                }), owc ?? (owc = new XFunc(nps.vup)));
            }

            /// <summary>
            /// Keeps logistics service charges whose AppliedTradeTax/CategoryCode is "O" for the
            /// sum in vum; vuq applies the same test for the count in vup.
            /// </summary>
            internal List<object> vun(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Value each filtered logistics charge contributes to the sum: its AppliedAmount cast
            /// to xs:decimal.
            /// </summary>
            internal List<object> vuo(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds nblogisticChargeini to the count of category O logistics service charges and
            /// hands over to vur, which runs with all the ini variables in scope.
            /// </summary>
            internal List<object> vup(EvalContext ctx)
            {
                return RT.ForEach(ctx, "nblogisticChargeini", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Call(ctx, "count", new List<object>[1]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[1]
                        {
                            owa ?? (owa = new XFunc(nps.vuq))
                        })
                    })
                }), owb ?? (owb = new XFunc(nps.vur)));
            }

            /// <summary>
            /// Same category test as vun, kept as a separate delegate for the count in vup.
            /// </summary>
            internal List<object> vuq(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Passes when abs(basisAmount - calculatedAmountBT131ini + allowancesAmountBT92ini -
            /// chargesAmountBT99ini - logisticChargeAmountini) is at most 0.01 per counted item.
            /// With 3 lines, 1 allowance or charge, no logistics charge and other amounts zero, the
            /// tolerance is 0.04. A basis of 100.00 against lines of 100.03 passes, while 100.05
            /// fails. With no counted items the tolerance is 0 and the amounts must match exactly.
            /// </summary>
            internal List<object> vur(EvalContext ctx)
            {
                return RT.Cmp("<=", true, RT.Call(ctx, "abs", new List<object>[1]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131ini")), RT.Var(ctx, "allowancesAmountBT92ini")), RT.Var(ctx, "chargesAmountBT99ini")), RT.Var(ctx, "logisticChargeAmountini"))
                }), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItemsini"), RT.Var(ctx, "nbAllowancesOrChargesini")), RT.Var(ctx, "nblogisticChargeini"))));
            }

            /// <summary>
            /// Starts the per-breakdown chain by binding exempReasonText to the
            /// whitespace-normalized ExemptionReason of the current node, then continues in vut. An
            /// absent reason normalizes to the empty string, which matches lines and allowances or
            /// charges that also have none.
            /// </summary>
            internal List<object> vus(EvalContext ctx)
            {
                return RT.ForEach(ctx, "exempReasonText", RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReason", "ram", null)
                }), oxj ?? (oxj = new XFunc(nps.vut)));
            }

            /// <summary>
            /// Binds exempReasonCode the same way from ExemptionReasonCode, then continues in vuu;
            /// both exemption variables stay in scope for the filters vux, vva and vvd.
            /// </summary>
            internal List<object> vut(EvalContext ctx)
            {
                return RT.ForEach(ctx, "exempReasonCode", RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
                }), oxi ?? (oxi = new XFunc(nps.vuu)));
            }

            /// <summary>
            /// Binds basisAmount to the breakdown's BasisAmount as xs:decimal, then continues in
            /// vuv.
            /// </summary>
            internal List<object> vuu(EvalContext ctx)
            {
                return RT.ForEach(ctx, "basisAmount", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount", "ram", null)
                }), oxh ?? (oxh = new XFunc(nps.vuv)));
            }

            /// <summary>
            /// Binds calculatedAmountBT131 to the two-decimal total of LineTotalAmount, then
            /// continues in vuz. The filters act at different steps: vuw tests the line item and
            /// vux tests its SpecifiedLineTradeSettlement, and only then is the monetary summation
            /// reached.
            /// </summary>
            internal List<object> vuv(EvalContext ctx)
            {
                return RT.ForEach(ctx, "calculatedAmountBT131", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[1]
                    {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[1]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[1]
                            {
                                owo ?? (owo = new XFunc(nps.vuw))
                            }), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[1]
                            {
                                owp ?? (owp = new XFunc(nps.vux))
                            }), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, owq ?? (owq = new XFunc(nps.vuy)), null)
                        }), RT.I(100M))
                    }), RT.I(100M))
                }), oxg ?? (oxg = new XFunc(nps.vuz)));
            }

            /// <summary>
            /// Line status filter on its own: true when the line has no LineStatusReasonCode or the
            /// code equals "DETAIL". The category test that vuj adds is made by vux on the
            /// settlement instead.
            /// </summary>
            internal List<object> vuw(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)
                })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }

            /// <summary>
            /// Settlement filter: ApplicableTradeTax must be category "O", and its normalized
            /// ExemptionReasonCode and ExemptionReason must equal exempReasonCode and
            /// exempReasonText. Only lines with this breakdown's exemption reason are summed.
            /// </summary>
            internal List<object> vux(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(ctx, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(ctx, "exempReasonText"))));
            }

            /// <summary>
            /// Value each filtered line contributes to the sum: LineTotalAmount cast to xs:decimal.
            /// </summary>
            internal List<object> vuy(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds allowancesAmountBT92 to the two-decimal total of ActualAmount over entries
            /// accepted by vva, then continues in vvc.
            /// </summary>
            internal List<object> vuz(EvalContext ctx)
            {
                return RT.ForEach(ctx, "allowancesAmountBT92", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[1]
                    {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[1]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[1]
                            {
                                owr ?? (owr = new XFunc(nps.vva))
                            }), ctx, ows ?? (ows = new XFunc(nps.vvb)), null)
                        }), RT.I(100M))
                    }), RT.I(100M))
                }), oxf ?? (oxf = new XFunc(nps.vvc)));
            }

            /// <summary>
            /// Allowance filter: ChargeIndicator false, CategoryTradeTax category "O", and
            /// exemption code and text equal to the current breakdown's after normalization.
            /// &amp;&amp; short-circuits, so the later tests run only when the earlier ones hold.
            /// </summary>
            internal List<object> vva(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(ctx, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(ctx, "exempReasonText"))));
            }

            /// <summary>
            /// Value each filtered allowance contributes to the sum: ActualAmount as xs:decimal.
            /// </summary>
            internal List<object> vvb(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds chargesAmountBT99 in the same way as vuz, but for entries accepted by vvd,
            /// then continues through the delegate held in oxe.
            /// </summary>
            internal List<object> vvc(EvalContext ctx)
            {
                return RT.ForEach(ctx, "chargesAmountBT99", RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[1]
                    {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[1]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[1]
                            {
                                owt ?? (owt = new XFunc(nps.vvd))
                            }), ctx, owu ?? (owu = new XFunc(nps.vve)), null)
                        }), RT.I(100M))
                    }), RT.I(100M))
                }), oxe ?? (oxe = new XFunc(nps.vvf)));
            }

            /// <summary>
            /// Charge filter: same as vva except the indicator must equal true(), so these
            /// conditions select charges instead of allowances.
            /// </summary>
            internal List<object> vvd(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(ctx, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[1]
                {
                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(ctx, "exempReasonText"))));
            }

            /// <summary>
            /// Value each filtered charge contributes to the sum: ActualAmount as xs:decimal.
            /// </summary>
            internal List<object> vve(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[1]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
                });
            }
        }
    }
}
