/*
 * Checks whether one tax entry's BasisAmount agrees with the out-of-scope (category O) amounts
 * found elsewhere in the CrossIndustryInvoice, within a rounding tolerance. The entry is the
 * current node, and it must have ExemptionReason, ExemptionReasonCode and BasisAmount children.
 * Each binding step computes one value and passes it to RT.ForEach with a variable name and the
 * next step as the body, so later steps read earlier values through RT.Var. The chain begun by vts
 * binds the exemption text and code, the basis amount and three sums; the chain begun by vtf binds
 * counts and logistics sums and ends in CheckBasisAmountBalance. Each XFunc delegate is created on
 * first use and cached in a static field of ft for later evaluations.
 */
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Starts the second binding chain. It counts the header SpecifiedTradeAllowanceCharge
            /// entries whose CategoryTradeTax/CategoryCode is O, casts the count to xs:decimal,
            /// binds it as nbAllowancesOrChargesini and continues into LetLogisticChargeAmount. The
            /// path starts at the document root, not at the current node, so the count is the same
            /// whichever tax entry is being checked. When no entry matches, the count is 0, and the
            /// ini tolerance gains nothing from allowances or charges.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> vtf(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "nbAllowancesOrChargesini";
                EvalContext evalContext2 = context;
                // The cast makes the count a decimal, like the other terms that
                // CheckBasisAmountBalance adds and multiplies by 0.01.
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items;
                // The path runs from the root through CrossIndustryInvoice,
                // SupplyChainTradeTransaction and ApplicableHeaderTradeSettlement. The delegate
                // array on the last step carries IsOutOfScopeAllowanceOrCharge, and because that
                // test never reads ChargeIndicator, allowances and charges are both counted.
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items = new System.Collections.Generic.List<object>[]
                {
                    RT.Call(evalContext, "count", new System.Collections.Generic.List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                        {
                            FX_EXTENDED.ft.oun != null ? FX_EXTENDED.ft.oun : (FX_EXTENDED.ft.oun = new XFunc(FX_EXTENDED.ft.nps.IsOutOfScopeAllowanceOrCharge))
                        })
                    })
                });
                // The continuation delegate is built once and kept in ouz; ouz is null only on the
                // first evaluation.
                XFunc body;
                if ((body = FX_EXTENDED.ft.ouz) == null)
                {
                    body = (FX_EXTENDED.ft.ouz = new XFunc(FX_EXTENDED.ft.nps.LetLogisticChargeAmount));
                }

                // The name must match the RT.Var lookup in CheckBasisAmountBalance exactly, or the
                // ini tolerance reads a different variable.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Tests one allowance or charge entry: true when its CategoryTradeTax/CategoryCode
            /// equals O. Nothing else on the entry is examined, so exemption wording does not
            /// matter for this count.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsOutOfScopeAllowanceOrCharge(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Sums the AppliedAmount of header SpecifiedLogisticsServiceCharge entries that pass
            /// IsExemptOutOfScopeLogisticsCharge. That test requires category O and exemption code
            /// and text equal to the bound exempReasonCode and exempReasonText. The sum is rounded
            /// to two decimals, bound as logisticChargeAmount for the first balance, and control
            /// moves on to LetLogisticChargeAmountIni.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetLogisticChargeAmount(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "logisticChargeAmount";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items2;
                // Multiplying by 100, rounding and dividing by 100 keeps two decimals. For
                // example, charges of 12.344 and 3.002 sum to 15.346; times 100 gives 1534.6,
                // rounding gives 1535, and dividing gives 15.35. The outer xs:decimal cast keeps
                // the bound value a decimal.
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items2 = new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                            {
                                FX_EXTENDED.ft.ouo != null ? FX_EXTENDED.ft.ouo : (FX_EXTENDED.ft.ouo = new XFunc(FX_EXTENDED.ft.nps.IsExemptOutOfScopeLogisticsCharge))
                            }), context, FX_EXTENDED.ft.oup != null ? FX_EXTENDED.ft.oup : (FX_EXTENDED.ft.oup = new XFunc(FX_EXTENDED.ft.nps.GetLogisticsChargeAmount)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                // On first use the next step's delegate is stored in ouy, and later evaluations
                // reuse it.
                XFunc body;
                if ((body = FX_EXTENDED.ft.ouy) == null)
                {
                    body = (FX_EXTENDED.ft.ouy = new XFunc(FX_EXTENDED.ft.nps.LetLogisticChargeAmountIni));
                }

                // Binds logisticChargeAmount for every step nested under this one, including the
                // final balance test.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Logistics-charge test with three conditions joined by &amp;&amp;, so evaluation
            /// stops at the first false one. AppliedTradeTax/CategoryCode must be O, and the
            /// whitespace-normalized ExemptionReasonCode and ExemptionReason must equal
            /// exempReasonCode and exempReasonText. Those two variables must already be in scope
            /// from vts and LetExemptionReasonCode. Because both sides are normalized, a code
            /// written with extra leading, trailing or inner spaces still matches.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsExemptOutOfScopeLogisticsCharge(EvalContext context)
            {
                // The category test comes first, so the two normalize-space comparisons run only
                // for category O charges.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode")))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Supplies each charge's contribution to logisticChargeAmount: its AppliedAmount cast
            /// to xs:decimal. GetLogisticsChargeAmountIni has the same body but is cached in its
            /// own field, so changing how the amount is read means changing both.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> GetLogisticsChargeAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Computes the same two-decimal logistics sum as LetLogisticChargeAmount but filters
            /// only on category O, so charges with different exemption wording are included too.
            /// The result is bound as logisticChargeAmountini and control continues into
            /// LetLogisticChargeCount. Because its filter is weaker, this sum always covers every
            /// charge counted in logisticChargeAmount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetLogisticChargeAmountIni(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "logisticChargeAmountini";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items3;
                // If no SpecifiedLogisticsServiceCharge has category O, the sum is 0, so
                // logisticChargeAmountini subtracts nothing in the ini balance.
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items3 = new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                            {
                                FX_EXTENDED.ft.ouq != null ? FX_EXTENDED.ft.ouq : (FX_EXTENDED.ft.ouq = new XFunc(FX_EXTENDED.ft.nps.IsOutOfScopeLogisticsCharge))
                            }), context, FX_EXTENDED.ft.our != null ? FX_EXTENDED.ft.our : (FX_EXTENDED.ft.our = new XFunc(FX_EXTENDED.ft.nps.GetLogisticsChargeAmountIni)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                // The delegate for LetLogisticChargeCount is created once and cached in oux.
                XFunc body;
                if ((body = FX_EXTENDED.ft.oux) == null)
                {
                    body = (FX_EXTENDED.ft.oux = new XFunc(FX_EXTENDED.ft.nps.LetLogisticChargeCount));
                }

                // Binds logisticChargeAmountini, which only the second disjunct of
                // CheckBasisAmountBalance reads.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Logistics-charge test on AppliedTradeTax/CategoryCode equal to O alone; unlike
            /// IsExemptOutOfScopeLogisticsCharge, it ignores ExemptionReasonCode and
            /// ExemptionReason.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsOutOfScopeLogisticsCharge(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Supplies each charge's contribution to the ini logistics sum: its AppliedAmount cast
            /// to xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> GetLogisticsChargeAmountIni(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Counts the logistics charges that pass the exemption-matching test, binds the count
            /// as nblogisticCharge and continues into LetLogisticChargeCountIni. In the first
            /// balance this count adds one cent of tolerance per charge, and it is meant to cover
            /// the same charges that were summed into logisticChargeAmount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetLogisticChargeCount(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "nblogisticCharge";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items4;
                // The count is cast to xs:decimal before binding. With no matching charges it is
                // 0, and the first tolerance then depends only on nbLineItems and
                // nbAllowancesOrCharges.
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items4 = new System.Collections.Generic.List<object>[]
                {
                    RT.Call(evalContext, "count", new System.Collections.Generic.List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                        {
                            FX_EXTENDED.ft.ous != null ? FX_EXTENDED.ft.ous : (FX_EXTENDED.ft.ous = new XFunc(FX_EXTENDED.ft.nps.IsExemptOutOfScopeLogisticsChargeForCount))
                        })
                    })
                });
                // The cached delegate in ouw avoids building a new XFunc on each evaluation.
                XFunc body;
                if ((body = FX_EXTENDED.ft.ouw) == null)
                {
                    body = (FX_EXTENDED.ft.ouw = new XFunc(FX_EXTENDED.ft.nps.LetLogisticChargeCountIni));
                }

                // Binds nblogisticCharge for the first tolerance term in CheckBasisAmountBalance.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Applies the same test as IsExemptOutOfScopeLogisticsCharge. The count and the sum
            /// select the same charges only while the two methods stay identical.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsExemptOutOfScopeLogisticsChargeForCount(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode")))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Counts the logistics charges with category O, whatever their exemption wording,
            /// binds the count as nblogisticChargeini, and hands control to
            /// CheckBasisAmountBalance, the last step of this chain.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetLogisticChargeCountIni(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "nblogisticChargeini";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items5;
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items5 = new System.Collections.Generic.List<object>[]
                {
                    RT.Call(evalContext, "count", new System.Collections.Generic.List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                        {
                            FX_EXTENDED.ft.ouu != null ? FX_EXTENDED.ft.ouu : (FX_EXTENDED.ft.ouu = new XFunc(FX_EXTENDED.ft.nps.IsOutOfScopeLogisticsChargeForCount))
                        })
                    })
                });
                // The delegate for CheckBasisAmountBalance is created on first use and kept in
                // ouv.
                XFunc body;
                if ((body = FX_EXTENDED.ft.ouv) == null)
                {
                    body = (FX_EXTENDED.ft.ouv = new XFunc(FX_EXTENDED.ft.nps.CheckBasisAmountBalance));
                }

                // After this binding, all the ini variables this chain produces are in scope for
                // the balance test.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Applies the same category-O test as IsOutOfScopeLogisticsCharge, so
            /// nblogisticChargeini counts exactly the charges summed into logisticChargeAmountini.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsOutOfScopeLogisticsChargeForCount(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Final test: true if either the plain set or the ini set of values balances. Each
            /// side computes basisAmount minus the line total, plus allowances, minus charges,
            /// minus logistics charges. It then compares the absolute result with 0.01 times the
            /// number of line items, allowances or charges, and logistics charges, so each counted
            /// entry adds one cent of rounding tolerance. calculatedAmountBT131,
            /// allowancesAmountBT92, nbLineItems, nbAllowancesOrCharges, nbLineItemsini,
            /// chargesAmountBT99ini and allowancesAmountBT92 must already be bound in context when
            /// this runs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> CheckBasisAmountBalance(EvalContext context)
            {
                // Example: basisAmount 100.00, line total 120.00, allowances 30.00, charges 10.00
                // and logistics 0 give 100 − 120 + 30 − 10 − 0 = 0, which passes. A result of 0.03
                // passes when three entries are counted (tolerance 0.03) but fails with two
                // (0.02), unless the ini side balances.
                return RT.B(RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))
                }), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))))) || RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))
                }), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))))));
            }

            /// <summary>
            /// Starts the first binding chain from the current node. It normalizes the node's
            /// ExemptionReason, binds the result as exempReasonText and continues into
            /// LetExemptionReasonCode. normalize-space trims the text and collapses inner
            /// whitespace, so the later filters treat "a   b" and "a b" as equal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> vts(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "exempReasonText";
                // ExemptionReason is read from the current node through RT.Dot, so this value
                // changes with each tax entry evaluated, unlike the root-based sums.
                System.Collections.Generic.List<object> values = RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)
                });
                // The delegate for LetExemptionReasonCode is built once and kept in owm.
                XFunc body;
                if ((body = FX_EXTENDED.ft.owm) == null)
                {
                    body = (FX_EXTENDED.ft.owm = new XFunc(FX_EXTENDED.ft.nps.LetExemptionReasonCode));
                }

                // exempReasonText stays in scope for every nested step, including the logistics
                // and charge filters that compare against it.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Binds the normalized ExemptionReasonCode of the current node as exempReasonCode and
            /// continues into LetBasisAmount. The logistics and charge filters compare against this
            /// value, so this step must run before them.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetExemptionReasonCode(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "exempReasonCode";
                System.Collections.Generic.List<object> values = RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)
                });
                // On first use the LetBasisAmount delegate is stored in owl.
                XFunc body;
                if ((body = FX_EXTENDED.ft.owl) == null)
                {
                    body = (FX_EXTENDED.ft.owl = new XFunc(FX_EXTENDED.ft.nps.LetBasisAmount));
                }

                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Casts the current node's BasisAmount to xs:decimal and binds it as basisAmount, then
            /// continues into LetCalculatedLineTotalIni. basisAmount is the starting term of both
            /// balances in CheckBasisAmountBalance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetBasisAmount(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "basisAmount";
                System.Collections.Generic.List<object> values = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)
                });
                // The delegate for LetCalculatedLineTotalIni is cached in owk.
                XFunc body;
                if ((body = FX_EXTENDED.ft.owk) == null)
                {
                    body = (FX_EXTENDED.ft.owk = new XFunc(FX_EXTENDED.ft.nps.LetCalculatedLineTotalIni));
                }

                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Sums LineTotalAmount over line items whose line settlement has tax category O and
            /// that either have no LineStatusReasonCode or have the code DETAIL. The sum is rounded
            /// to two decimals, bound as calculatedAmountBT131ini and control continues into
            /// LetAllowancesAmountIni. Line items with any other status reason code are left out of
            /// the sum.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetCalculatedLineTotalIni(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "calculatedAmountBT131ini";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items6;
                // This path filters at two levels: IsDetailOrPlainLineItem on
                // IncludedSupplyChainTradeLineItem, then IsOutOfScopeLineSettlement on
                // SpecifiedLineTradeSettlement, before it reaches
                // SpecifiedTradeSettlementLineMonetarySummation.
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items6 = new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]
                            {
                                FX_EXTENDED.ft.ovn != null ? FX_EXTENDED.ft.ovn : (FX_EXTENDED.ft.ovn = new XFunc(FX_EXTENDED.ft.nps.IsDetailOrPlainLineItem))
                            }), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[]
                            {
                                FX_EXTENDED.ft.ovo != null ? FX_EXTENDED.ft.ovo : (FX_EXTENDED.ft.ovo = new XFunc(FX_EXTENDED.ft.nps.IsOutOfScopeLineSettlement))
                            }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, FX_EXTENDED.ft.ovp != null ? FX_EXTENDED.ft.ovp : (FX_EXTENDED.ft.ovp = new XFunc(FX_EXTENDED.ft.nps.GetLineTotalAmount)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                // The delegate for LetAllowancesAmountIni is created once and held in owj.
                XFunc body;
                if ((body = FX_EXTENDED.ft.owj) == null)
                {
                    body = (FX_EXTENDED.ft.owj = new XFunc(FX_EXTENDED.ft.nps.LetAllowancesAmountIni));
                }

                // Binds calculatedAmountBT131ini, the line-total term of the ini balance.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Line-item test: true when AssociatedDocumentLineDocument/LineStatusReasonCode is
            /// absent or equals DETAIL. The not() check comes first and || short-circuits, so the
            /// comparison runs only when a code is present.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsDetailOrPlainLineItem(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                }))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }

            /// <summary>
            /// Keeps a line settlement whose ApplicableTradeTax/CategoryCode is O. Note that the
            /// tax element here is ApplicableTradeTax, whereas header entries use CategoryTradeTax
            /// or AppliedTradeTax.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsOutOfScopeLineSettlement(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Supplies each line's contribution to the sum: the LineTotalAmount of the monetary
            /// summation, cast to xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> GetLineTotalAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)
                });
            }

            /// <summary>
            /// Sums the ActualAmount of header allowances in category O, rounds to two decimals,
            /// binds the result as allowancesAmountBT92ini and continues into LetChargesAmount.
            /// These allowances are not filtered by exemption code or text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetAllowancesAmountIni(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "allowancesAmountBT92ini";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items7;
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items7 = new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                            {
                                FX_EXTENDED.ft.ovq != null ? FX_EXTENDED.ft.ovq : (FX_EXTENDED.ft.ovq = new XFunc(FX_EXTENDED.ft.nps.IsOutOfScopeAllowance))
                            }), context, FX_EXTENDED.ft.ovr != null ? FX_EXTENDED.ft.ovr : (FX_EXTENDED.ft.ovr = new XFunc(FX_EXTENDED.ft.nps.GetAllowanceActualAmount)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                // The delegate for LetChargesAmount is cached in owi.
                XFunc body;
                if ((body = FX_EXTENDED.ft.owi) == null)
                {
                    body = (FX_EXTENDED.ft.owi = new XFunc(FX_EXTENDED.ft.nps.LetChargesAmount));
                }

                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// True only when ChargeIndicator/Indicator equals false() and
            /// CategoryTradeTax/CategoryCode is O. Entries whose indicator is true fail here and
            /// are handled only by IsMatchingStandardRateCharge.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsOutOfScopeAllowance(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0])))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"))));
            }

            /// <summary>
            /// Reads ActualAmount as xs:decimal for the allowance sum. GetChargeActualAmount has
            /// the same body and is cached separately in ovt.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> GetAllowanceActualAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
                });
            }

            /// <summary>
            /// Sums the ActualAmount of header charges that pass IsMatchingStandardRateCharge,
            /// rounds to two decimals, binds the result as chargesAmountBT99 and passes control to
            /// vuf. The name has no ini suffix, so CheckBasisAmountBalance reads it only in its
            /// first balance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LetChargesAmount(EvalContext context)
            {
                EvalContext evalContext = context;
                string name = "chargesAmountBT99";
                EvalContext evalContext2 = context;
                string name2 = "xs:decimal";
                System.Collections.Generic.List<object>[] items8;
                // If no charge matches, the sum is 0, and the first balance subtracts nothing for
                // charges.
                System.Collections.Generic.List<object> values = RT.Call(evalContext2, name2, items8 = new System.Collections.Generic.List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[]
                        {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                            {
                                FX_EXTENDED.ft.ovs != null ? FX_EXTENDED.ft.ovs : (FX_EXTENDED.ft.ovs = new XFunc(FX_EXTENDED.ft.nps.IsMatchingStandardRateCharge))
                            }), context, FX_EXTENDED.ft.ovt != null ? FX_EXTENDED.ft.ovt : (FX_EXTENDED.ft.ovt = new XFunc(FX_EXTENDED.ft.nps.GetChargeActualAmount)), null)
                        }), RT.I(new decimal(100L)))
                    }), RT.I(new decimal(100L)))
                });
                // The vuf delegate is stored in owh on first use.
                XFunc body;
                if ((body = FX_EXTENDED.ft.owh) == null)
                {
                    body = (FX_EXTENDED.ft.owh = new XFunc(FX_EXTENDED.ft.nps.vuf));
                }

                // Binds chargesAmountBT99 before vuf runs, so every step nested under vuf can read
                // it.
                return RT.ForEach(evalContext, name, values, body);
            }

            /// <summary>
            /// Charge test: ChargeIndicator/Indicator must equal true(),
            /// CategoryTradeTax/CategoryCode must equal S, and the normalized ExemptionReasonCode
            /// and ExemptionReason must equal exempReasonCode and exempReasonText. The nested
            /// &amp;&amp; stops at the first false condition. The test depends on both exemption
            /// variables already being bound by vts and LetExemptionReasonCode.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsMatchingStandardRateCharge(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0])))) && RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))) && RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode")))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText"))))))));
            }

            /// <summary>
            /// Supplies each charge's contribution to chargesAmountBT99: its ActualAmount cast to
            /// xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> GetChargeActualAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
                });
            }
        }
    }
}
