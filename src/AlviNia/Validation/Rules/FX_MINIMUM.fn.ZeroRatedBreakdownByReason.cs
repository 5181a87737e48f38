/*
 * Checks one VAT breakdown for tax category Z against the invoice's allowances, charges, logistics
 * charges and line items, all read from a Cross Industry Invoice tree. The check is a chain of
 * variable bindings: gpe, gpi, gpm, gpp, gps and gpw each compute one value, bind it under a name
 * and hand control to the next, and gpz finally tests the whole set of values. The filters compare
 * each element's tax data with the variables rate, exempReasonCode and exempReasonText. gpz also
 * reads basisAmount and calculatedAmountBT131, and none of these five is bound in this chain, so
 * all must already be in the context before gpe runs. Small predicates and projections are passed
 * as XFunc delegates, each created on first use and kept in a field. gqa, gqb and gqc are separate
 * from this chain: they select seller parties and test whether a party carries an identifier.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            /// <summary>
            /// Converts the LineTotalAmount child of the context node to xs:decimal. Under XPath
            /// rules a missing child gives the empty sequence, not zero, so a caller that compares
            /// the result gets no match rather than a numeric failure.
            /// </summary>
            [SpecialName]
            internal List<object> gpd(EvalContext c456)
            {
                return RT.Call(c456, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c456), c456, "child", "name", "LineTotalAmount", "ram", null
                    )
                });
            }

            /// <summary>
            /// First link of the chain. It sums the ActualAmount of the header allowances that pass
            /// gpf, rounds the total to two decimals, binds it as allowancesAmountBT92 and
            /// evaluates gpi with that name in scope. gpi binds the next value in the same way, so
            /// by the time gpz runs all six computed values are visible. gpf reads rate,
            /// exempReasonCode and exempReasonText, so those names must be bound before this method
            /// is called.
            /// </summary>
            [SpecialName]
            internal List<object> gpe(EvalContext c432)
            {
                // c and c432 are the same context. The value passed to ForEach is evaluated as a
                // C# argument before ForEach runs, so it is computed before allowancesAmountBT92
                // exists.
                EvalContext c = c432;
                // The total is multiplied by 100, rounded and divided by 100, which rounds it to
                // cents: amounts 10.004 and 5.003 sum to 15.007, which becomes 1500.7, rounds to
                // 1501 and gives 15.01. With no matching allowance, sum returns 0, so the variable
                // is 0 rather than empty. Each `field ?? (field = ...)` creates the delegate for
                // gpf, gph or gpi only on first use and reuses it after that.
                return RT.ForEach(c, "allowancesAmountBT92",
                    RT.Call(c, "xs:decimal", new List<object>[]
                    {
                        RT.Arith("div",
                            RT.Call(c, "round", new List<object>[]
                            {
                                RT.Arith("*",
                                    RT.Call(c, "sum", new List<object>[]
                                    {
                                        RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(
                                                            RT.Root(c432), c432, "child", "name", "CrossIndustryInvoice", "rsm", null
                                                        ), c432, "child", "name", "SupplyChainTradeTransaction", "rsm", null
                                                    ), c432, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null
                                                ), c432, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                                                new XFunc[]
                                                {
                                                    fkw ?? (fkw = eud.gpf)
                                                }
                                            ), c432, fkx ?? (fkx = eud.gph), null
                                        )
                                    }),
                                    RT.I(100L)
                                )
                            }),
                            RT.I(100L)
                        )
                    }),
                    flp ?? (flp = eud.gpi)
                );
            }

            /// <summary>
            /// Predicate on a header SpecifiedTradeAllowanceCharge. It keeps the element only when
            /// all five tests hold: Indicator equals false(), the CategoryTradeTax CategoryCode is
            /// Z, RateApplicablePercent as a decimal equals $rate, and ExemptionReasonCode and
            /// ExemptionReason, with whitespace normalised, equal $exempReasonCode and
            /// $exempReasonText. Because the tests are joined with &amp;&amp;, evaluation stops at
            /// the first one that fails.
            /// </summary>
            [SpecialName]
            internal List<object> gpf(EvalContext c451)
            {
                // The rate is projected through gpg as xs:decimal, so lexical forms such as 20 and
                // 20.00 compare equal. normalize-space trims the text and collapses inner runs of
                // whitespace, so ' AB  12 ' matches 'AB 12'. Letter case still has to match
                // exactly.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c451), c451, "child", "name", "ChargeIndicator", "ram", null
                                  ), c451, "child", "name", "Indicator", "udt", null
                                ),
                                RT.Call(c451, "false", new List<object>[] { })
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c451), c451, "child", "name", "CategoryTradeTax", "ram", null
                                  ), c451, "child", "name", "CategoryCode", "ram", null
                                ),
                                RT.S("Z")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.FilterStep(
                                  RT.Axis(
                                    RT.Dot(c451), c451, "child", "name", "CategoryTradeTax", "ram", null
                                  ), c451, fkv ?? (fkv = eud.gpg), null
                                ),
                                RT.Var(c451, "rate")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c451, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c451), c451, "child", "name", "CategoryTradeTax", "ram", null
                                      ), c451, "child", "name", "ExemptionReasonCode", "ram", null
                                    )
                                }),
                                RT.Var(c451, "exempReasonCode")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c451, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c451), c451, "child", "name", "CategoryTradeTax", "ram", null
                                      ), c451, "child", "name", "ExemptionReason", "ram", null
                                    )
                                }),
                                RT.Var(c451, "exempReasonText")
                            )));
            }

            /// <summary>
            /// Rate projection for gpf. The filter step calls it once for each CategoryTradeTax
            /// node and converts that node's RateApplicablePercent to xs:decimal before it is
            /// compared with $rate.
            /// </summary>
            [SpecialName]
            internal List<object> gpg(EvalContext c452)
            {
                return RT.Call(c452, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c452), c452, "child", "name", "RateApplicablePercent", "ram", null
                    )
                });
            }

            /// <summary>
            /// Maps each allowance kept by gpf to its ActualAmount as xs:decimal. gpe sums these
            /// values and then rounds the sum to cents.
            /// </summary>
            [SpecialName]
            internal List<object> gph(EvalContext c453)
            {
                return RT.Call(c453, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c453), c453, "child", "name", "ActualAmount", "ram", null
                    )
                });
            }

            /// <summary>
            /// Second link. It sums the ActualAmount of the header charges that pass gpj, rounds
            /// the total to cents in the same way as gpe, binds it as chargesAmountBT99 and
            /// continues with gpm. gpz subtracts this value, whereas it adds allowancesAmountBT92.
            /// </summary>
            [SpecialName]
            internal List<object> gpi(EvalContext c433)
            {
                EvalContext c = c433;
                // With no matching charge the sum is 0, so chargesAmountBT99 holds 0.00 and gpz
                // still has a number to subtract.
                return RT.ForEach(c, "chargesAmountBT99",
                    RT.Call(c, "xs:decimal", new List<object>[]
                    {
                        RT.Arith("div",
                            RT.Call(c, "round", new List<object>[]
                            {
                                RT.Arith("*",
                                    RT.Call(c, "sum", new List<object>[]
                                    {
                                        RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(
                                                            RT.Root(c433), c433, "child", "name", "CrossIndustryInvoice", "rsm", null
                                                        ), c433, "child", "name", "SupplyChainTradeTransaction", "rsm", null
                                                    ), c433, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null
                                                ), c433, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                                                new XFunc[]
                                                {
                                                    fkz ?? (fkz = eud.gpj)
                                                }
                                            ), c433, fla ?? (fla = eud.gpl), null
                                        )
                                    }),
                                    RT.I(100L)
                                )
                            }),
                            RT.I(100L)
                        )
                    }),
                    flo ?? (flo = eud.gpm)
                );
            }

            /// <summary>
            /// Applies the same five tests as gpf, except that Indicator must equal true(). It
            /// therefore keeps charges where gpf keeps allowances. Any change to the category, rate
            /// or reason tests must be made in gpf, gpj and gpq alike, or the counted elements will
            /// differ from the summed ones.
            /// </summary>
            [SpecialName]
            internal List<object> gpj(EvalContext c448)
            {
                // An element with no CategoryTradeTax fails at the category test, so it is neither
                // summed here nor counted in gpp.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c448), c448, "child", "name", "ChargeIndicator", "ram", null
                                  ), c448, "child", "name", "Indicator", "udt", null
                                ),
                                RT.Call(c448, "true", new List<object>[] { })
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c448), c448, "child", "name", "CategoryTradeTax", "ram", null
                                  ), c448, "child", "name", "CategoryCode", "ram", null
                                ),
                                RT.S("Z")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.FilterStep(
                                  RT.Axis(
                                    RT.Dot(c448), c448, "child", "name", "CategoryTradeTax", "ram", null
                                  ), c448, fky ?? (fky = eud.gpk), null
                                ),
                                RT.Var(c448, "rate")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c448, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c448), c448, "child", "name", "CategoryTradeTax", "ram", null
                                      ), c448, "child", "name", "ExemptionReasonCode", "ram", null
                                    )
                                }),
                                RT.Var(c448, "exempReasonCode")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c448, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c448), c448, "child", "name", "CategoryTradeTax", "ram", null
                                      ), c448, "child", "name", "ExemptionReason", "ram", null
                                    )
                                }),
                                RT.Var(c448, "exempReasonText")
                            )));
            }

            /// <summary>
            /// Rate projection for gpj's filter. It is the same as gpg but is cached in its own
            /// field.
            /// </summary>
            [SpecialName]
            internal List<object> gpk(EvalContext c449)
            {
                return RT.Call(c449, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c449), c449, "child", "name", "RateApplicablePercent", "ram", null
                    )
                });
            }

            /// <summary>
            /// Maps each charge kept by gpj to its ActualAmount as xs:decimal, for the sum taken in
            /// gpi.
            /// </summary>
            [SpecialName]
            internal List<object> gpl(EvalContext c450)
            {
                return RT.Call(c450, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c450), c450, "child", "name", "ActualAmount", "ram", null
                    )
                });
            }

            /// <summary>
            /// Third link. It counts the line items whose line tax passes gpn, binds the count as
            /// nbLineItems and continues with gpp. It counts lines and does not add their amounts.
            /// gpz uses the count only to widen its tolerance.
            /// </summary>
            [SpecialName]
            internal List<object> gpm(EvalContext c434)
            {
                EvalContext c = c434;
                // count returns 0 when nothing matches, and xs:decimal turns the integer count
                // into a decimal before it is bound.
                return RT.ForEach(c, "nbLineItems",
                    RT.Call(c, "xs:decimal", new List<object>[]
                    {
                        RT.Call(c, "count", new List<object>[]
                        {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(c434), c434, "child", "name", "CrossIndustryInvoice", "rsm", null
                                    ), c434, "child", "name", "SupplyChainTradeTransaction", "rsm", null
                                ), c434, "child", "name", "IncludedSupplyChainTradeLineItem", "ram",
                                new XFunc[]
                                {
                                    flc ?? (flc = eud.gpn)
                                }
                            )
                        })
                    }),
                    fln ?? (fln = eud.gpp)
                );
            }

            /// <summary>
            /// Predicate on IncludedSupplyChainTradeLineItem. It tests the line's
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax for category Z, the rate $rate and
            /// the normalised exemption code and text. Unlike gpf and gpj it has no indicator test,
            /// so any line item with matching tax data is counted.
            /// </summary>
            [SpecialName]
            internal List<object> gpn(EvalContext c446)
            {
                // Each test walks from the line item through SpecifiedLineTradeSettlement and
                // ApplicableTradeTax, so only the line's own tax element decides the outcome and
                // no header data is read.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Axis(
                                      RT.Dot(c446), c446, "child", "name", "SpecifiedLineTradeSettlement", "ram", null
                                    ), c446, "child", "name", "ApplicableTradeTax", "ram", null
                                  ), c446, "child", "name", "CategoryCode", "ram", null
                                ),
                                RT.S("Z")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.FilterStep(
                                  RT.Axis(
                                    RT.Axis(
                                      RT.Dot(c446), c446, "child", "name", "SpecifiedLineTradeSettlement", "ram", null
                                    ), c446, "child", "name", "ApplicableTradeTax", "ram", null
                                  ), c446, flb ?? (flb = eud.gpo), null
                                ),
                                RT.Var(c446, "rate")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c446, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Axis(
                                          RT.Dot(c446), c446, "child", "name", "SpecifiedLineTradeSettlement", "ram", null
                                        ), c446, "child", "name", "ApplicableTradeTax", "ram", null
                                      ), c446, "child", "name", "ExemptionReasonCode", "ram", null
                                    )
                                }),
                                RT.Var(c446, "exempReasonCode")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c446, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Axis(
                                          RT.Dot(c446), c446, "child", "name", "SpecifiedLineTradeSettlement", "ram", null
                                        ), c446, "child", "name", "ApplicableTradeTax", "ram", null
                                      ), c446, "child", "name", "ExemptionReason", "ram", null
                                    )
                                }),
                                RT.Var(c446, "exempReasonText")
                            )));
            }

            /// <summary>
            /// Rate projection for gpn. It converts the line tax's RateApplicablePercent to
            /// xs:decimal before it is compared with $rate.
            /// </summary>
            [SpecialName]
            internal List<object> gpo(EvalContext c447)
            {
                return RT.Call(c447, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c447), c447, "child", "name", "RateApplicablePercent", "ram", null
                    )
                });
            }

            /// <summary>
            /// Fourth link. It counts the header SpecifiedTradeAllowanceCharge elements that pass
            /// gpq, binds the count as nbAllowancesOrCharges and continues with gps. gpq has no
            /// indicator test, so allowances and charges are counted together: two matching
            /// allowances and one matching charge give 3.
            /// </summary>
            [SpecialName]
            internal List<object> gpp(EvalContext c435)
            {
                EvalContext c = c435;
                // The count is converted to a decimal. It is 0 when the header has no matching
                // allowance or charge.
                return RT.ForEach(c, "nbAllowancesOrCharges",
                    RT.Call(c, "xs:decimal", new List<object>[]
                    {
                        RT.Call(c, "count", new List<object>[]
                        {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Root(c435), c435, "child", "name", "CrossIndustryInvoice", "rsm", null
                                        ), c435, "child", "name", "SupplyChainTradeTransaction", "rsm", null
                                    ), c435, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null
                                ), c435, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                                new XFunc[]
                                {
                                    fle ?? (fle = eud.gpq)
                                }
                            )
                        })
                    }),
                    flm ?? (flm = eud.gps)
                );
            }

            /// <summary>
            /// Filter used by gpp: the four tax tests of gpf and gpj without the indicator test. An
            /// element that either of those two accepts also passes here.
            /// </summary>
            [SpecialName]
            internal List<object> gpq(EvalContext c444)
            {
                // The && chain stops at the first failing test, so the rate and reason text of a
                // non-Z element are never read.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null
                                  ), c444, "child", "name", "CategoryCode", "ram", null
                                ),
                                RT.S("Z")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.FilterStep(
                                  RT.Axis(
                                    RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null
                                  ), c444, fld ?? (fld = eud.gpr), null
                                ),
                                RT.Var(c444, "rate")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c444, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null
                                      ), c444, "child", "name", "ExemptionReasonCode", "ram", null
                                    )
                                }),
                                RT.Var(c444, "exempReasonCode")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c444, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null
                                      ), c444, "child", "name", "ExemptionReason", "ram", null
                                    )
                                }),
                                RT.Var(c444, "exempReasonText")
                            )));
            }

            /// <summary>
            /// Rate projection for gpq. It converts RateApplicablePercent to xs:decimal before it
            /// is compared with $rate.
            /// </summary>
            [SpecialName]
            internal List<object> gpr(EvalContext c445)
            {
                return RT.Call(c445, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c445), c445, "child", "name", "RateApplicablePercent", "ram", null
                    )
                });
            }

            /// <summary>
            /// Fifth link. It sums the AppliedAmount of the logistics service charges that pass
            /// gpt, rounds the total to cents, binds it as logisticChargeAmount and continues with
            /// gpw. Logistics amounts come from AppliedAmount (gpv), not from ActualAmount as for
            /// allowances and charges.
            /// </summary>
            [SpecialName]
            internal List<object> gps(EvalContext c436)
            {
                EvalContext c = c436;
                // Rounding example: a single charge of 4.996 becomes 499.6, rounds to 500 and
                // binds 5.00. With no matching logistics charge the sum is 0 and the variable is
                // 0.
                return RT.ForEach(c, "logisticChargeAmount",
                    RT.Call(c, "xs:decimal", new List<object>[]
                    {
                        RT.Arith("div",
                            RT.Call(c, "round", new List<object>[]
                            {
                                RT.Arith("*",
                                    RT.Call(c, "sum", new List<object>[]
                                    {
                                        RT.FilterStep(
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(
                                                            RT.Root(c436), c436, "child", "name", "CrossIndustryInvoice", "rsm", null
                                                        ), c436, "child", "name", "SupplyChainTradeTransaction", "rsm", null
                                                    ), c436, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null
                                                ), c436, "child", "name", "SpecifiedLogisticsServiceCharge", "ram",
                                                new XFunc[]
                                                {
                                                    flg ?? (flg = eud.gpt)
                                                }
                                            ), c436, flh ?? (flh = eud.gpv), null
                                        )
                                    }),
                                    RT.I(100L)
                                )
                            }),
                            RT.I(100L)
                        )
                    }),
                    fll ?? (fll = eud.gpw)
                );
            }

            /// <summary>
            /// Predicate on SpecifiedLogisticsServiceCharge. It reads the tax from AppliedTradeTax
            /// instead of CategoryTradeTax and applies the same category Z, rate and exemption
            /// tests as gpq.
            /// </summary>
            [SpecialName]
            internal List<object> gpt(EvalContext c441)
            {
                // When the first test fails, the rate projection gpu and both normalize-space
                // calls are skipped for that element.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c441), c441, "child", "name", "AppliedTradeTax", "ram", null
                                  ), c441, "child", "name", "CategoryCode", "ram", null
                                ),
                                RT.S("Z")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.FilterStep(
                                  RT.Axis(
                                    RT.Dot(c441), c441, "child", "name", "AppliedTradeTax", "ram", null
                                  ), c441, flf ?? (flf = eud.gpu), null
                                ),
                                RT.Var(c441, "rate")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c441, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c441), c441, "child", "name", "AppliedTradeTax", "ram", null
                                      ), c441, "child", "name", "ExemptionReasonCode", "ram", null
                                    )
                                }),
                                RT.Var(c441, "exempReasonCode")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c441, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c441), c441, "child", "name", "AppliedTradeTax", "ram", null
                                      ), c441, "child", "name", "ExemptionReason", "ram", null
                                    )
                                }),
                                RT.Var(c441, "exempReasonText")
                            )));
            }

            /// <summary>
            /// Rate projection for gpt. It converts AppliedTradeTax/RateApplicablePercent to
            /// xs:decimal.
            /// </summary>
            [SpecialName]
            internal List<object> gpu(EvalContext c442)
            {
                return RT.Call(c442, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c442), c442, "child", "name", "RateApplicablePercent", "ram", null
                    )
                });
            }

            /// <summary>
            /// Maps each logistics charge kept by gpt to its AppliedAmount as xs:decimal, for the
            /// sum taken in gps.
            /// </summary>
            [SpecialName]
            internal List<object> gpv(EvalContext c443)
            {
                return RT.Call(c443, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c443), c443, "child", "name", "AppliedAmount", "ram", null
                    )
                });
            }

            /// <summary>
            /// Last binding. It counts the logistics charges that pass gpx, binds the count as
            /// nblogisticCharge and evaluates gpz with all six chain values in scope.
            /// </summary>
            [SpecialName]
            internal List<object> gpw(EvalContext c437)
            {
                EvalContext c = c437;
                // gpx duplicates gpt's tests. If the two drift apart, the logistics charges summed
                // in gps and those counted here will no longer be the same set.
                return RT.ForEach(c, "nblogisticCharge",
                    RT.Call(c, "xs:decimal", new List<object>[]
                    {
                        RT.Call(c, "count", new List<object>[]
                        {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Axis(
                                            RT.Root(c437), c437, "child", "name", "CrossIndustryInvoice", "rsm", null
                                        ), c437, "child", "name", "SupplyChainTradeTransaction", "rsm", null
                                    ), c437, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null
                                ), c437, "child", "name", "SpecifiedLogisticsServiceCharge", "ram",
                                new XFunc[]
                                {
                                    flj ?? (flj = eud.gpx)
                                }
                            )
                        })
                    }),
                    flk ?? (flk = eud.gpz)
                );
            }

            /// <summary>
            /// Counting filter for gpw. It holds the same four tests as gpt, reached through its
            /// own cached delegates flj and fli.
            /// </summary>
            [SpecialName]
            internal List<object> gpx(EvalContext c439)
            {
                // Every test reads the same AppliedTradeTax child, so a logistics charge without
                // one fails at the first test.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                                RT.Axis(
                                  RT.Axis(
                                    RT.Dot(c439), c439, "child", "name", "AppliedTradeTax", "ram", null
                                  ), c439, "child", "name", "CategoryCode", "ram", null
                                ),
                                RT.S("Z")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.FilterStep(
                                  RT.Axis(
                                    RT.Dot(c439), c439, "child", "name", "AppliedTradeTax", "ram", null
                                  ), c439, fli ?? (fli = eud.gpy), null
                                ),
                                RT.Var(c439, "rate")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c439, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c439), c439, "child", "name", "AppliedTradeTax", "ram", null
                                      ), c439, "child", "name", "ExemptionReasonCode", "ram", null
                                    )
                                }),
                                RT.Var(c439, "exempReasonCode")
                            ))
                         && RT.EBV(RT.Cmp("=", false,
                                RT.Call(c439, "normalize-space", new List<object>[]
                                {
                                    RT.Axis(
                                      RT.Axis(
                                        RT.Dot(c439), c439, "child", "name", "AppliedTradeTax", "ram", null
                                      ), c439, "child", "name", "ExemptionReason", "ram", null
                                    )
                                }),
                                RT.Var(c439, "exempReasonText")
                            )));
            }

            /// <summary>
            /// Rate projection for gpx. It converts AppliedTradeTax/RateApplicablePercent to
            /// xs:decimal.
            /// </summary>
            [SpecialName]
            internal List<object> gpy(EvalContext c440)
            {
                return RT.Call(c440, "xs:decimal", new List<object>[]
                {
                    RT.Axis(
                      RT.Dot(c440), c440, "child", "name", "RateApplicablePercent", "ram", null
                    )
                });
            }

            /// <summary>
            /// Final test of the chain. It checks that abs(basisAmount − calculatedAmountBT131 +
            /// allowancesAmountBT92 − chargesAmountBT99 − logisticChargeAmount) is at most 0.01 ×
            /// (nbLineItems + nbAllowancesOrCharges + nblogisticCharge), allowing one cent per
            /// counted element. basisAmount and calculatedAmountBT131 are not bound by this chain
            /// and must come from the enclosing context.
            /// </summary>
            [SpecialName]
            internal List<object> gpz(EvalContext c438)
            {
                // Worked example: basis 95.02, calculated 100.00, allowances 10.00, charges 5.00
                // and logistics 0 give 95.02 − 100.00 + 10.00 − 5.00 − 0 = 0.02. With 3 lines, 2
                // allowances or charges and 0 logistics charges the tolerance is 0.05, so the
                // check passes. When nothing is counted the tolerance is 0 and the difference must
                // be exactly zero. The tolerance factor is a decimal literal, so no binary
                // rounding enters the comparison.
                return RT.Cmp("<=", true,
                    RT.Call(c438, "abs", new List<object>[]
                    {
                    RT.Arith("-",
                    RT.Arith("-",
                    RT.Arith("+",
                    RT.Arith("-",
                    RT.Var(c438, "basisAmount"),
                    RT.Var(c438, "calculatedAmountBT131")),
                    RT.Var(c438, "allowancesAmountBT92")),
                    RT.Var(c438, "chargesAmountBT99")), 
                    RT.Var(c438, "logisticChargeAmount")
                    )}), RT.Arith("*",
                RT.D(0.01m),
                RT.Arith("+",
                RT.Arith("+",
                RT.Var(c438, "nbLineItems"),
                RT.Var(c438, "nbAllowancesOrCharges")),
                RT.Var(c438, "nblogisticCharge"))));
            }

            /// <summary>
            /// Selects every SellerTradeParty element anywhere in the document. It applies
            /// descendant-or-self::node() from the root and then child::SellerTradeParty, which is
            /// the same as //ram:SellerTradeParty. The union with the empty sequence adds no nodes,
            /// and as an XPath union the result comes back in document order without duplicates.
            /// </summary>
            [SpecialName]
            internal List<object> gqa(EvalContext c457)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(
                      RT.Axis(
                        RT.Root(c457), c457, "descendant-or-self", "kind", "node", "", null
                      ), c457, "child", "name", "SellerTradeParty", "ram", null
                    ),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns true when the context party has at least one of four identifiers: an ID
            /// child, a GlobalID child, a SpecifiedLegalOrganization/ID, or a
            /// SpecifiedTaxRegistration/ID whose schemeID is VA.
            /// </summary>
            [SpecialName]
            internal List<object> gqb(EvalContext c458)
            {
                // Each path is tested by its effective boolean value, so it is enough for the
                // element to exist, even when its text is empty. || stops at the first identifier
                // found, so the order of the tests changes only how much is evaluated, not the
                // result.
                return 
                  RT.B(RT.EBV(RT.Axis( RT.Dot(c458), c458, "child", "name", "ID", "ram", null )) || 
                       RT.EBV(RT.Axis( RT.Dot(c458), c458, "child", "name", "GlobalID", "ram", null )) ||  
                       RT.EBV(RT.Axis( 
                         RT.Axis(
                            RT.Dot(c458), c458, "child", "name", "SpecifiedLegalOrganization", "ram", null
                           ), c458, "child", "name", "ID", "ram", null
                       )) ||
                       RT.EBV(RT.Axis(
                         RT.Axis(
                            RT.Dot(c458), c458, "child", "name", "SpecifiedTaxRegistration", "ram", null 
                           ), c458, "child", "name", "ID", "ram",
                         new XFunc[]
                         {
                           flx ?? (flx = eud.gqc)
                         }
                       )));
            }

            /// <summary>
            /// Predicate on a tax registration ID. It keeps the ID only when its schemeID attribute
            /// equals 'VA'. An ID without schemeID yields an empty attribute sequence, so the
            /// comparison is false and that ID does not satisfy gqb.
            /// </summary>
            [SpecialName]
            internal List<object> gqc(EvalContext c459)
            {
                return RT.Cmp("=", false,
                    RT.Axis( RT.Dot(c459), c459, "attribute", "name", "schemeID", "", null),
                    RT.S("VA"));
            }
        }
    }
}
