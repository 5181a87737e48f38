/*
 * Evaluates validation expressions over an invoice document in the CrossIndustryInvoice structure.
 * It covers three groups of rules. The first group checks the header monetary totals: the
 * due-payable arithmetic, a tolerance on a total difference, at most two decimals per amount, and
 * rounding of tax totals in the invoice or tax currency. The second group checks the accounts on
 * payment means, and the third checks tax lines whose CategoryCode is "AE". Each method takes an
 * EvalContext and returns a List<object>, built from comparisons, path steps and XPath functions
 * named by string, such as xs:decimal, sum, round, substring-after and normalize-space. Predicates
 * and loop bodies are passed as XFunc delegates that are created on first use and kept in static
 * fields of ft. The tolerance rule runs as a chain: wsk binds diff and hands off to wsl, which
 * binds abs and hands off to wsm, so wsm only gives a meaningful answer inside that chain.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// First link of the tolerance chain. It computes xs:decimal(BT112 - BT110 - BT109)
            /// from three variables already bound in the context. For each item of that result it
            /// binds the item as diff and evaluates wsl. The subtraction nests left to right, so
            /// BT110 is taken from BT112 first and BT109 is taken from that. Example: BT112 =
            /// 119.01, BT110 = 19.00 and BT109 = 100.00 give 119.01 - 19.00 = 100.01, then 100.01 -
            /// 100.00 = 0.01, so diff = 0.01.
            /// </summary>
            [SpecialName]
            internal List<object> wsk(EvalContext context)
            {
                // Both names refer to the same EvalContext object. The alias is the one handed to
                // ForEach below, while the expression itself is built from context.
                EvalContext evalContext = context;
                // wsl reads the value back under exactly this name through RT.Var(context,
                // "diff"), so the two strings must stay in step.
                string variableName = "diff";
                // The outer "-" takes BT109 away from the inner difference (BT112 - BT110). The
                // xs:decimal conversion keeps the result decimal for the later comparison against
                // maxTolerance.
                List<object> list = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith(
                        "-",
                        RT.Arith(
                            "-",
                            RT.Var(
                                context,
                                "BT112"
                            ),
                            RT.Var(
                                context,
                                "BT110"
                            )
                        ),
                        RT.Var(
                            context,
                            "BT109"
                        )
                    )
                });
                // The loop body is held in the static field pui. Only the first call builds the
                // delegate around nps.wsl, and later calls reuse it while the field stays set.
                XFunc xFunc;
                if ((xFunc = FX_EXTENDED.ft.pui) == null)
                {
                    xFunc = (FX_EXTENDED.ft.pui = new XFunc(FX_EXTENDED.ft.nps.wsl));
                }
                // Whatever this returns for the bound diff values is the outcome of the whole
                // tolerance rule, because wsl and wsm run nested inside it.
                return RT.ForEach(evalContext, variableName, list, xFunc);
            }

            /// <summary>
            /// Second link of the tolerance chain, run once for each diff bound by wsk. It takes
            /// abs of diff, converts the result to xs:decimal, binds it as abs and evaluates wsm.
            /// Because the absolute value is used, a positive or negative gap of the same size is
            /// judged the same way. Example: diff = -0.02 gives abs = 0.02, and diff = 0.01 gives
            /// abs = 0.01.
            /// </summary>
            [SpecialName]
            internal List<object> wsl(EvalContext context)
            {
                EvalContext evalContext = context;
                // wsm reads this variable by the name "abs", so this string and the one read in
                // wsm must match.
                string variableName = "abs";
                // diff is only visible here because wsk bound it before calling in. Evaluating
                // this method outside that chain leaves diff unbound.
                List<object> list = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(
                        context,
                        "abs",
                        new List<object>[]
                        {
                            RT.Var(
                                context,
                                "diff"
                            )
                        }
                    )
                });
                // The cached delegate for wsm lives in puh. Only the first call creates it, and it
                // is reused after that.
                XFunc xFunc;
                if ((xFunc = FX_EXTENDED.ft.puh) == null)
                {
                    xFunc = (FX_EXTENDED.ft.puh = new XFunc(FX_EXTENDED.ft.nps.wsm));
                }
                return RT.ForEach(evalContext, variableName, list, xFunc);
            }

            /// <summary>
            /// Final link of the tolerance chain. The result is true when (abs &lt;= maxTolerance
            /// and nbTaxTotalAmountInvoiceCurrency = 1) holds, or when (BT109 = BT112 and
            /// nbTaxTotalAmountInvoiceCurrency != 1) holds. Example with maxTolerance = 0.01, abs =
            /// 0.01 and count 1: the first pair holds, so the result is true. With count 2, BT109 =
            /// 100.00 and BT112 = 100.00, the first pair fails on the count but the second holds,
            /// so the result is true. With count 2 and BT112 = 119.01, both pairs fail and the
            /// result is false.
            /// </summary>
            [SpecialName]
            internal List<object> wsm(EvalContext context)
            {
                // Despite its name, withinTolerance also requires the count variable to equal 1; a
                // small abs alone is not enough.
                bool withinTolerance;
                // maxTolerance and nbTaxTotalAmountInvoiceCurrency are read from the context like
                // the BT variables; none of the three chain methods computes them.
                if (RT.EBV(RT.Cmp(
                    "<=",
                    true,
                    RT.Var(
                        context,
                        "abs"
                    ),
                    RT.Var(
                        context,
                        "maxTolerance"
                    )
                )))
                {
                    // The count test only runs after the tolerance comparison has succeeded, which
                    // matches the short-circuit of an XPath "and".
                    withinTolerance = RT.EBV(RT.Cmp(
                        "=",
                        true,
                        RT.Var(
                            context,
                            "nbTaxTotalAmountInvoiceCurrency"
                        ),
                        RT.I(
                            decimal.One
                        )
                    ));
                }
                else
                {
                    // A difference larger than maxTolerance ends the first alternative without
                    // comparing the count.
                    withinTolerance = false;
                }
                bool result;
                // The second alternative is evaluated only when the first one has failed, which
                // matches an XPath "or".
                if (!RT.EBV(RT.B(withinTolerance)))
                {
                    // exactMatch needs BT109 and BT112 to compare equal and, in addition, a count
                    // other than 1. So this path never applies when exactly one tax total is
                    // counted.
                    bool exactMatch;
                    if (RT.EBV(RT.Cmp(
                        "=",
                        true,
                        RT.Var(
                            context,
                            "BT109"
                        ),
                        RT.Var(
                            context,
                            "BT112"
                        )
                    )))
                    {
                        // The count is compared with 1 here with "!=", the mirror image of the "="
                        // used in the first alternative.
                        exactMatch = RT.EBV(RT.Cmp(
                            "!=",
                            true,
                            RT.Var(
                                context,
                                "nbTaxTotalAmountInvoiceCurrency"
                            ),
                            RT.I(
                                decimal.One
                            )
                        ));
                    }
                    else
                    {
                        // Unequal BT109 and BT112 end the second alternative at false without
                        // evaluating the count.
                        exactMatch = false;
                    }
                    result = RT.EBV(RT.B(exactMatch));
                }
                else
                {
                    // The first alternative already holds, so the second one is skipped.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Checks that DuePayableAmount equals GrandTotalAmount - TotalPrepaidAmount +
            /// RoundingAmount + the ActualAmount values of SpecifiedFinancialAdjustment. All terms
            /// except DuePayableAmount are summed over their filtered nodes and converted with
            /// xs:decimal. Example: GrandTotalAmount 119.00, TotalPrepaidAmount 19.00,
            /// RoundingAmount 0.00 and no adjustments give 119.00 - 19.00 + 0.00 + 0 = 100.00, so
            /// DuePayableAmount must be 100.00 for the rule to hold.
            /// </summary>
            [SpecialName]
            internal List<object> wsn(EvalContext context)
            {
                // Left-hand side of the final comparison. DuePayableAmount is converted directly,
                // with no sum and no filter step.
                List<object> duePayable = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "DuePayableAmount", "ram", null)
                });

                // Children of the context node. GrandTotalAmount, TotalPrepaidAmount and
                // RoundingAmount are therefore expected as direct children of the node this rule
                // is evaluated on.
                List<object> grandTotalNodes = RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", null);
                // Each of the four summed terms uses its own predicate delegate. This one, wso, is
                // cached in puu.
                XFunc grandTotalFilter = FX_EXTENDED.ft.puu;
                if (grandTotalFilter == null)
                {
                    grandTotalFilter = (FX_EXTENDED.ft.puu = new XFunc(FX_EXTENDED.ft.nps.wso));
                }
                // As XPath defines sum(), an empty sequence sums to 0, so an absent
                // GrandTotalAmount contributes zero rather than ending the calculation.
                List<object> grandTotal = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "sum", new List<object>[]
                    {
                        RT.FilterStep(grandTotalNodes, context, grandTotalFilter, null)
                    })
                });

                // TotalPrepaidAmount nodes are selected from the same context node, and their
                // filter is wsp, cached in puv.
                List<object> prepaidNodes = RT.Axis(RT.Dot(context), context, "child", "name", "TotalPrepaidAmount", "ram", null);
                XFunc prepaidFilter = FX_EXTENDED.ft.puv;
                if (prepaidFilter == null)
                {
                    prepaidFilter = (FX_EXTENDED.ft.puv = new XFunc(FX_EXTENDED.ft.nps.wsp));
                }
                // The prepaid total is the subtrahend. A missing TotalPrepaidAmount sums to 0 and
                // leaves the grand total unchanged.
                List<object> prepaid = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "sum", new List<object>[]
                    {
                        RT.FilterStep(prepaidNodes, context, prepaidFilter, null)
                    })
                });
                // Intermediate grand total minus prepaid. Example: 119.00 - 19.00 = 100.00.
                List<object> remaining = RT.Arith("-", grandTotal, prepaid);

                // RoundingAmount nodes use the predicate wsq, cached in puw.
                List<object> roundingNodes = RT.Axis(RT.Dot(context), context, "child", "name", "RoundingAmount", "ram", null);
                XFunc roundingFilter = FX_EXTENDED.ft.puw;
                if (roundingFilter == null)
                {
                    roundingFilter = (FX_EXTENDED.ft.puw = new XFunc(FX_EXTENDED.ft.nps.wsq));
                }
                // A missing RoundingAmount sums to 0, so documents without it are checked against
                // the plain difference.
                List<object> rounding = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "sum", new List<object>[]
                    {
                        RT.FilterStep(roundingNodes, context, roundingFilter, null)
                    })
                });
                // Adds the rounding term. Example: 100.00 + 0.01 = 100.01 when RoundingAmount is
                // 0.01.
                List<object> rounded = RT.Arith("+", remaining, rounding);

                // Unlike the other terms, the adjustments are not children of the context node.
                // The path climbs to its parent and reads
                // SpecifiedFinancialAdjustment/ActualAmount there, so they sit beside the context
                // node.
                List<object> adjustmentNodes = RT.Axis(
                    RT.Axis(
                        RT.Axis(
                            RT.Dot(context),
                            context,
                            "parent",
                            "kind",
                            "node",
                            "",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "SpecifiedFinancialAdjustment",
                        "ram",
                        null
                    ),
                    context,
                    "child",
                    "name",
                    "ActualAmount",
                    "ram",
                    null
                );
                // The ActualAmount predicate is wsr, cached in pux.
                XFunc adjustmentFilter = FX_EXTENDED.ft.pux;
                if (adjustmentFilter == null)
                {
                    adjustmentFilter = (FX_EXTENDED.ft.pux = new XFunc(FX_EXTENDED.ft.nps.wsr));
                }
                // Every ActualAmount under every SpecifiedFinancialAdjustment of the parent is
                // summed. Two adjustments of 5.00 and -2.00 add 3.00 to the expected due amount.
                List<object> adjustments = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "sum", new List<object>[]
                    {
                        RT.FilterStep(adjustmentNodes, context, adjustmentFilter, null)
                    })
                });

                // The comparison is made against the sum of rounded and adjustments. Example:
                // 100.00 + 3.00 means DuePayableAmount must be 103.00.
                return RT.Cmp("=", false, duePayable, RT.Arith("+", rounded, adjustments));
            }

            /// <summary>
            /// Predicate for the GrandTotalAmount step in wsn. It returns xs:decimal of the current
            /// node, so the summed nodes are whatever FilterStep keeps for that value.
            /// </summary>
            [SpecialName]
            internal List<object> wso(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Dot(context)
                });
            }

            /// <summary>
            /// Predicate for the TotalPrepaidAmount step in wsn. Its body is identical to wso; only
            /// the cached field and the node set it filters differ.
            /// </summary>
            [SpecialName]
            internal List<object> wsp(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Dot(context)
                });
            }

            /// <summary>
            /// Predicate for the RoundingAmount step in wsn, with the same body as wso.
            /// </summary>
            [SpecialName]
            internal List<object> wsq(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Dot(context)
                });
            }

            /// <summary>
            /// Predicate for the SpecifiedFinancialAdjustment/ActualAmount step in wsn, with the
            /// same body as wso.
            /// </summary>
            [SpecialName]
            internal List<object> wsr(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Dot(context)
                });
            }

            /// <summary>
            /// Checks that the text of LineTotalAmount has at most two characters after its first
            /// ".". Examples: "100.50" leaves "50", length 2, true; "100.505" leaves "505", length
            /// 3, false; "100" has no dot, so substring-after yields a zero-length string, length
            /// 0, true. The count is textual, so "10.500" fails even though its value has two
            /// significant decimals.
            /// </summary>
            [SpecialName]
            internal List<object> wss(EvalContext context)
            {
                // substring-after splits at the first dot only, so a value such as "1.2.34" leaves
                // "2.34", of length 4.
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "LineTotalAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to the AllowanceTotalAmount child.
            /// Example: "5.1" gives length 1 and passes, and "5.125" gives length 3 and fails.
            /// </summary>
            [SpecialName]
            internal List<object> wst(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "AllowanceTotalAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to the ChargeTotalAmount child of the
            /// context node.
            /// </summary>
            [SpecialName]
            internal List<object> wsu(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "ChargeTotalAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to the TaxBasisTotalAmount child of
            /// the context node.
            /// </summary>
            [SpecialName]
            internal List<object> wsv(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "TaxBasisTotalAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Checks that when the context node has TaxTotalAmount children, at least one of them
            /// satisfies wsx; with no TaxTotalAmount at all, the result is true. Example: a single
            /// TaxTotalAmount of 19.004 in the invoice currency fails wsx and makes this false.
            /// Adding a second TaxTotalAmount in another currency makes it true again, because any
            /// single passing node is enough.
            /// </summary>
            [SpecialName]
            internal List<object> wsw(EvalContext context)
            {
                bool result;
                // The outer test is not(TaxTotalAmount). Negating it picks the branch in which at
                // least one TaxTotalAmount exists.
                if (!RT.EBV(RT.Call(
                    context,
                    "not",
                    new List<object>[]
                    {
                        RT.Axis(
                            RT.Dot(
                                context
                            ),
                            context,
                            "child",
                            "name",
                            "TaxTotalAmount",
                            "ram",
                            null
                        )
                    }
                )))
                {
                    // The step below starts again from the context node, so it selects the same
                    // TaxTotalAmount children whose presence was just tested.
                    List<object> current = RT.Dot(context);
                    // The predicate wsx is cached in pvd and attached to the TaxTotalAmount step,
                    // so only nodes it accepts remain.
                    XFunc filter = FX_EXTENDED.ft.pvd;
                    if (filter == null)
                    {
                        filter = (FX_EXTENDED.ft.pvd = new XFunc(FX_EXTENDED.ft.nps.wsx));
                    }
                    // A non-empty filtered set gives true and an empty one gives false.
                    result = RT.EBV(RT.Axis(
                        current,
                        context,
                        "child",
                        "name",
                        "TaxTotalAmount",
                        "ram",
                        new XFunc[] { filter }
                    ));
                }
                else
                {
                    // No TaxTotalAmount child, so there is nothing to check and the rule passes.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Predicate applied to each TaxTotalAmount in wsw. When its currencyID equals
            /// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode,
            /// the value must equal round(value * 100) div 100. Otherwise the node is accepted
            /// unconditionally.
            /// </summary>
            [SpecialName]
            internal List<object> wsx(EvalContext context)
            {
                // roundedInCurrency holds only when the currency matches the invoice currency and
                // the value survives rounding to two places unchanged.
                bool roundedInCurrency;
                // The invoice currency is read by an absolute path from the document root, so the
                // result does not depend on where the TaxTotalAmount sits.
                if (RT.EBV(RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "attribute",
                        "name",
                        "currencyID",
                        "",
                        null
                    ),
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "SupplyChainTradeTransaction",
                                "rsm",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "ApplicableHeaderTradeSettlement",
                            "ram",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "InvoiceCurrencyCode",
                        "ram",
                        null
                    )
                )))
                {
                    // Numeric test, unlike the textual checks such as wss. Example: 19.004 * 100 =
                    // 1900.4, round gives 1900, 1900 div 100 = 19.00, which differs from 19.004,
                    // so the test is false. For 19.000, 1900 div 100 = 19.00 equals the value and
                    // the test passes even with three written decimals.
                    roundedInCurrency = RT.EBV(RT.Cmp(
                        "=",
                        false,
                        RT.Dot(
                            context
                        ),
                        RT.Arith(
                            "div",
                            RT.Call(
                                context,
                                "round",
                                new List<object>[]
                                {
                                    RT.Arith(
                                        "*",
                                        RT.Dot(
                                            context
                                        ),
                                        RT.I(
                                            new decimal(
                                                100L
                                            )
                                        )
                                    )
                                }
                            ),
                            RT.I(
                                new decimal(
                                    100L
                                )
                            )
                        )
                    ));
                }
                else
                {
                    // A currency mismatch makes roundedInCurrency false without evaluating the
                    // rounding.
                    roundedInCurrency = false;
                }
                bool result;
                // When roundedInCurrency failed, the node is still accepted if it is not in the
                // invoice currency.
                if (!RT.EBV(RT.B(roundedInCurrency)))
                {
                    // This repeats the currency comparison and negates it. A matching currency
                    // with bad rounding therefore ends up false, while a TaxTotalAmount in any
                    // other currency ends up true.
                    result = RT.EBV(RT.Call(
                        context,
                        "not",
                        new List<object>[]
                        {
                            RT.Cmp(
                                "=",
                                false,
                                RT.Axis(
                                    RT.Dot(
                                        context
                                    ),
                                    context,
                                    "attribute",
                                    "name",
                                    "currencyID",
                                    "",
                                    null
                                ),
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Axis(
                                                RT.Root(
                                                    context
                                                ),
                                                context,
                                                "child",
                                                "name",
                                                "CrossIndustryInvoice",
                                                "rsm",
                                                null
                                            ),
                                            context,
                                            "child",
                                            "name",
                                            "SupplyChainTradeTransaction",
                                            "rsm",
                                            null
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "ApplicableHeaderTradeSettlement",
                                        "ram",
                                        null
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "InvoiceCurrencyCode",
                                    "ram",
                                    null
                                )
                            )
                        }
                    ));
                }
                else
                {
                    // Currency matches and rounding holds, so the node is accepted.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to the GrandTotalAmount child of the
            /// context node.
            /// </summary>
            [SpecialName]
            internal List<object> wsy(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "GrandTotalAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Same shape as wsw but with wta as the predicate: no TaxTotalAmount child gives true,
            /// otherwise at least one TaxTotalAmount must satisfy wta.
            /// </summary>
            [SpecialName]
            internal List<object> wsz(EvalContext context)
            {
                bool result;
                // Negating not(TaxTotalAmount) selects the branch in which TaxTotalAmount children
                // exist.
                if (!RT.EBV(RT.Call(
                    context,
                    "not",
                    new List<object>[]
                    {
                        RT.Axis(
                            RT.Dot(
                                context
                            ),
                            context,
                            "child",
                            "name",
                            "TaxTotalAmount",
                            "ram",
                            null
                        )
                    }
                )))
                {
                    // Filtering restarts from the context node with the predicate wta.
                    List<object> current = RT.Dot(context);
                    // wta's delegate is kept in pvg and created only on the first call.
                    XFunc filter = FX_EXTENDED.ft.pvg;
                    if (filter == null)
                    {
                        filter = (FX_EXTENDED.ft.pvg = new XFunc(FX_EXTENDED.ft.nps.wta));
                    }
                    // True as soon as one TaxTotalAmount passes wta, and false when none does.
                    result = RT.EBV(RT.Axis(
                        current,
                        context,
                        "child",
                        "name",
                        "TaxTotalAmount",
                        "ram",
                        new XFunc[] { filter }
                    ));
                }
                else
                {
                    // No TaxTotalAmount present, so the rule passes.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Predicate applied to each TaxTotalAmount in wsz. The node is accepted when its
            /// currencyID equals ram:TaxCurrencyCode and its value equals round(value * 100) div
            /// 100, or when the document has no TaxCurrencyCode at all. Example: with
            /// TaxCurrencyCode USD, a node 3.50 with currencyID USD passes, a node 3.505 with
            /// currencyID USD fails, and a node with currencyID EUR fails.
            /// </summary>
            [SpecialName]
            internal List<object> wta(EvalContext context)
            {
                // roundedInCurrency here relates to the tax currency, not to the invoice currency
                // used in wsx.
                bool roundedInCurrency;
                // TaxCurrencyCode is read by an absolute path from the document root, along the
                // same route wsx uses for InvoiceCurrencyCode.
                if (RT.EBV(RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "attribute",
                        "name",
                        "currencyID",
                        "",
                        null
                    ),
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "SupplyChainTradeTransaction",
                                "rsm",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "ApplicableHeaderTradeSettlement",
                            "ram",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "TaxCurrencyCode",
                        "ram",
                        null
                    )
                )))
                {
                    // The same two-place rounding test as in wsx. Example: 3.505 * 100 = 350.5,
                    // which rounds to a whole number, so dividing by 100 cannot give back 3.505
                    // and the test fails.
                    roundedInCurrency = RT.EBV(RT.Cmp(
                        "=",
                        false,
                        RT.Dot(
                            context
                        ),
                        RT.Arith(
                            "div",
                            RT.Call(
                                context,
                                "round",
                                new List<object>[]
                                {
                                    RT.Arith(
                                        "*",
                                        RT.Dot(
                                            context
                                        ),
                                        RT.I(
                                            new decimal(
                                                100L
                                            )
                                        )
                                    )
                                }
                            ),
                            RT.I(
                                new decimal(
                                    100L
                                )
                            )
                        )
                    ));
                }
                else
                {
                    // currencyID differs from TaxCurrencyCode, so the rounding is not evaluated.
                    roundedInCurrency = false;
                }
                bool result;
                // The fallback is tried only when the combined currency-and-rounding test failed.
                if (!RT.EBV(RT.B(roundedInCurrency)))
                {
                    // Unlike wsx, this fallback tests for the absence of TaxCurrencyCode and does
                    // not negate a currency comparison. When a TaxCurrencyCode exists, a node in
                    // another currency is rejected.
                    result = RT.EBV(RT.Call(
                        context,
                        "not",
                        new List<object>[]
                        {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Root(
                                                context
                                            ),
                                            context,
                                            "child",
                                            "name",
                                            "CrossIndustryInvoice",
                                            "rsm",
                                            null
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm",
                                        null
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "TaxCurrencyCode",
                                "ram",
                                null
                            )
                        }
                    ));
                }
                else
                {
                    // Currency and rounding both hold, so the node is accepted.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to the TotalPrepaidAmount child of
            /// the context node.
            /// </summary>
            [SpecialName]
            internal List<object> wtb(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "TotalPrepaidAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to RoundingAmount. The sign does not
            /// matter: "-0.05" leaves "05", of length 2, and passes.
            /// </summary>
            [SpecialName]
            internal List<object> wtc(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "RoundingAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Same textual two-decimal check as wss, applied to the DuePayableAmount child of the
            /// context node.
            /// </summary>
            [SpecialName]
            internal List<object> wtd(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "string-length",
                        new List<object>[]
                        {
                            RT.Call(
                                context,
                                "substring-after",
                                new List<object>[]
                                {
                                    RT.Axis(
                                        RT.Dot(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "DuePayableAmount",
                                        "ram",
                                        null
                                    ),
                                    RT.S(
                                        "."
                                    )
                                }
                            )
                        }
                    ),
                    RT.I(
                        new decimal(
                            2L
                        )
                    )
                );
            }

            /// <summary>
            /// Rule on the tax currency. With no TaxCurrencyCode the result is true. Otherwise the
            /// currencyID of the context's TaxTotalAmount children must compare equal to
            /// TaxCurrencyCode, and TaxCurrencyCode must differ from InvoiceCurrencyCode. Example:
            /// invoice EUR, tax USD, TaxTotalAmount currencyID USD gives true. Invoice EUR and tax
            /// EUR gives false, and so does tax USD with only EUR TaxTotalAmounts.
            /// </summary>
            [SpecialName]
            internal List<object> wte(EvalContext context)
            {
                bool result;
                // not(TaxCurrencyCode) is negated, so this branch runs only when the document has
                // a TaxCurrencyCode.
                if (!RT.EBV(RT.Call(
                    context,
                    "not",
                    new List<object>[]
                    {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(
                                            context
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "CrossIndustryInvoice",
                                        "rsm",
                                        null
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "SupplyChainTradeTransaction",
                                    "rsm",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "ApplicableHeaderTradeSettlement",
                                "ram",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "TaxCurrencyCode",
                            "ram",
                            null
                        )
                    }
                )))
                {
                    // taxCurrencyMatches becomes true when the TaxTotalAmount currencyID compares
                    // equal to TaxCurrencyCode.
                    bool taxCurrencyMatches;
                    // The existence of TaxCurrencyCode is tested again before the comparison is
                    // made.
                    if (RT.EBV(RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "SupplyChainTradeTransaction",
                                "rsm",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "ApplicableHeaderTradeSettlement",
                            "ram",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "TaxCurrencyCode",
                        "ram",
                        null
                    )))
                    {
                        // The left side is the currencyID attributes of every TaxTotalAmount child
                        // of the context node, and the right side is the single TaxCurrencyCode
                        // from the header settlement.
                        taxCurrencyMatches = RT.EBV(RT.Cmp(
                            "=",
                            false,
                            RT.Axis(
                                RT.Axis(
                                    RT.Dot(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "TaxTotalAmount",
                                    "ram",
                                    null
                                ),
                                context,
                                "attribute",
                                "name",
                                "currencyID",
                                "",
                                null
                            ),
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Root(
                                                context
                                            ),
                                            context,
                                            "child",
                                            "name",
                                            "CrossIndustryInvoice",
                                            "rsm",
                                            null
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "SupplyChainTradeTransaction",
                                        "rsm",
                                        null
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeSettlement",
                                    "ram",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "TaxCurrencyCode",
                                "ram",
                                null
                            )
                        ));
                    }
                    else
                    {
                        // No usable TaxCurrencyCode, so the comparison is skipped and the value
                        // stays false.
                        taxCurrencyMatches = false;
                    }
                    // currenciesDiffer is computed only after a TaxTotalAmount in the tax currency
                    // has been found, so both conditions must hold for the result.
                    bool currenciesDiffer;
                    if (RT.EBV(RT.B(taxCurrencyMatches)))
                    {
                        // not(TaxCurrencyCode = InvoiceCurrencyCode). Both sides come from the
                        // same ApplicableHeaderTradeSettlement, so declaring the same code twice
                        // fails the rule.
                        currenciesDiffer = RT.EBV(RT.Call(
                            context,
                            "not",
                            new List<object>[]
                            {
                                RT.Cmp(
                                    "=",
                                    false,
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Root(
                                                        context
                                                    ),
                                                    context,
                                                    "child",
                                                    "name",
                                                    "CrossIndustryInvoice",
                                                    "rsm",
                                                    null
                                                ),
                                                context,
                                                "child",
                                                "name",
                                                "SupplyChainTradeTransaction",
                                                "rsm",
                                                null
                                            ),
                                            context,
                                            "child",
                                            "name",
                                            "ApplicableHeaderTradeSettlement",
                                            "ram",
                                            null
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "TaxCurrencyCode",
                                        "ram",
                                        null
                                    ),
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Root(
                                                        context
                                                    ),
                                                    context,
                                                    "child",
                                                    "name",
                                                    "CrossIndustryInvoice",
                                                    "rsm",
                                                    null
                                                ),
                                                context,
                                                "child",
                                                "name",
                                                "SupplyChainTradeTransaction",
                                                "rsm",
                                                null
                                            ),
                                            context,
                                            "child",
                                            "name",
                                            "ApplicableHeaderTradeSettlement",
                                            "ram",
                                            null
                                        ),
                                        context,
                                        "child",
                                        "name",
                                        "InvoiceCurrencyCode",
                                        "ram",
                                        null
                                    )
                                )
                            }
                        ));
                    }
                    else
                    {
                        // No TaxTotalAmount in the tax currency, so the currency-difference test
                        // is skipped and the result becomes false.
                        currenciesDiffer = false;
                    }
                    // The outcome for a document that declares a tax currency.
                    result = RT.EBV(RT.B(currenciesDiffer));
                }
                else
                {
                    // No TaxCurrencyCode, so the rule does not apply and passes.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Selects every ram:TaxTotalAmount under any
            /// SpecifiedTradeSettlementHeaderMonetarySummation in the document whose currencyID
            /// equals the invoice currency. The result is a node set, not a boolean, so it supplies
            /// nodes to other rules and is not a check by itself.
            /// </summary>
            [SpecialName]
            internal List<object> wtf(EvalContext context)
            {
                // descendant-or-self::node() from the root followed by a child step finds the
                // summation element at any depth.
                List<object> summation = RT.Axis(
                    RT.Axis(
                        RT.Root(
                            context
                        ),
                        context,
                        "descendant-or-self",
                        "kind",
                        "node",
                        "",
                        null
                    ),
                    context,
                    "child",
                    "name",
                    "SpecifiedTradeSettlementHeaderMonetarySummation",
                    "ram",
                    null
                );
                // wtg is the currency predicate, cached in pvm.
                XFunc filter = FX_EXTENDED.ft.pvm;
                if (filter == null)
                {
                    filter = (FX_EXTENDED.ft.pvm = new XFunc(FX_EXTENDED.ft.nps.wtg));
                }
                // Under XPath union semantics, the union with the empty sequence adds no nodes;
                // the result holds exactly the filtered TaxTotalAmount nodes.
                return RT.Union(new List<object>[]
                {
                    RT.Axis(
                        summation,
                        context,
                        "child",
                        "name",
                        "TaxTotalAmount",
                        "ram",
                        new XFunc[] { filter }
                    ),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Predicate used by wtf. It is true when the node's currencyID attribute compares
            /// equal to ram:InvoiceCurrencyCode under the header ApplicableHeaderTradeSettlement.
            /// </summary>
            [SpecialName]
            internal List<object> wtg(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "attribute",
                        "name",
                        "currencyID",
                        "",
                        null
                    ),
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null
                                ),
                                context,
                                "child",
                                "name",
                                "SupplyChainTradeTransaction",
                                "rsm",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "ApplicableHeaderTradeSettlement",
                            "ram",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "InvoiceCurrencyCode",
                        "ram",
                        null
                    )
                );
            }

            /// <summary>
            /// Checks that the context value equals round(sum(CalculatedAmount of every
            /// ram:ApplicableTradeTax under the header settlement) * 10 * 10) div 100. The two
            /// multiplications by 10 scale by 100 before rounding, and the division by 100 brings
            /// the sum back to two places. Example: CalculatedAmount values 9.50 and 9.504 sum to
            /// 19.004; 19.004 * 10 * 10 = 1900.4, round gives 1900, 1900 div 100 = 19.00, so the
            /// context value must be 19.00.
            /// </summary>
            [SpecialName]
            internal List<object> wth(EvalContext context)
            {
                // The right-hand side is computed once from the whole document by absolute paths,
                // so every context node is compared against the same number.
                return RT.Cmp(
                    "=",
                    false,
                    RT.Dot(
                        context
                    ),
                    RT.Arith(
                        "div",
                        RT.Call(
                            context,
                            "round",
                            new List<object>[]
                            {
                                RT.Arith(
                                    "*",
                                    RT.Arith(
                                        "*",
                                        RT.Call(
                                            context,
                                            "sum",
                                            new List<object>[]
                                            {
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(
                                                            RT.Axis(
                                                                RT.Axis(
                                                                    RT.Root(
                                                                        context
                                                                    ),
                                                                    context,
                                                                    "child",
                                                                    "name",
                                                                    "CrossIndustryInvoice",
                                                                    "rsm",
                                                                    null
                                                                ),
                                                                context,
                                                                "child",
                                                                "name",
                                                                "SupplyChainTradeTransaction",
                                                                "rsm",
                                                                null
                                                            ),
                                                            context,
                                                            "child",
                                                            "name",
                                                            "ApplicableHeaderTradeSettlement",
                                                            "ram",
                                                            null
                                                        ),
                                                        context,
                                                        "child",
                                                        "name",
                                                        "ApplicableTradeTax",
                                                        "ram",
                                                        null
                                                    ),
                                                    context,
                                                    "child",
                                                    "name",
                                                    "CalculatedAmount",
                                                    "ram",
                                                    null
                                                )
                                            }
                                        ),
                                        RT.I(
                                            new decimal(
                                                10L
                                            )
                                        )
                                    ),
                                    RT.I(
                                        new decimal(
                                            10L
                                        )
                                    )
                                )
                            }
                        ),
                        RT.I(
                            new decimal(
                                100L
                            )
                        )
                    )
                );
            }

            /// <summary>
            /// Selects every ram:SpecifiedTradeSettlementPaymentMeans element anywhere in the
            /// document, starting from the root; the union with the empty sequence adds no nodes.
            /// </summary>
            [SpecialName]
            internal List<object> wti(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(
                        RT.Axis(
                            RT.Root(
                                context
                            ),
                            context,
                            "descendant-or-self",
                            "kind",
                            "node",
                            "",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "SpecifiedTradeSettlementPaymentMeans",
                        "ram",
                        null
                    ),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the ram:TypeCode children of the context node, so the result is empty when
            /// there is none and holds several nodes when there are several.
            /// </summary>
            [SpecialName]
            internal List<object> wtj(EvalContext context)
            {
                return RT.Axis(
                    RT.Dot(
                        context
                    ),
                    context,
                    "child",
                    "name",
                    "TypeCode",
                    "ram",
                    null
                );
            }

            /// <summary>
            /// The result is true when the context node has a
            /// PayeeSpecifiedCreditorFinancialInstitution or a
            /// PayerSpecifiedDebtorFinancialInstitution child. When it has neither, the second
            /// alternative checks that both are absent. Traces: with only a Payer child, the first
            /// test is true and so is the result. With neither child, the first test is false, both
            /// not() calls are true, and the result is true.
            /// </summary>
            [SpecialName]
            internal List<object> wtk(EvalContext context)
            {
                // hasInstitution holds when either of the two institution children exists.
                bool hasInstitution;
                // The Payee child is tested first; if it is missing, the Payer child decides.
                if (!RT.EBV(RT.Axis(
                    RT.Dot(
                        context
                    ),
                    context,
                    "child",
                    "name",
                    "PayeeSpecifiedCreditorFinancialInstitution",
                    "ram",
                    null
                )))
                {
                    // Reached only without a Payee institution, so the Payer institution alone
                    // sets hasInstitution.
                    hasInstitution = RT.EBV(RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "child",
                        "name",
                        "PayerSpecifiedDebtorFinancialInstitution",
                        "ram",
                        null
                    ));
                }
                else
                {
                    // A Payee institution is present, so the Payer institution is not looked at.
                    hasInstitution = true;
                }
                bool result;
                // The second alternative runs only when neither institution child was found.
                if (!RT.EBV(RT.B(hasInstitution)))
                {
                    // hasNoInstitution requires both children to be absent.
                    bool hasNoInstitution;
                    if (RT.EBV(RT.Call(
                        context,
                        "not",
                        new List<object>[]
                        {
                            RT.Axis(
                                RT.Dot(
                                    context
                                ),
                                context,
                                "child",
                                "name",
                                "PayeeSpecifiedCreditorFinancialInstitution",
                                "ram",
                                null
                            )
                        }
                    )))
                    {
                        // Payee was found missing, so the Payer child now decides
                        // hasNoInstitution.
                        hasNoInstitution = RT.EBV(RT.Call(
                            context,
                            "not",
                            new List<object>[]
                            {
                                RT.Axis(
                                    RT.Dot(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "PayerSpecifiedDebtorFinancialInstitution",
                                    "ram",
                                    null
                                )
                            }
                        ));
                    }
                    else
                    {
                        // A Payee institution exists, so hasNoInstitution is false.
                        hasNoInstitution = false;
                    }
                    result = RT.EBV(RT.B(hasNoInstitution));
                }
                else
                {
                    // At least one institution exists, so the first alternative already decides
                    // the result.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Selects the ram:PayeePartyCreditorFinancialAccount children of every
            /// SpecifiedTradeSettlementPaymentMeans in the document whose TypeCode is "30" or "58".
            /// Payment means with any other TypeCode contribute no accounts.
            /// </summary>
            [SpecialName]
            internal List<object> wtl(EvalContext context)
            {
                // Every node reachable from the root. The child step below therefore finds payment
                // means at any depth.
                List<object> descendants = RT.Axis(
                    RT.Root(
                        context
                    ),
                    context,
                    "descendant-or-self",
                    "kind",
                    "node",
                    "",
                    null
                );
                // The TypeCode predicate wtm, cached in pvs, filters the payment means before the
                // account step is taken.
                XFunc filter = FX_EXTENDED.ft.pvs;
                if (filter == null)
                {
                    filter = (FX_EXTENDED.ft.pvs = new XFunc(FX_EXTENDED.ft.nps.wtm));
                }
                // The union with the empty sequence adds no nodes, so the result is just the
                // accounts of the accepted payment means.
                return RT.Union(new List<object>[]
                {
                    RT.Axis(
                        RT.Axis(
                            descendants,
                            context,
                            "child",
                            "name",
                            "SpecifiedTradeSettlementPaymentMeans",
                            "ram",
                            new XFunc[] { filter }
                        ),
                        context,
                        "child",
                        "name",
                        "PayeePartyCreditorFinancialAccount",
                        "ram",
                        null
                    ),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Predicate for wtl. It is true when the context node's TypeCode compares equal to the
            /// string "30" or to the string "58". Both values are compared as strings, not numbers.
            /// </summary>
            [SpecialName]
            internal List<object> wtm(EvalContext context)
            {
                bool result;
                // The "30" comparison comes first; when it holds, the "58" comparison is skipped.
                if (!RT.EBV(RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "child",
                        "name",
                        "TypeCode",
                        "ram",
                        null
                    ),
                    RT.S(
                        "30"
                    )
                )))
                {
                    // Reached only when TypeCode is not "30", so "58" alone now decides.
                    result = RT.EBV(RT.Cmp(
                        "=",
                        false,
                        RT.Axis(
                            RT.Dot(
                                context
                            ),
                            context,
                            "child",
                            "name",
                            "TypeCode",
                            "ram",
                            null
                        ),
                        RT.S(
                            "58"
                        )
                    ));
                }
                else
                {
                    // TypeCode equals "30".
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// True when the context node carries a non-blank IBANID or a non-blank ProprietaryID.
            /// normalize-space strips surrounding whitespace and collapses inner runs of it. An
            /// IBANID made only of spaces therefore counts as blank, and the decision passes to
            /// ProprietaryID.
            /// </summary>
            [SpecialName]
            internal List<object> wtn(EvalContext context)
            {
                bool result;
                // Tests the IBANID after whitespace normalization. An absent IBANID also gives a
                // zero-length string, so it fails this test the same way as a blank one.
                if (!RT.EBV(RT.Cmp(
                    "!=",
                    false,
                    RT.Call(
                        context,
                        "normalize-space",
                        new List<object>[]
                        {
                            RT.Axis(
                                RT.Dot(
                                    context
                                ),
                                context,
                                "child",
                                "name",
                                "IBANID",
                                "ram",
                                null
                            )
                        }
                    ),
                    RT.S(
                        ""
                    )
                )))
                {
                    // Reached only when IBANID is blank or absent, so ProprietaryID must carry
                    // non-whitespace text for the rule to hold.
                    result = RT.EBV(RT.Cmp(
                        "!=",
                        false,
                        RT.Call(
                            context,
                            "normalize-space",
                            new List<object>[]
                            {
                                RT.Axis(
                                    RT.Dot(
                                        context
                                    ),
                                    context,
                                    "child",
                                    "name",
                                    "ProprietaryID",
                                    "ram",
                                    null
                                )
                            }
                        ),
                        RT.S(
                            ""
                        )
                    ));
                }
                else
                {
                    // A non-blank IBANID is enough, so ProprietaryID is not read.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Presence-only version of wtn: true when an IBANID or a ProprietaryID child exists.
            /// An element holding only whitespace passes here but fails wtn.
            /// </summary>
            [SpecialName]
            internal List<object> wto(EvalContext context)
            {
                bool result;
                // The IBANID child is tested first.
                if (!RT.EBV(RT.Axis(
                    RT.Dot(
                        context
                    ),
                    context,
                    "child",
                    "name",
                    "IBANID",
                    "ram",
                    null
                )))
                {
                    // With no IBANID, the rule rests on whether a ProprietaryID child exists.
                    result = RT.EBV(RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "child",
                        "name",
                        "ProprietaryID",
                        "ram",
                        null
                    ));
                }
                else
                {
                    // IBANID exists, so ProprietaryID is not checked.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Selects every ram:ApplicableHeaderTradeSettlement under any
            /// rsm:SupplyChainTradeTransaction in the document. The union with the empty sequence
            /// adds no nodes.
            /// </summary>
            [SpecialName]
            internal List<object> wtp(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Root(
                                    context
                                ),
                                context,
                                "descendant-or-self",
                                "kind",
                                "node",
                                "",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "SupplyChainTradeTransaction",
                            "rsm",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "ApplicableHeaderTradeSettlement",
                        "ram",
                        null
                    ),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the ram:ApplicableTradeTax children of the context node, for use where the
            /// context is a header settlement such as those selected by wtp.
            /// </summary>
            [SpecialName]
            internal List<object> wtq(EvalContext context)
            {
                return RT.Axis(
                    RT.Dot(
                        context
                    ),
                    context,
                    "child",
                    "name",
                    "ApplicableTradeTax",
                    "ram",
                    null
                );
            }

            /// <summary>
            /// Selects every CategoryCode equal to "AE" under ApplicableTradeTax in each header
            /// settlement of the document. wtt and wtu then examine the parent of each selected
            /// code.
            /// </summary>
            [SpecialName]
            internal List<object> wtr(EvalContext context)
            {
                // The tax lines come from
                // //rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax.
                // Taxes elsewhere in the document are not included.
                List<object> taxes = RT.Axis(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Root(
                                    context
                                ),
                                context,
                                "descendant-or-self",
                                "kind",
                                "node",
                                "",
                                null
                            ),
                            context,
                            "child",
                            "name",
                            "SupplyChainTradeTransaction",
                            "rsm",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "ApplicableHeaderTradeSettlement",
                        "ram",
                        null
                    ),
                    context,
                    "child",
                    "name",
                    "ApplicableTradeTax",
                    "ram",
                    null
                );
                // The value test wts is attached as a predicate to the CategoryCode step and is
                // cached in pvy.
                XFunc filter = FX_EXTENDED.ft.pvy;
                if (filter == null)
                {
                    filter = (FX_EXTENDED.ft.pvy = new XFunc(FX_EXTENDED.ft.nps.wts));
                }
                // Only CategoryCode nodes accepted by wts remain; the union with the empty
                // sequence adds nothing.
                return RT.Union(new List<object>[]
                {
                    RT.Axis(
                        taxes,
                        context,
                        "child",
                        "name",
                        "CategoryCode",
                        "ram",
                        new XFunc[] { filter }
                    ),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Predicate for wtr. It is true when the context node compares equal to the string
            /// "AE".
            /// </summary>
            [SpecialName]
            internal List<object> wts(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Dot(
                        context
                    ),
                    RT.S(
                        "AE"
                    )
                );
            }

            /// <summary>
            /// Checks that the context node's parent has a CalculatedAmount child equal to the
            /// number 0. Selected from wtr's CategoryCode nodes, this ties each such tax line to a
            /// zero calculated amount.
            /// </summary>
            [SpecialName]
            internal List<object> wtt(EvalContext context)
            {
                // The parent step makes CalculatedAmount a sibling of the context node, not a
                // child of it.
                return RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Axis(
                            RT.Dot(
                                context
                            ),
                            context,
                            "parent",
                            "kind",
                            "node",
                            "",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "CalculatedAmount",
                        "ram",
                        null
                    ),
                    RT.I(
                        decimal.Zero
                    )
                );
            }

            /// <summary>
            /// Checks that the context node's parent has an ExemptionReason or an
            /// ExemptionReasonCode child. Either one alone satisfies the rule, and only presence is
            /// tested, not content.
            /// </summary>
            [SpecialName]
            internal List<object> wtu(EvalContext context)
            {
                bool result;
                // ExemptionReason is tested first, on the parent of the context node.
                if (!RT.EBV(RT.Axis(
                    RT.Axis(
                        RT.Dot(
                            context
                        ),
                        context,
                        "parent",
                        "kind",
                        "node",
                        "",
                        null
                    ),
                    context,
                    "child",
                    "name",
                    "ExemptionReason",
                    "ram",
                    null
                )))
                {
                    // With no ExemptionReason, the result rests on ExemptionReasonCode existing
                    // under the same parent.
                    result = RT.EBV(RT.Axis(
                        RT.Axis(
                            RT.Dot(
                                context
                            ),
                            context,
                            "parent",
                            "kind",
                            "node",
                            "",
                            null
                        ),
                        context,
                        "child",
                        "name",
                        "ExemptionReasonCode",
                        "ram",
                        null
                    ));
                }
                else
                {
                    // ExemptionReason exists, so ExemptionReasonCode is not checked.
                    result = true;
                }
                return RT.B(result);
            }
        }
    }
}
