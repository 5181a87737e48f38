/*
 * Checks the monetary totals of an invoice XML tree: that its totals add up and that selected
 * amounts carry at most two decimal places. Each method evaluates one XPath-style expression
 * against an EvalContext and returns the result as a List<object>. The larger methods are the
 * checks themselves. The one-line methods are predicates that those checks pass as XFunc
 * delegates. Each delegate is built on first use, kept in its field (kch, kcq and so on) and
 * reused on later evaluations. mcr starts from the document root, while the other checks read
 * children of the current context item, so the caller must place the context on the element that
 * holds those amounts.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;

    internal partial class FX_BASIC : CompiledRuleSet {

        internal sealed partial class fq {

            /// <summary>
            /// Grand-total rule, read as: (exactly one TaxTotalAmount in $Currency and
            /// GrandTotalAmount = round((TaxBasisTotalAmount + that tax total) * 100) div 100) or
            /// GrandTotalAmount = TaxBasisTotalAmount. The "!A ? B : true" shape is how "A or B" is
            /// written here. When A holds, the fallback comparison is never built.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcr(EvalContext context) {
                // Example: TaxBasisTotalAmount 100.00 and a single TaxTotalAmount 19.00 in
                // $Currency give (119.00 * 100) = 11900, rounded 11900, div 100 = 119. A
                // GrandTotalAmount of 119.00 passes on the first branch. With no tax total in
                // $Currency, count is 0, so GrandTotalAmount must equal TaxBasisTotalAmount, e.g.
                // 100.00 = 100.00. Every operand path repeats the full route from the root through
                // CrossIndustryInvoice, SupplyChainTradeTransaction,
                // ApplicableHeaderTradeSettlement and the monetary summation. A change to that
                // route has to be made in every copy.
                return RT.B((!RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                            (XFunc)((kch == null) ? (kch = new XFunc(jpd.mcs)) : (kch))
                                        })
                            }), RT.I(decimal.One)))) ? RT.EBV(RT.Cmp("=", false, RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "GrandTotalAmount", "ram", null), context, new XFunc[] {
                                            (XFunc)((kci == null) ? (kci = new XFunc(jpd.mct)) : (kci))
                                        })
                            }), RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                                RT.Arith("*", RT.Arith("+", RT.Call(context, "xs:decimal", new List<object>[] {
                                                RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxBasisTotalAmount", "ram", null), context, new XFunc[] {
                                                            (XFunc)((kcj == null) ? (kcj = new XFunc(jpd.mcu)) : (kcj))
                                                        })
                                            }), RT.Call(context, "xs:decimal", new List<object>[] {
                                                RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                                            (XFunc)((kck == null) ? (kck = new XFunc(jpd.mcv)) : (kck))
                                                        }), context, new XFunc[] {
                                                            (XFunc)((kcl == null) ? (kcl = new XFunc(jpd.mcw)) : (kcl))
                                                        })
                                            })), RT.I(new decimal(100)))
                            }), RT.I(new decimal(100))))) : false))) ? RT.EBV(RT.Cmp("=", false, RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "GrandTotalAmount", "ram", null), context, new XFunc[] {
                                            (XFunc)((kcm == null) ? (kcm = new XFunc(jpd.mcx)) : (kcm))
                                        })
                            }), RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxBasisTotalAmount", "ram", null), context, new XFunc[] {
                                            (XFunc)((kcn == null) ? (kcn = new XFunc(jpd.mcy)) : (kcn))
                                        })
                            }))) : true);
            }

            /// <summary>
            /// Predicate for the count in mcr. It keeps a TaxTotalAmount only when its currencyID
            /// attribute equals the $Currency variable, so the count ignores tax totals stated in
            /// other currencies.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcs(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "Currency"));
            }

            /// <summary>
            /// The number 1 used as a predicate selects the first node by position in XPath. Here
            /// it narrows GrandTotalAmount to one item before xs:decimal converts it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mct(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// Positional [1] on TaxBasisTotalAmount, so the sum in mcr adds a single basis value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcu(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// Same currency filter as mcs, repeated for the TaxTotalAmount that is added to the
            /// basis. The summed tax total is therefore the one in $Currency, matching what the
            /// count tested.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcv(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Var(context, "Currency"));
            }

            /// <summary>
            /// Applied after the currency filter, this positional [1] takes the first matching tax
            /// total. After a count of exactly one, that is the only match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcw(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// First GrandTotalAmount for the fallback equality in mcr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcx(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// First TaxBasisTotalAmount for the fallback equality in mcr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcy(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// Due-amount rule, read as four alternatives, any of which passes. (1)
            /// DuePayableAmount = GrandTotalAmount - TotalPrepaidAmount + RoundingAmount. (2) Due =
            /// Grand + Rounding with no TotalPrepaidAmount element. (3) Due = Grand - Prepaid with
            /// no RoundingAmount element. (4) Due = Grand with neither element present. The later
            /// branches spell out the cases where optional amounts are missing, each requiring that
            /// the skipped element is absent via not().
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mcz(EvalContext context) {
                // Example for the first alternative: GrandTotalAmount 119.00, TotalPrepaidAmount
                // 19.00, RoundingAmount 0.01 give (119.00 - 19.00) + 0.01 = 100.01, which
                // DuePayableAmount must equal. The subtraction is built before the addition, so
                // the expression is (Grand - Prepaid) + Rounding. All operands are children of the
                // context item, not paths from the root.
                return RT.B((!RT.EBV(RT.B((!RT.EBV(RT.B((!RT.EBV(RT.Cmp("=", false, RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "DuePayableAmount", "ram", new XFunc[] {
                                            (XFunc)((kcq == null) ? (kcq = new XFunc(jpd.mda)) : (kcq))
                                        })
                            }), RT.Arith("+", RT.Arith("-", RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", new XFunc[] {
                                            (XFunc)((kcr == null) ? (kcr = new XFunc(jpd.mdb)) : (kcr))
                                        })
                            }), RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TotalPrepaidAmount", "ram", new XFunc[] {
                                            (XFunc)((kcs == null) ? (kcs = new XFunc(jpd.mdc)) : (kcs))
                                        })
                            })), RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RoundingAmount", "ram", new XFunc[] {
                                            (XFunc)((kct == null) ? (kct = new XFunc(jpd.mdd)) : (kct))
                                        })
                            }))))) ? RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "DuePayableAmount", "ram", new XFunc[] {
                                            (XFunc)((kcu == null) ? (kcu = new XFunc(jpd.mde)) : (kcu))
                                        })
                            }), RT.Arith("+", RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", new XFunc[] {
                                            (XFunc)((kcv == null) ? (kcv = new XFunc(jpd.mdf)) : (kcv))
                                        })
                            }), RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RoundingAmount", "ram", new XFunc[] {
                                            (XFunc)((kcw == null) ? (kcw = new XFunc(jpd.mdg)) : (kcw))
                                        })
                            }))))) ? RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TotalPrepaidAmount", "ram", null)
                            })) : false)) : true))) ? RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "DuePayableAmount", "ram", new XFunc[] {
                                            (XFunc)((kcx == null) ? (kcx = new XFunc(jpd.mdh)) : (kcx))
                                        })
                            }), RT.Arith("-", RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", new XFunc[] {
                                            (XFunc)((kcy == null) ? (kcy = new XFunc(jpd.mdi)) : (kcy))
                                        })
                            }), RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TotalPrepaidAmount", "ram", new XFunc[] {
                                            (XFunc)((kcz == null) ? (kcz = new XFunc(jpd.mdj)) : (kcz))
                                        })
                            }))))) ? RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RoundingAmount", "ram", null)
                            })) : false)) : true))) ? RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "DuePayableAmount", "ram", new XFunc[] {
                                            (XFunc)((kda == null) ? (kda = new XFunc(jpd.mdk)) : (kda))
                                        })
                            }), RT.Call(context, "xs:decimal", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", new XFunc[] {
                                            (XFunc)((kdb == null) ? (kdb = new XFunc(jpd.mdl)) : (kdb))
                                        })
                            })))) ? RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TotalPrepaidAmount", "ram", null)
                            })) : false))) ? RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RoundingAmount", "ram", null)
                            })) : false)) : true);
            }

            /// <summary>
            /// mda to mdd are the positional [1] predicates for the first alternative of mcz, in
            /// operand order: DuePayableAmount, GrandTotalAmount, TotalPrepaidAmount,
            /// RoundingAmount. Each makes xs:decimal receive the first element of that name.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mda(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdb(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdc(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// RoundingAmount operand of the first alternative in mcz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdd(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// mde to mdg serve the second alternative of mcz (Due, Grand, Rounding), which applies
            /// when no TotalPrepaidAmount is present.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mde(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdf(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdg(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// mdh to mdj serve the third alternative of mcz (Due, Grand, Prepaid), which applies
            /// when no RoundingAmount is present.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdh(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdi(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdj(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// mdk and mdl serve the last alternative of mcz, a plain DuePayableAmount =
            /// GrandTotalAmount comparison used when both optional amounts are absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdk(EvalContext context) {
                return RT.I(decimal.One);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdl(EvalContext context) {
                return RT.I(decimal.One);
            }

            /// <summary>
            /// Decimal-places check on LineTotalAmount. It takes the text after the first "." and
            /// requires its length to be at most 2. For example, "12.345" leaves "345" (length 3)
            /// and fails, "12.34" passes, and "12" has nothing after a point and passes. The check
            /// counts characters, so "12.50" is accepted with its trailing zero.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdm(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {
                            RT.Call(context, "substring-after", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null),
                                        RT.S(".")
                                    })
                        }), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Same two-decimal text check as mdm, applied to AllowanceTotalAmount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdn(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {
                            RT.Call(context, "substring-after", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "AllowanceTotalAmount", "ram", null),
                                        RT.S(".")
                                    })
                        }), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Same two-decimal text check, applied to ChargeTotalAmount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdo(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {
                            RT.Call(context, "substring-after", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "ChargeTotalAmount", "ram", null),
                                        RT.S(".")
                                    })
                        }), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Same two-decimal text check, applied to TaxBasisTotalAmount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdp(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {
                            RT.Call(context, "substring-after", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "TaxBasisTotalAmount", "ram", null),
                                        RT.S(".")
                                    })
                        }), RT.I(new decimal(2)));
            }

            /// <summary>
            /// Passes when the context has no TaxTotalAmount child. Otherwise it passes when the
            /// TaxTotalAmount children filtered by mdr form a non-empty sequence, so at least one
            /// tax total has to satisfy mdr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdq(EvalContext context) {
                return RT.B((RT.EBV(RT.Call(context, "not", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "TaxTotalAmount", "ram", null)
                        }))) ? true : RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                    (XFunc)((kdi == null) ? (kdi = new XFunc(jpd.mdr)) : (kdi))
                                })));
            }

            /// <summary>
            /// A tax total passes if its currencyID differs from InvoiceCurrencyCode. If the
            /// currency matches, its value must survive rounding to cents: 19.12 gives 1912 div 100
            /// = 19.12 and passes, while 19.123 gives round(1912.3) = 1912, i.e. 19.12 ≠ 19.123,
            /// and fails. Unlike mdm, this compares numbers, so the trailing zero in "19.120"
            /// passes. InvoiceCurrencyCode is read by a full path from the root, not from the
            /// $Currency variable that mcr uses.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mdr(EvalContext context) {
                return RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null)))) ? RT.EBV(RT.Cmp("=", false, RT.Dot(context), RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                            RT.Arith("*", RT.Dot(context), RT.I(new decimal(100)))
                        }), RT.I(new decimal(100))))) : false))) || RT.EBV(RT.Call(context, "not", new List<object>[] {
                        RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null))
                    })));
            }

            /// <summary>
            /// Two-decimal text check, as in mdm, applied to GrandTotalAmount under the current
            /// context item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> mds(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {
                            RT.Call(context, "substring-after", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", null),
                                        RT.S(".")
                                    })
                        }), RT.I(new decimal(2)));
            }
        }
    }
}
