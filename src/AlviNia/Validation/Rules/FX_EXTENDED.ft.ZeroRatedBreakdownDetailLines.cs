/*
 * Evaluates, for one tax breakdown element, a chain of nested variable bindings over a Cross
 * Industry Invoice document. The chain ends in a tolerance check that the element's basis amount
 * reconciles with line, allowance, charge and logistics totals at the same rate. Each binding
 * method computes a value by navigating from the document root or the context node, binds it under
 * a name, and passes control to the next method through an XFunc delegate that is created on first
 * use and cached in a field. Later steps read earlier values with RT.Var, so the order wfe, wff,
 * wfg, wfh, wfi and wem, weq, wet, wew, wfa, wfd must hold. Predicate methods select elements
 * whose tax category and RateApplicablePercent match the bound $rate, and small helper methods
 * project one child element to xs:decimal.
 */
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.Xsl;
namespace AlviNia.Validation.Rules {
internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
/// <summary>
/// Binds chargesAmountBT99 to the total of header charges in category S whose rate, exemption
/// reason code and exemption reason text all match the bound values, then continues into wem. The
/// total is rounded to two decimals by multiplying by 100, rounding, dividing by 100 and casting to
/// xs:decimal. For example, charges of 7.125 and 5.219 sum to 12.344, times 100 is 1234.4, round
/// gives 1234, and the result is 12.34.
/// </summary>
internal List<object> wei(EvalContext ctx) {
                // The FilterStep with wel turns each charge selected by wej into its ActualAmount
                // as a decimal before sum runs. An empty selection sums to zero, so the bound
                // value is 0 rather than empty.
                return RT.ForEach(ctx, "chargesAmountBT99", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] {
                                                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                                pgb ?? (pgb = new XFunc(nps.wej))
                                                            }), ctx, pgc ?? (pgc
                                                            = new XFunc(nps.wel)), null)
                                                }), RT.I(100M))
                                    }), RT.I(100M))
                        }), pgu ?? (pgu = new XFunc(nps.wem)));
            }
            
/// <summary>
/// All five conditions are joined with short-circuit &amp;&amp;, so later comparisons are skipped
/// once one fails. The conditions are: ChargeIndicator/Indicator equals true(), CategoryCode is
/// "S", the rate equals $rate, and the whitespace-normalized ExemptionReasonCode and
/// ExemptionReason equal $exempReasonCode and $exempReasonText. Normalizing here mirrors the
/// normalize-space used when those two variables were bound in wfg and wff, so extra spaces do not
/// break a match.
/// </summary>
internal List<object> wej(EvalContext ctx) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pga ?? (pga = new XFunc(nps.wek)), null), RT.Var(ctx, "rate"))))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
                                }), RT.Var(ctx, "exempReasonCode"))))) && RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)
                            }), RT.Var(ctx, "exempReasonText"))));
            }
            
/// <summary>
/// Casts RateApplicablePercent to xs:decimal so the comparison with $rate in wej is numeric; for
/// example "20" and "20.00" compare equal.
/// </summary>
internal List<object> wek(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                    });
            }
            
/// <summary>
/// Yields one charge's ActualAmount as xs:decimal, the value that wei sums.
/// </summary>
internal List<object> wel(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
                    });
            }
            
/// <summary>
/// Binds chargesAmountBT99ini using the same round-to-cents sum as wei, but selects charges with
/// wen, which matches category Z and rate only and does not compare exemption reasons. It then
/// continues into weq.
/// </summary>
internal List<object> wem(EvalContext ctx) {
                return RT.ForEach(ctx, "chargesAmountBT99ini", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] {
                                                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                                pge ?? (pge = new XFunc(nps.wen))
                                                            }), ctx, pgf ?? (pgf
                                                            = new XFunc(nps.wep)), null)
                                                }), RT.I(100M))
                                    }), RT.I(100M))
                        }), pgt ?? (pgt = new XFunc(nps.weq)));
            }
            
/// <summary>
/// A node passes when its charge indicator is true, CategoryCode is "Z" and the rate equals $rate.
/// Because the indicator must be true, allowances, whose indicator is false, stay out of
/// chargesAmountBT99ini.
/// </summary>
internal List<object> wen(EvalContext ctx) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pgd ?? (pgd = new XFunc(nps.weo)), null), RT.Var(ctx, "rate"))));
            }
            
/// <summary>
/// Casts the rate to decimal for the $rate comparison in wen.
/// </summary>
internal List<object> weo(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                    });
            }
            
/// <summary>
/// Yields a charge's ActualAmount as decimal for the sum in wem.
/// </summary>
internal List<object> wep(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)
                    });
            }
            
/// <summary>
/// Binds nbLineItemsini to the count of line items selected by wer. The count is cast to xs:decimal
/// so that wfd can add it to the other counts. It then continues into wet.
/// </summary>
internal List<object> weq(EvalContext ctx) {
                return RT.ForEach(ctx, "nbLineItemsini", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Call(ctx, "count", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                            pgh ?? (pgh = new XFunc(nps.wer))
                                        })
                                })
                        }), pgs ?? (pgs = new XFunc(nps.wet)));
            }
            
/// <summary>
/// A line counts when it either has no LineStatusReasonCode or has the code "DETAIL", and its line
/// ApplicableTradeTax has CategoryCode "Z" and a rate equal to $rate. Because the not() test comes
/// first, lines without a status code pass without the string comparison.
/// </summary>
internal List<object> wer(EvalContext ctx) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.Call(ctx, "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null)
                            })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AssociatedDocumentLineDocument", "ram", null), ctx, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, pgg ?? (pgg = new XFunc(nps.wes)), null), RT.Var(ctx, "rate"))));
            }
            
/// <summary>
/// Casts the line tax rate to decimal for the $rate comparison in wer.
/// </summary>
internal List<object> wes(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                    });
            }
            
/// <summary>
/// Binds nbAllowancesOrChargesini to the count of header allowance or charge elements selected by
/// weu, then continues into wew.
/// </summary>
internal List<object> wet(EvalContext ctx) {
                return RT.ForEach(ctx, "nbAllowancesOrChargesini", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Call(ctx, "count", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                            pgj ?? (pgj = new XFunc(nps.weu))
                                        })
                                })
                        }), pgr ?? (pgr = new XFunc(nps.wew)));
            }
            
/// <summary>
/// Unlike wen, this test has no ChargeIndicator condition, so it counts both allowances and charges
/// that have category Z and rate $rate.
/// </summary>
internal List<object> weu(EvalContext ctx) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, pgi ?? (pgi = new XFunc(nps.wev)), null), RT.Var(ctx, "rate"))));
            }
            
/// <summary>
/// Casts the rate to decimal for the $rate comparison in weu.
/// </summary>
internal List<object> wev(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                    });
            }
            
/// <summary>
/// Binds logisticChargeAmountini to the AppliedAmount values of the SpecifiedLogisticsServiceCharge
/// elements selected by wex. The values are summed and rounded to two decimals in the same way as
/// in wei. It then continues into wfa.
/// </summary>
internal List<object> wew(EvalContext ctx) {
                return RT.ForEach(ctx, "logisticChargeAmountini", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] {
                                                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                                                                pgl ?? (pgl = new XFunc(nps.wex))
                                                            }), ctx, pgm ?? (pgm
                                                            = new XFunc(nps.wez)), null)
                                                }), RT.I(100M))
                                    }), RT.I(100M))
                        }), pgq ?? (pgq = new XFunc(nps.wfa)));
            }
            
/// <summary>
/// Selects logistics charges with category Z and rate $rate. It reads them from AppliedTradeTax,
/// because these elements carry their tax there rather than in CategoryTradeTax.
/// </summary>
internal List<object> wex(EvalContext ctx) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, pgk ?? (pgk = new XFunc(nps.wey)), null), RT.Var(ctx, "rate"))));
            }
            
/// <summary>
/// Casts the logistics tax rate to decimal for wex.
/// </summary>
internal List<object> wey(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                    });
            }
            
/// <summary>
/// Yields AppliedAmount as decimal for the sum in wew.
/// </summary>
internal List<object> wez(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedAmount", "ram", null)
                    });
            }
            
/// <summary>
/// Binds nblogisticChargeini to the count of logistics charges selected by wfb, then evaluates the
/// final check in wfd with all counts and amounts in scope.
/// </summary>
internal List<object> wfa(EvalContext ctx) {
                return RT.ForEach(ctx, "nblogisticChargeini", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Call(ctx, "count", new List<object>[] {
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                                            pgo ?? (pgo = new XFunc(nps.wfb))
                                        })
                                })
                        }), pgp ?? (pgp = new XFunc(nps.wfd)));
            }
            
/// <summary>
/// Uses the same conditions as wex, so the logistics count and the logistics total cover the same
/// elements.
/// </summary>
internal List<object> wfb(EvalContext ctx) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, pgn ?? (pgn = new XFunc(nps.wfc)), null), RT.Var(ctx, "rate"))));
            }
            
/// <summary>
/// Casts the rate to decimal for the $rate comparison in wfb.
/// </summary>
internal List<object> wfc(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                    });
            }
            
internal List<object> wfd(EvalContext ctx) {
                return RT.Cmp("<=", true, RT.Call(ctx, "abs", new List<object>[] {
                            RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131ini")), RT.Var(ctx, "allowancesAmountBT92ini")), RT.Var(ctx, "chargesAmountBT99ini")), RT.Var(ctx, "logisticChargeAmountini"))
                        }), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItemsini"), RT.Var(ctx, "nbAllowancesOrChargesini")), RT.Var(ctx, "nblogisticChargeini"))));
            }
            
/// <summary>
/// Starts the binding chain for the context element: binds $rate to its RateApplicablePercent as
/// xs:decimal, the value every rate predicate above compares against, then continues into wff.
/// </summary>
internal List<object> wfe(EvalContext ctx) {
                return RT.ForEach(ctx, "rate", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)
                        }), pig ?? (pig = new XFunc(nps.wff)));
            }
            
/// <summary>
/// Binds exempReasonText to the whitespace-normalized ExemptionReason of the context element; wej
/// compares against it.
/// </summary>
internal List<object> wff(EvalContext ctx) {
                return RT.ForEach(ctx, "exempReasonText", RT.Call(ctx, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReason", "ram", null)
                        }), pif ?? (pif = new XFunc(nps.wfg)));
            }
            
/// <summary>
/// Binds exempReasonCode to the whitespace-normalized ExemptionReasonCode of the context element;
/// wej compares against it.
/// </summary>
internal List<object> wfg(EvalContext ctx) {
                return RT.ForEach(ctx, "exempReasonCode", RT.Call(ctx, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReasonCode", "ram", null)
                        }), pid ?? (pid = new XFunc(nps.wfh)));
            }
            
/// <summary>
/// Binds basisAmount to the context element's BasisAmount as decimal; it is the leading term of the
/// difference checked in wfd.
/// </summary>
internal List<object> wfh(EvalContext ctx) {
                return RT.ForEach(ctx, "basisAmount", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount", "ram", null)
                        }), pic ?? (pic = new XFunc(nps.wfi)));
            }
            
/// <summary>
/// Binds calculatedAmountBT131 to the rounded-to-cents sum over the line monetary summations of
/// line items. Items are filtered by wfj, their settlements by wfk, and each summation is projected
/// through wfm before summing. It then continues into wfn.
/// </summary>
internal List<object> wfi(EvalContext ctx) {
                return RT.ForEach(ctx, "calculatedAmountBT131", RT.Call(ctx, "xs:decimal", new List<object>[] {
                            RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] {
                                                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                                                phc ?? (phc = new XFunc(nps.wfj))
                                                            }), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {
                                                            phe ?? (phe = new XFunc(nps.wfk))
                                                        }), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), ctx, phf ?? (phf
                                                            = new XFunc(nps.wfm)), null)
                                                }), RT.I(100M))
                                    }), RT.I(100M))
                        }), pib ?? (pib = new XFunc(nps.wfn)));
            }
        }
    }
}
