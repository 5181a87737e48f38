/*
 * Checks one invoice tax node (whose children supply a rate, exemption reason and basis amount)
 * against totals recomputed from the whole document. Those totals cover lines, header allowances
 * and logistics service charges under tax category "AE" at the same rate, and the check passes
 * when they agree within a per-item tolerance. The methods form chains of nested RT.ForEach
 * bindings: each computes one value, binds it to a variable name in the EvalContext and passes
 * control to the next method, so later methods read earlier results through RT.Var. Each sum is
 * rounded to two decimals by multiplying by 100, rounding and dividing by 100. Predicates and
 * projections are wrapped in XFunc delegates held in fields and reused after their first creation.
 * The final test, uqx, accepts either the plain set of totals or a set suffixed "ini" whose
 * logistics charges match only category and rate.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Resources;
    using System.Security.Cryptography;


    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
            /// <summary>
            /// Binds logisticChargeAmount to the rounded sum of AppliedAmount over the header's
            /// logistics service charges that uqk accepts, then continues with uqn. Example:
            /// applied amounts 10.004 and 5.5 sum to 15.504; times 100 is 1550.4, round gives 1550,
            /// and divided by 100 gives 15.5.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqj(EvalContext c34) {
                // The path starts at RT.Root, so charges are gathered from the whole document
                // rather than below the context node; the rounded result is cast to xs:decimal
                // before it is bound.
                return RT.ForEach(c34, "logisticChargeAmount", RT.Call(c34, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(c34, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(c34, "sum", new List<object>[] {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c34), c34, "child", "name", "CrossIndustryInvoice", "rsm", null), c34, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c34, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c34, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                                    (nrp ?? (nrp = new XFunc(ft.nps.uqk)))
                                }), c34, (nrq ?? (nrq = new XFunc(ft.nps.uqm))), null)
                        }), RT.I(100))
                    }), RT.I(100))
                }), (nsb ?? (nsb = new XFunc(ft.nps.uqn))));
            }
            
            /// <summary>
            /// Keeps a logistics charge only when all four checks hold: its AppliedTradeTax
            /// category is "AE", its rate (converted by uql) equals $rate, and its
            /// ExemptionReasonCode and ExemptionReason, after normalize-space, equal
            /// $exempReasonCode and $exempReasonText. The C# &amp;&amp; chain stops at the first
            /// failing check.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqk(EvalContext c46) {
                // Both sides of the exemption comparisons pass through normalize-space (the
                // variables in ura and uqz), so values that differ only in surrounding or repeated
                // whitespace still match.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c46), c46, "child", "name", "AppliedTradeTax", "ram", null), c46, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && (RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c46), c46, "child", "name", "AppliedTradeTax", "ram", null), c46, (nro ?? (nro = new XFunc(ft.nps.uql))), null), RT.Var(c46, "rate"))) && ((RT.EBV(RT.Cmp("=", false, RT.Call(c46, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c46), c46, "child", "name", "AppliedTradeTax", "ram", null), c46, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(c46, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c46, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c46), c46, "child", "name", "AppliedTradeTax", "ram", null), c46, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(c46, "exempReasonText"))))))));
            }
            
            /// <summary>
            /// Converts the tax's RateApplicablePercent to xs:decimal so it compares numerically
            /// with $rate, which uqy converted the same way; a written 20.00 and 20 then compare
            /// equal.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uql(EvalContext c47) {
                return RT.Call(c47, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c47), c47, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
            
            /// <summary>
            /// Projects each charge accepted by uqk to its AppliedAmount as xs:decimal, giving the
            /// values that uqj sums.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqm(EvalContext c48) {
                return RT.Call(c48, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c48), c48, "child", "name", "AppliedAmount", "ram", null)
                });
            }
            
            /// <summary>
            /// Same computation as uqj, but bound to logisticChargeAmountini and filtered with uqo,
            /// which drops the exemption code and text checks, so this total can include charges
            /// that uqj leaves out; continues with uqr.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqn(EvalContext c35) {
                return RT.ForEach(c35, "logisticChargeAmountini", RT.Call(c35, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(c35, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(c35, "sum", new List<object>[] {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c35), c35, "child", "name", "CrossIndustryInvoice", "rsm", null), c35, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c35, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c35, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                                    (nrs ?? (nrs = new XFunc(ft.nps.uqo)))
                                }), c35, (nrt ?? (nrt = new XFunc(ft.nps.uqq))), null)
                        }), RT.I(100))
                    }), RT.I(100))
                }), (nsa ?? (nsa = new XFunc(ft.nps.uqr))));
            }
            
            /// <summary>
            /// Checks category "AE" and rate only; this is the looser predicate behind the ini
            /// logistics total.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqo(EvalContext c43) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c43), c43, "child", "name", "AppliedTradeTax", "ram", null), c43, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c43), c43, "child", "name", "AppliedTradeTax", "ram", null), c43, (nrr ?? (nrr = new XFunc(ft.nps.uqp))), null), RT.Var(c43, "rate")))));
            }
            
            /// <summary>
            /// Rate conversion for uqo, the same expression as uql but reached through its own
            /// cached delegate nrr.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqp(EvalContext c44) {
                return RT.Call(c44, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c44), c44, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
            
            /// <summary>
            /// AppliedAmount projection for the ini logistics sum, the same expression as uqm.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqq(EvalContext c45) {
                return RT.Call(c45, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c45), c45, "child", "name", "AppliedAmount", "ram", null)
                });
            }
            
            /// <summary>
            /// Binds nblogisticCharge to the number of logistics charges that pass uqs, then
            /// continues with uqu. The count feeds the tolerance in uqx, so each matching charge
            /// widens the allowed difference by 0.01.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqr(EvalContext c36) {
                // count gives 0 when no charge matches, which leaves the tolerance to line items
                // and allowances or charges alone.
                return RT.ForEach(c36, "nblogisticCharge", RT.Call(c36, "xs:decimal", new List<object>[] {
                    RT.Call(c36, "count", new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c36), c36, "child", "name", "CrossIndustryInvoice", "rsm", null), c36, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c36, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c36, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                                (nrv ?? (nrv = new XFunc(ft.nps.uqs)))
                            })
                    })
                }), (nrz ?? (nrz = new XFunc(ft.nps.uqu))));
            }
            
            /// <summary>
            /// Same four checks as uqk, written out separately; a change to one must be repeated in
            /// the other, or nblogisticCharge will count different charges than
            /// logisticChargeAmount sums.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqs(EvalContext c41) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c41), c41, "child", "name", "AppliedTradeTax", "ram", null), c41, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && (RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c41), c41, "child", "name", "AppliedTradeTax", "ram", null), c41, (nru ?? (nru = new XFunc(ft.nps.uqt))), null), RT.Var(c41, "rate"))) && ((RT.EBV(RT.Cmp("=", false, RT.Call(c41, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c41), c41, "child", "name", "AppliedTradeTax", "ram", null), c41, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(c41, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c41, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c41), c41, "child", "name", "AppliedTradeTax", "ram", null), c41, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(c41, "exempReasonText"))))))));
            }
            
            /// <summary>
            /// Rate conversion used by uqs.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqt(EvalContext c42) {
                return RT.Call(c42, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c42), c42, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
            
            /// <summary>
            /// Binds nblogisticChargeini to the count of charges passing uqv, so the ini tolerance
            /// counts the same charges that logisticChargeAmountini sums; then runs the final test
            /// uqx.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqu(EvalContext c37) {
                return RT.ForEach(c37, "nblogisticChargeini", RT.Call(c37, "xs:decimal", new List<object>[] {
                    RT.Call(c37, "count", new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c37), c37, "child", "name", "CrossIndustryInvoice", "rsm", null), c37, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c37, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c37, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                                (nrx ?? (nrx = new XFunc(ft.nps.uqv)))
                            })
                    })
                }), (nry ?? (nry = new XFunc(ft.nps.uqx))));
            }
            
            /// <summary>
            /// Category and rate only, mirroring uqo so the ini count matches the ini sum.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqv(EvalContext c39) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "AppliedTradeTax", "ram", null), c39, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c39), c39, "child", "name", "AppliedTradeTax", "ram", null), c39, (nrw ?? (nrw = new XFunc(ft.nps.uqw))), null), RT.Var(c39, "rate")))));
            }
            
            /// <summary>
            /// Rate conversion used by uqv.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqw(EvalContext c40) {
                return RT.Call(c40, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c40), c40, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqx(EvalContext c38) {
                // The non-ini balance is evaluated first; the || means the ini balance is
                // evaluated only when that one fails, and either passing is enough.
                return RT.B(((RT.EBV(RT.Cmp("<=", true, RT.Call(c38, "abs", new List<object>[] {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c38, "basisAmount"), RT.Var(c38, "calculatedAmountBT131")), RT.Var(c38, "allowancesAmountBT92")), RT.Var(c38, "chargesAmountBT99")), RT.Var(c38, "logisticChargeAmount"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c38, "nbLineItems"), RT.Var(c38, "nbAllowancesOrCharges")), RT.Var(c38, "nblogisticCharge")))))) || RT.EBV(RT.Cmp("<=", true, RT.Call(c38, "abs", new List<object>[] {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c38, "basisAmount"), RT.Var(c38, "calculatedAmountBT131ini")), RT.Var(c38, "allowancesAmountBT92ini")), RT.Var(c38, "chargesAmountBT99ini")), RT.Var(c38, "logisticChargeAmountini"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c38, "nbLineItemsini"), RT.Var(c38, "nbAllowancesOrChargesini")), RT.Var(c38, "nblogisticChargeini")))))));
            }
            
            /// <summary>
            /// Starts the chain for one context node: binds rate to its RateApplicablePercent as
            /// xs:decimal, then continues with uqz. Every category and rate filter in this file
            /// compares against this $rate.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqy(EvalContext c77) {
                return RT.ForEach(c77, "rate", RT.Call(c77, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c77), c77, "child", "name", "RateApplicablePercent", "ram", null)
                }), (nty ?? (nty = new XFunc(ft.nps.uqz))));
            }
            
            /// <summary>
            /// Binds exempReasonText to the context node's ExemptionReason after normalize-space,
            /// then continues with ura; uqk and uqs compare charge exemption text against it.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> uqz(EvalContext c78) {
                return RT.ForEach(c78, "exempReasonText", RT.Call(c78, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Dot(c78), c78, "child", "name", "ExemptionReason", "ram", null)
                }), (ntx ?? (ntx = new XFunc(ft.nps.ura))));
            }
            
            /// <summary>
            /// Binds exempReasonCode the same way from ExemptionReasonCode, then continues with
            /// urb.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> ura(EvalContext c79) {
                return RT.ForEach(c79, "exempReasonCode", RT.Call(c79, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Dot(c79), c79, "child", "name", "ExemptionReasonCode", "ram", null)
                }), (ntw ?? (ntw = new XFunc(ft.nps.urb))));
            }
            
            /// <summary>
            /// Binds basisAmount, the context node's BasisAmount as xs:decimal, which uqx balances
            /// against the recomputed totals; continues with urc.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urb(EvalContext c80) {
                return RT.ForEach(c80, "basisAmount", RT.Call(c80, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c80), c80, "child", "name", "BasisAmount", "ram", null)
                }), (ntv ?? (ntv = new XFunc(ft.nps.urc))));
            }
            
            /// <summary>
            /// Binds calculatedAmountBT131ini to the rounded sum of LineTotalAmount over invoice
            /// lines that pass urd and whose line settlement passes ure, then continues with urh.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urc(EvalContext c81) {
                // The line step is filtered by status (urd) and the settlement step by category
                // and rate (ure) before the monetary summation is reached, so a line failing
                // either filter adds nothing to the sum.
                return RT.ForEach(c81, "calculatedAmountBT131ini", RT.Call(c81, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(c81, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(c81, "sum", new List<object>[] {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c81), c81, "child", "name", "CrossIndustryInvoice", "rsm", null), c81, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c81, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                    (nsr ?? (nsr = new XFunc(ft.nps.urd)))
                                }), c81, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {
                                    (nst ?? (nst = new XFunc(ft.nps.ure)))
                                }), c81, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c81, (nsu ?? (nsu = new XFunc(ft.nps.urg))), null)
                        }), RT.I(100))
                    }), RT.I(100))
                }), (ntu ?? (ntu = new XFunc(ft.nps.urh))));
            }
            
            /// <summary>
            /// Keeps a line when its AssociatedDocumentLineDocument has no LineStatusReasonCode or
            /// that code equals "DETAIL"; any other status code excludes the line.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urd(EvalContext c108) {
                return RT.B(((RT.EBV(RT.Call(c108, "not", new List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c108), c108, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c108, "child", "name", "LineStatusReasonCode", "ram", null)
                }))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c108), c108, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c108, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))));
            }
            
            /// <summary>
            /// Keeps a line settlement whose ApplicableTradeTax has category "AE" and a rate equal
            /// to $rate; exemption code and text are not checked for lines.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> ure(EvalContext c109) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c109), c109, "child", "name", "ApplicableTradeTax", "ram", null), c109, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c109), c109, "child", "name", "ApplicableTradeTax", "ram", null), c109, (nss ?? (nss = new XFunc(ft.nps.urf))), null), RT.Var(c109, "rate")))));
            }
            
            /// <summary>
            /// Rate conversion used by ure.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urf(EvalContext c110) {
                return RT.Call(c110, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c110), c110, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
            
            /// <summary>
            /// Projects each selected line summation to its LineTotalAmount as xs:decimal for the
            /// sum in urc.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urg(EvalContext c111) {
                return RT.Call(c111, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c111), c111, "child", "name", "LineTotalAmount", "ram", null)
                });
            }
            
            /// <summary>
            /// Binds allowancesAmountBT92ini to the rounded sum of ActualAmount over the header
            /// allowances selected by urj, then continues with urn.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urh(EvalContext c82) {
                return RT.ForEach(c82, "allowancesAmountBT92ini", RT.Call(c82, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(c82, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(c82, "sum", new List<object>[] {
                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c82), c82, "child", "name", "CrossIndustryInvoice", "rsm", null), c82, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c82, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c82, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                    (nsw ?? (nsw = new XFunc(ft.nps.urj)))
                                }), c82, (nsx ?? (nsx = new XFunc(ft.nps.urm))), null)
                        }), RT.I(100))
                    }), RT.I(100))
                }), (ntt ?? (ntt = new XFunc(ft.nps.urn))));
            }
            
            /// <summary>
            /// Selects allowances rather than charges by requiring ChargeIndicator/Indicator to
            /// equal false(), and also requires category "AE" and a rate equal to $rate; all three
            /// checks must hold.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urj(EvalContext c105) {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c105), c105, "child", "name", "ChargeIndicator", "ram", null), c105, "child", "name", "Indicator", "udt", null), RT.Call(c105, "false", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c105), c105, "child", "name", "CategoryTradeTax", "ram", null), c105, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c105), c105, "child", "name", "CategoryTradeTax", "ram", null), c105, (nsv ?? (nsv = new XFunc(ft.nps.urk))), null), RT.Var(c105, "rate")))));
            }
            
            /// <summary>
            /// Rate conversion used by urj.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urk(EvalContext c106) {
                return RT.Call(c106, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c106), c106, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
            
            /// <summary>
            /// Projects each selected allowance to its ActualAmount as xs:decimal for the sum in
            /// urh.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> urm(EvalContext c107) {
                return RT.Call(c107, "xs:decimal", new List<object>[] {
                    RT.Axis(RT.Dot(c107), c107, "child", "name", "ActualAmount", "ram", null)
                });
            }
        }
    }
}
