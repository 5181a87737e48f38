/*
 * Checks the header totals of a Cross Industry Invoice XML tree using XPath-style steps on the RT
 * runtime. Each step that binds a variable computes one value, binds it to a name with RT.ForEach
 * and passes control to the next method. The next method's delegate is created on first use and
 * kept in a static field of ft. Later steps read earlier bindings through RT.Var, so the chain
 * order decides which names are in scope. The allowance and charge checks rebuild a header total
 * from the individual amounts, rounded to two decimals, and accept the declared total when it
 * differs by at most 0.01 per contributing item. Small helpers pick child amount elements, act as
 * path predicates, or convert each node to xs:decimal.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Binds "abs" to the absolute value of the already bound "diff" and continues with
            /// wpw, so "diff" and "maxTolerance" must be in scope from an enclosing binding.
            /// </summary>
            internal List<object> wpv(EvalContext ctx)
            {
                // xs:decimal wraps abs so that the later comparison is decimal against decimal.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Call(ctx, "abs", new List<object>[]{RT.Var(ctx, "diff")})});
                XFunc next;
                // The delegate is built only while pru is still null; afterwards the cached
                // instance is reused.
                if (FX_EXTENDED.ft.pru != null) { next = FX_EXTENDED.ft.pru; } else { next = new XFunc(FX_EXTENDED.ft.nps.wpw); FX_EXTENDED.ft.pru = next; }
                return RT.ForEach(ctx, "abs", value, next);
            }

            /// <summary>
            /// Final test of the tolerance chain: true when the absolute difference does not exceed
            /// the item-scaled tolerance, for example 0.01 against 0.02.
            /// </summary>
            internal List<object> wpw(EvalContext ctx)
            {
                return RT.Cmp("<=", true, RT.Var(ctx, "abs"), RT.Var(ctx, "maxTolerance"));
            }

            /// <summary>
            /// Selects the ram:LineTotalAmount children of the context node; empty if there are
            /// none.
            /// </summary>
            internal List<object> wpx(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null);
            }

            /// <summary>
            /// Selects the ram:TaxBasisTotalAmount children of the context node.
            /// </summary>
            internal List<object> wpy(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxBasisTotalAmount", "ram", null);
            }

            /// <summary>
            /// Selects the ram:GrandTotalAmount children of the context node.
            /// </summary>
            internal List<object> wpz(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "GrandTotalAmount", "ram", null);
            }

            /// <summary>
            /// Selects the ram:DuePayableAmount children of the context node.
            /// </summary>
            internal List<object> wqa(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "DuePayableAmount", "ram", null);
            }

            /// <summary>
            /// Allowance total rule: it passes outright when neither allowance entries nor an
            /// AllowanceTotalAmount are present. Otherwise it binds "calculatedAmount" and runs the
            /// chain wqe through wql.
            /// </summary>
            internal List<object> wqb(EvalContext ctx)
            {
                // Allowance entries are the header SpecifiedTradeAllowanceCharge elements whose
                // ChargeIndicator/Indicator equals "false" (predicate wqc). Both that set and
                // AllowanceTotalAmount must be absent for the shortcut to apply.
                bool noAllowance = RT.EBV(RT.Call(ctx, "not", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{FX_EXTENDED.ft.psg != null ? FX_EXTENDED.ft.psg : (FX_EXTENDED.ft.psg = new XFunc(FX_EXTENDED.ft.nps.wqc))})
                })) && RT.EBV(RT.Call(ctx, "not", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AllowanceTotalAmount", "ram", null)}));

                // calculatedAmount is the sum of the allowance ActualAmount values rounded to
                // cents: sum × 10 × 10, round, div 100. Example: 5.00 + 7.345 = 12.345, times 100
                // is 1234.5, rounded 1235, giving 12.35.
                return RT.B(RT.EBV(RT.B(noAllowance)) || RT.EBV(RT.ForEach(ctx, "calculatedAmount", RT.Call(ctx, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Arith("*", RT.Call(ctx, "sum", new List<object>[]
                        {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{FX_EXTENDED.ft.psh != null ? FX_EXTENDED.ft.psh : (FX_EXTENDED.ft.psh = new XFunc(FX_EXTENDED.ft.nps.wqd))}), ctx, "child", "name", "ActualAmount", "ram", null)
                        }), RT.I(new decimal(10L))), RT.I(new decimal(10L)))
                    }), RT.I(new decimal(100L)))
                }), FX_EXTENDED.ft.psq != null ? FX_EXTENDED.ft.psq : (FX_EXTENDED.ft.psq = new XFunc(FX_EXTENDED.ft.nps.wqe)))));
            }

            /// <summary>
            /// Predicate for the allowance set in wqb's shortcut test; a
            /// SpecifiedTradeAllowanceCharge is an allowance when its indicator text is "false".
            /// </summary>
            internal List<object> wqc(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Same allowance predicate, used when summing ActualAmount for calculatedAmount.
            /// </summary>
            internal List<object> wqd(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Binds "totalAmount" to the declared AllowanceTotalAmount of the context node as a
            /// decimal, then continues with wqf.
            /// </summary>
            internal List<object> wqe(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AllowanceTotalAmount", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.psp != null) { next = FX_EXTENDED.ft.psp; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqf); FX_EXTENDED.ft.psp = next; }
                return RT.ForEach(ctx, "totalAmount", value, next);
            }

            /// <summary>
            /// Binds "nbAllowanceItems" to the count of allowance entries, which sets how much
            /// rounding slack the total may have.
            /// </summary>
            internal List<object> wqf(EvalContext ctx)
            {
                // The count is taken from the context node's parent, while the sum in wqb starts
                // at the document root. Both name the same elements only when the context node is
                // a direct child of ApplicableHeaderTradeSettlement.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]
                {
                    RT.Call(ctx, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{FX_EXTENDED.ft.psi != null ? FX_EXTENDED.ft.psi : (FX_EXTENDED.ft.psi = new XFunc(FX_EXTENDED.ft.nps.wqg))})
                    })
                });
                XFunc next;
                if (FX_EXTENDED.ft.pso != null) { next = FX_EXTENDED.ft.pso; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqh); FX_EXTENDED.ft.pso = next; }
                return RT.ForEach(ctx, "nbAllowanceItems", value, next);
            }

            /// <summary>
            /// Allowance predicate for the count in wqf; it must stay in step with wqc and wqd, or
            /// the tolerance and the sum would cover different entries.
            /// </summary>
            internal List<object> wqg(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            internal List<object> wqh(EvalContext ctx)
            {
                // The decimal built with scale 2 is 0.01, the tolerance allowed per item.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.D(new decimal(1, 0, 0, false, 2))});
                XFunc next;
                if (FX_EXTENDED.ft.psn != null) { next = FX_EXTENDED.ft.psn; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqi); FX_EXTENDED.ft.psn = next; }
                return RT.ForEach(ctx, "tolerance", value, next);
            }

            /// <summary>
            /// maxTolerance = nbAllowanceItems × 0.01; for example, three allowances allow 0.03.
            /// With zero items the declared total must match exactly.
            /// </summary>
            internal List<object> wqi(EvalContext ctx)
            {
                List<object> value = RT.Arith("*", RT.Var(ctx, "nbAllowanceItems"), RT.Var(ctx, "tolerance"));
                XFunc next;
                if (FX_EXTENDED.ft.psm != null) { next = FX_EXTENDED.ft.psm; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqj); FX_EXTENDED.ft.psm = next; }
                return RT.ForEach(ctx, "maxTolerance", value, next);
            }

            internal List<object> wqj(EvalContext ctx)
            {
                // diff = totalAmount − calculatedAmount. Example: 12.34 − 12.35 = −0.01.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Arith("-", RT.Var(ctx, "totalAmount"), RT.Var(ctx, "calculatedAmount"))});
                XFunc next;
                if (FX_EXTENDED.ft.psl != null) { next = FX_EXTENDED.ft.psl; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqk); FX_EXTENDED.ft.psl = next; }
                return RT.ForEach(ctx, "diff", value, next);
            }

            /// <summary>
            /// Takes the absolute value of diff, so overstated and understated totals are treated
            /// the same; −0.01 becomes 0.01.
            /// </summary>
            internal List<object> wqk(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Call(ctx, "abs", new List<object>[]{RT.Var(ctx, "diff")})});
                XFunc next;
                if (FX_EXTENDED.ft.psj != null) { next = FX_EXTENDED.ft.psj; } else { next = new XFunc(FX_EXTENDED.ft.nps.wql); FX_EXTENDED.ft.psj = next; }
                return RT.ForEach(ctx, "abs", value, next);
            }

            /// <summary>
            /// Passes when abs ≤ maxTolerance. With two allowances, 0.01 ≤ 0.02 succeeds.
            /// </summary>
            internal List<object> wql(EvalContext ctx)
            {
                return RT.Cmp("<=", true, RT.Var(ctx, "abs"), RT.Var(ctx, "maxTolerance"));
            }

            /// <summary>
            /// Charge total rule: it mirrors wqb but adds logistics service charges into both the
            /// recomputed amount and the item count.
            /// </summary>
            internal List<object> wqm(EvalContext ctx)
            {
                // Charge entries are SpecifiedTradeAllowanceCharge elements whose indicator is
                // "true" (predicate wqn). The shortcut applies when none exist and
                // ChargeTotalAmount is also absent.
                bool noCharge = RT.EBV(RT.Call(ctx, "not", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{FX_EXTENDED.ft.pss != null ? FX_EXTENDED.ft.pss : (FX_EXTENDED.ft.pss = new XFunc(FX_EXTENDED.ft.nps.wqn))})
                })) && RT.EBV(RT.Call(ctx, "not", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeTotalAmount", "ram", null)}));

                // Each part is rounded to cents on its own before the two are added. Example:
                // charges 1.005 give 100.5, rounded 101, so 1.01. Logistics 2.004 gives 200.4,
                // rounded 200, so 2.00. The calculatedAmount is 3.01.
                return RT.B(RT.EBV(RT.B(noCharge)) || RT.EBV(RT.ForEach(ctx, "calculatedAmount", RT.Call(ctx, "xs:decimal", new List<object>[]
                {
                    RT.Arith("+",
                        RT.Call(ctx, "xs:decimal", new List<object>[]
                        {
                            RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
                            {
                                RT.Arith("*", RT.Call(ctx, "sum", new List<object>[]
                                {
                                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{FX_EXTENDED.ft.pst != null ? FX_EXTENDED.ft.pst : (FX_EXTENDED.ft.pst = new XFunc(FX_EXTENDED.ft.nps.wqo))}), ctx, "child", "name", "ActualAmount", "ram", null), ctx, FX_EXTENDED.ft.psu != null ? FX_EXTENDED.ft.psu : (FX_EXTENDED.ft.psu = new XFunc(FX_EXTENDED.ft.nps.wqp)), null)
                                }), RT.I(new decimal(100L)))
                            }), RT.I(new decimal(100L)))
                        }),
                        RT.Call(ctx, "xs:decimal", new List<object>[]
                        {
                            RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
                            {
                                RT.Arith("*", RT.Arith("*", RT.Call(ctx, "sum", new List<object>[]
                                {
                                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null), ctx, "child", "name", "AppliedAmount", "ram", null), ctx, FX_EXTENDED.ft.psv != null ? FX_EXTENDED.ft.psv : (FX_EXTENDED.ft.psv = new XFunc(FX_EXTENDED.ft.nps.wqq)), null)
                                }), RT.I(new decimal(10L))), RT.I(new decimal(10L)))
                            }), RT.I(new decimal(100L)))
                        }))
                }), FX_EXTENDED.ft.ptd != null ? FX_EXTENDED.ft.ptd : (FX_EXTENDED.ft.ptd = new XFunc(FX_EXTENDED.ft.nps.wqr)))));
            }

            /// <summary>
            /// Predicate for the charge set in wqm's shortcut test; it matches indicator text
            /// "true".
            /// </summary>
            internal List<object> wqn(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Same charge predicate, used when summing ActualAmount for calculatedAmount.
            /// </summary>
            internal List<object> wqo(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Filter step that turns each ActualAmount node into xs:decimal before it is summed.
            /// </summary>
            internal List<object> wqp(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Dot(ctx)});
            }

            /// <summary>
            /// Filter step that turns each logistics AppliedAmount node into xs:decimal before it
            /// is summed.
            /// </summary>
            internal List<object> wqq(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Dot(ctx)});
            }

            /// <summary>
            /// Binds "totalAmount" to the declared ChargeTotalAmount as a decimal, then continues
            /// with wqs.
            /// </summary>
            internal List<object> wqr(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeTotalAmount", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.ptc != null) { next = FX_EXTENDED.ft.ptc; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqs); FX_EXTENDED.ft.ptc = next; }
                return RT.ForEach(ctx, "totalAmount", value, next);
            }

            /// <summary>
            /// Binds "nbChargeItems" to charge entries plus logistics service charges, both counted
            /// under the context node's parent. Two charges and one logistics charge give 3, so the
            /// tolerance is 0.03.
            /// </summary>
            internal List<object> wqs(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]
                {
                    RT.Arith("+", RT.Call(ctx, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{FX_EXTENDED.ft.psw != null ? FX_EXTENDED.ft.psw : (FX_EXTENDED.ft.psw = new XFunc(FX_EXTENDED.ft.nps.wqt))})
                    }), RT.Call(ctx, "count", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null)}))
                });
                XFunc next;
                if (FX_EXTENDED.ft.ptb != null) { next = FX_EXTENDED.ft.ptb; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqu); FX_EXTENDED.ft.ptb = next; }
                return RT.ForEach(ctx, "nbChargeItems", value, next);
            }

            /// <summary>
            /// Charge predicate for the count in wqs; it must match wqo, or the tolerance would not
            /// fit the summed entries.
            /// </summary>
            internal List<object> wqt(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Binds "tolerance" to 0.01 per charge item, the same as in the allowance chain.
            /// </summary>
            internal List<object> wqu(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.D(new decimal(1, 0, 0, false, 2))});
                XFunc next;
                if (FX_EXTENDED.ft.pta != null) { next = FX_EXTENDED.ft.pta; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqv); FX_EXTENDED.ft.pta = next; }
                return RT.ForEach(ctx, "tolerance", value, next);
            }

            /// <summary>
            /// maxTolerance = nbChargeItems × tolerance.
            /// </summary>
            internal List<object> wqv(EvalContext ctx)
            {
                List<object> value = RT.Arith("*", RT.Var(ctx, "nbChargeItems"), RT.Var(ctx, "tolerance"));
                XFunc next;
                if (FX_EXTENDED.ft.psz != null) { next = FX_EXTENDED.ft.psz; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqw); FX_EXTENDED.ft.psz = next; }
                return RT.ForEach(ctx, "maxTolerance", value, next);
            }

            /// <summary>
            /// diff = declared ChargeTotalAmount − recomputed charge amount.
            /// </summary>
            internal List<object> wqw(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Arith("-", RT.Var(ctx, "totalAmount"), RT.Var(ctx, "calculatedAmount"))});
                XFunc next;
                if (FX_EXTENDED.ft.psy != null) { next = FX_EXTENDED.ft.psy; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqx); FX_EXTENDED.ft.psy = next; }
                return RT.ForEach(ctx, "diff", value, next);
            }

            /// <summary>
            /// Binds the absolute difference so the comparison in wqy ignores its sign.
            /// </summary>
            internal List<object> wqx(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Call(ctx, "abs", new List<object>[]{RT.Var(ctx, "diff")})});
                XFunc next;
                if (FX_EXTENDED.ft.psx != null) { next = FX_EXTENDED.ft.psx; } else { next = new XFunc(FX_EXTENDED.ft.nps.wqy); FX_EXTENDED.ft.psx = next; }
                return RT.ForEach(ctx, "abs", value, next);
            }

            /// <summary>
            /// Passes when the absolute difference is within the item-scaled tolerance.
            /// </summary>
            internal List<object> wqy(EvalContext ctx)
            {
                return RT.Cmp("<=", true, RT.Var(ctx, "abs"), RT.Var(ctx, "maxTolerance"));
            }

            /// <summary>
            /// Binds "BT109" to the context node's TaxBasisTotalAmount as a decimal, then continues
            /// with wra.
            /// </summary>
            internal List<object> wqz(EvalContext ctx)
            {
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxBasisTotalAmount", "ram", null)});
                XFunc next;
                if (FX_EXTENDED.ft.ptz != null) { next = FX_EXTENDED.ft.ptz; } else { next = new XFunc(FX_EXTENDED.ft.nps.wra); FX_EXTENDED.ft.ptz = next; }
                return RT.ForEach(ctx, "BT109", value, next);
            }

            /// <summary>
            /// Binds "BT131Sum" to the line net amounts summed and rounded to cents, then hands
            /// both bindings to wrd.
            /// </summary>
            internal List<object> wra(EvalContext ctx)
            {
                // Line items are searched two levels above the context node, so the context must
                // sit two levels below the element that holds the IncludedSupplyChainTradeLineItem
                // elements. Example: 10.004 + 5.00 = 15.004, times 100 is 1500.4, rounded 1500,
                // giving 15.00.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{FX_EXTENDED.ft.ptf != null ? FX_EXTENDED.ft.ptf : (FX_EXTENDED.ft.ptf = new XFunc(FX_EXTENDED.ft.nps.wrb))}), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, "child", "name", "LineTotalAmount", "ram", null), ctx, FX_EXTENDED.ft.ptg != null ? FX_EXTENDED.ft.ptg : (FX_EXTENDED.ft.ptg = new XFunc(FX_EXTENDED.ft.nps.wrc)), null)
                        }), RT.Call(ctx, "xs:decimal", new List<object>[]{RT.I(new decimal(100L))}))
                    }), RT.Call(ctx, "xs:decimal", new List<object>[]{RT.I(new decimal(100L))}))
                });
                XFunc next;
                if (FX_EXTENDED.ft.pty != null) { next = FX_EXTENDED.ft.pty; } else { next = new XFunc(FX_EXTENDED.ft.nps.wrd); FX_EXTENDED.ft.pty = next; }
                return RT.ForEach(ctx, "BT131Sum", value, next);
            }

            /// <summary>
            /// A line item counts toward BT131Sum when it has no LineStatusReasonCode, or when a
            /// code equals "DETAIL". A line that carries only a different code is left out.
            /// </summary>
            internal List<object> wrb(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }

            /// <summary>
            /// Converts each selected LineTotalAmount node to xs:decimal so that sum adds numbers.
            /// </summary>
            internal List<object> wrc(EvalContext ctx)
            {
                return RT.Call(ctx, "xs:decimal", new List<object>[]{RT.Dot(ctx)});
            }
        }
    }
}
