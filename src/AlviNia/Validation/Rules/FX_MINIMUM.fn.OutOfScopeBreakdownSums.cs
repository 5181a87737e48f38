/*
 * Checks, for a tax breakdown in category "O", that its basis amount agrees with the invoice's
 * line totals, document-level allowances and charges, and logistics service charges, within a
 * cent-per-item tolerance. Each step method computes one value from the invoice XML and binds it
 * under a variable name with RT.ForEach. It then passes control to the next step through an XFunc
 * delegate that is created on first use and kept in a field. The shown steps form two runs: gjn →
 * gjo → gjp → gjq → gjt → gjw, and gja → gjc → gjf → gji → gjk → gjm. gjm reads variables from
 * both runs, so all of them must be bound before it is evaluated. The smaller methods are
 * predicates or amount selectors handed to axis steps and FilterStep.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            /// <summary>
            /// Predicate on a node with a CategoryTradeTax child. It is true only when CategoryCode
            /// is "O" and the whitespace-normalized ExemptionReasonCode and ExemptionReason equal
            /// the bound exempReasonCode and exempReasonText. The &amp;&amp; chain stops at the
            /// first failing test. Both variables must already be bound by gjn and gjo when this
            /// runs.
            /// </summary>
            [SpecialName]
            internal List<object> giz(EvalContext c273)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c273), c273, "child", "name", "CategoryTradeTax", "ram", null), c273, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c273, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c273), c273, "child", "name", "CategoryTradeTax", "ram", null), c273, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(c273, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c273, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c273), c273, "child", "name", "CategoryTradeTax", "ram", null), c273, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(c273, "exempReasonText"))));
            }

            /// <summary>
            /// Counts the header SpecifiedTradeAllowanceCharge entries that gjb keeps, converts the
            /// count to decimal and binds it as nbAllowancesOrChargesini before continuing into
            /// gjc. Example: three header entries, two of them in category O, give 2. The decimal
            /// count is later added to other counts and multiplied by 0.01 in gjm.
            /// </summary>
            [SpecialName]
            internal List<object> gja(EvalContext c260)
            {
                List<object> allowanceCount = RT.Call(c260, "xs:decimal", new List<object>[]
                {
                    RT.Call(c260, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c260), c260, "child", "name", "CrossIndustryInvoice", "rsm", null), c260, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c260, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c260, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                        {
                            fek ?? (fek = new XFunc(eud.gjb))
                        })
                    })
                });
                return RT.ForEach(c260, "nbAllowancesOrChargesini", allowanceCount, fev ?? (fev = new XFunc(eud.gjc)));
            }

            /// <summary>
            /// Filter for gja. An entry is kept when its CategoryTradeTax/CategoryCode equals "O".
            /// Unlike giz, it ignores the charge indicator and the exemption reason.
            /// </summary>
            [SpecialName]
            internal List<object> gjb(EvalContext c272)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c272), c272, "child", "name", "CategoryTradeTax", "ram", null), c272, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Binds logisticChargeAmount and continues into gjf. It takes the logistics service
            /// charges that pass gjd (category O with matching reason code and text), sums their
            /// AppliedAmount and rounds the total to cents.
            /// </summary>
            [SpecialName]
            internal List<object> gjc(EvalContext c261)
            {
                List<object> charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c261), c261, "child", "name", "CrossIndustryInvoice", "rsm", null), c261, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c261, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c261, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                {
                    fel ?? (fel = new XFunc(eud.gjd))
                });
                // Maps each kept charge to its AppliedAmount as a decimal, using the selector gje.
                List<object> amounts = RT.FilterStep(charges, c261, fem ?? (fem = new XFunc(eud.gje)), null);
                // Rounds to two decimals by scaling. A sum of 12.345 becomes 1234.5; XPath round
                // takes halves upward, giving 1235; dividing by 100 gives 12.35. When no charge
                // matches, sum yields 0, so the bound value is 0 rather than empty and the
                // arithmetic in gjm stays defined.
                List<object> rounded = RT.Arith("div", RT.Call(c261, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(c261, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                // The xs:decimal cast keeps the bound amount decimal for the subtractions in gjm.
                return RT.ForEach(c261, "logisticChargeAmount", RT.Call(c261, "xs:decimal", new List<object>[] { rounded }), feu ?? (feu = new XFunc(eud.gjf)));
            }

            /// <summary>
            /// Filter for gjc. It applies the same three tests as giz, but to the AppliedTradeTax
            /// child that logistics service charges carry instead of CategoryTradeTax.
            /// </summary>
            [SpecialName]
            internal List<object> gjd(EvalContext c270)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c270), c270, "child", "name", "AppliedTradeTax", "ram", null), c270, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c270, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c270), c270, "child", "name", "AppliedTradeTax", "ram", null), c270, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(c270, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c270, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c270), c270, "child", "name", "AppliedTradeTax", "ram", null), c270, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(c270, "exempReasonText"))));
            }

            /// <summary>
            /// Selector for gjc's FilterStep: the current charge's AppliedAmount as a decimal.
            /// </summary>
            [SpecialName]
            internal List<object> gje(EvalContext c271)
            {
                return RT.Call(c271, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c271), c271, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds logisticChargeAmountini, computed as in gjc except that the filter gjg tests
            /// only the category code. Charges in category O are therefore summed whatever their
            /// exemption reason. gjm's second alternative uses this looser figure. Continues into
            /// gji.
            /// </summary>
            [SpecialName]
            internal List<object> gjf(EvalContext c262)
            {
                List<object> charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c262), c262, "child", "name", "CrossIndustryInvoice", "rsm", null), c262, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c262, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c262, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                {
                    fen ?? (fen = new XFunc(eud.gjg))
                });
                List<object> amounts = RT.FilterStep(charges, c262, feo ?? (feo = new XFunc(eud.gjh)), null);
                List<object> rounded = RT.Arith("div", RT.Call(c262, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(c262, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                return RT.ForEach(c262, "logisticChargeAmountini", RT.Call(c262, "xs:decimal", new List<object>[] { rounded }), fet ?? (fet = new XFunc(eud.gji)));
            }

            /// <summary>
            /// Filter for gjf: category code "O" only, with no exemption reason comparison.
            /// </summary>
            [SpecialName]
            internal List<object> gjg(EvalContext c268)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c268), c268, "child", "name", "AppliedTradeTax", "ram", null), c268, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            [SpecialName]
            internal List<object> gjh(EvalContext c269)
            {
                return RT.Call(c269, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c269), c269, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds nblogisticCharge, the number of logistics service charges passing gjj, as a
            /// decimal, then continues into gjk. This count widens the tolerance in gjm's first
            /// alternative by 0.01 per charge.
            /// </summary>
            [SpecialName]
            internal List<object> gji(EvalContext c263)
            {
                List<object> chargeCount = RT.Call(c263, "xs:decimal", new List<object>[]
                {
                    RT.Call(c263, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c263), c263, "child", "name", "CrossIndustryInvoice", "rsm", null), c263, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c263, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c263, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                        {
                            fep ?? (fep = new XFunc(eud.gjj))
                        })
                    })
                });
                return RT.ForEach(c263, "nblogisticCharge", chargeCount, fes ?? (fes = new XFunc(eud.gjk)));
            }

            /// <summary>
            /// Same test as gjd, used here to count charges rather than to sum their amounts.
            /// </summary>
            [SpecialName]
            internal List<object> gjj(EvalContext c267)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c267), c267, "child", "name", "AppliedTradeTax", "ram", null), c267, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c267, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c267), c267, "child", "name", "AppliedTradeTax", "ram", null), c267, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(c267, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c267, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c267), c267, "child", "name", "AppliedTradeTax", "ram", null), c267, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(c267, "exempReasonText"))));
            }

            /// <summary>
            /// Binds nblogisticChargeini, which counts category O logistics charges regardless of
            /// exemption reason (gjl), and continues into gjm.
            /// </summary>
            [SpecialName]
            internal List<object> gjk(EvalContext c264)
            {
                List<object> chargeCount = RT.Call(c264, "xs:decimal", new List<object>[]
                {
                    RT.Call(c264, "count", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c264), c264, "child", "name", "CrossIndustryInvoice", "rsm", null), c264, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c264, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c264, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]
                        {
                            feq ?? (feq = new XFunc(eud.gjl))
                        })
                    })
                });
                return RT.ForEach(c264, "nblogisticChargeini", chargeCount, fer ?? (fer = new XFunc(eud.gjm)));
            }

            [SpecialName]
            internal List<object> gjl(EvalContext c266)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c266), c266, "child", "name", "AppliedTradeTax", "ram", null), c266, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            [SpecialName]
            internal List<object> gjm(EvalContext c265)
            {
                return RT.B(RT.EBV(RT.Cmp("<=", true, RT.Call(c265, "abs", new List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c265, "basisAmount"), RT.Var(c265, "calculatedAmountBT131")), RT.Var(c265, "allowancesAmountBT92")), RT.Var(c265, "chargesAmountBT99")), RT.Var(c265, "logisticChargeAmount"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c265, "nbLineItems"), RT.Var(c265, "nbAllowancesOrCharges")), RT.Var(c265, "nblogisticCharge"))))) || RT.EBV(RT.Cmp("<=", true, RT.Call(c265, "abs", new List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c265, "basisAmount"), RT.Var(c265, "calculatedAmountBT131ini")), RT.Var(c265, "allowancesAmountBT92ini")), RT.Var(c265, "chargesAmountBT99ini")), RT.Var(c265, "logisticChargeAmountini"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c265, "nbLineItemsini"), RT.Var(c265, "nbAllowancesOrChargesini")), RT.Var(c265, "nblogisticChargeini"))))));
            }

            /// <summary>
            /// Start of the first run, evaluated with the breakdown node as context. It binds
            /// exempReasonText from the node's ExemptionReason and continues into gjo. The text is
            /// normalized the same way giz, gjd, gjj and gjx normalize the compared text, so
            /// differing whitespace still matches.
            /// </summary>
            [SpecialName]
            internal List<object> gjn(EvalContext c288)
            {
                List<object> reasonText = RT.Call(c288, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(c288), c288, "child", "name", "ExemptionReason", "ram", null)
                });
                return RT.ForEach(c288, "exempReasonText", reasonText, fgg ?? (fgg = new XFunc(eud.gjo)));
            }

            /// <summary>
            /// Binds exempReasonCode from the context node's ExemptionReasonCode, normalized like
            /// the text, and continues into gjp.
            /// </summary>
            [SpecialName]
            internal List<object> gjo(EvalContext c289)
            {
                List<object> reasonCode = RT.Call(c289, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(c289), c289, "child", "name", "ExemptionReasonCode", "ram", null)
                });
                return RT.ForEach(c289, "exempReasonCode", reasonCode, fgf ?? (fgf = new XFunc(eud.gjp)));
            }

            /// <summary>
            /// Binds basisAmount as a decimal from the context node's BasisAmount, for use in gjm,
            /// and continues into gjq.
            /// </summary>
            [SpecialName]
            internal List<object> gjp(EvalContext c290)
            {
                List<object> basisAmount = RT.Call(c290, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c290), c290, "child", "name", "BasisAmount", "ram", null)
                });
                return RT.ForEach(c290, "basisAmount", basisAmount, fge ?? (fge = new XFunc(eud.gjq)));
            }

            /// <summary>
            /// Binds calculatedAmountBT131ini from every line item's SpecifiedLineTradeSettlement
            /// that gjr keeps (ApplicableTradeTax category "O", any exemption reason). Their
            /// LineTotalAmount values are summed and rounded to cents as in gjc. Continues into
            /// gjt.
            /// </summary>
            [SpecialName]
            internal List<object> gjq(EvalContext c291)
            {
                List<object> summations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c291), c291, "child", "name", "CrossIndustryInvoice", "rsm", null), c291, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c291, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c291, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[]
                {
                    ffj ?? (ffj = new XFunc(eud.gjr))
                }), c291, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // Selects each kept summation's LineTotalAmount as a decimal through gjs.
                List<object> amounts = RT.FilterStep(summations, c291, ffk ?? (ffk = new XFunc(eud.gjs)), null);
                List<object> rounded = RT.Arith("div", RT.Call(c291, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(c291, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                return RT.ForEach(c291, "calculatedAmountBT131ini", RT.Call(c291, "xs:decimal", new List<object>[] { rounded }), fgd ?? (fgd = new XFunc(eud.gjt)));
            }

            [SpecialName]
            internal List<object> gjr(EvalContext c311)
            {
                // A settlement is kept when any ApplicableTradeTax/CategoryCode under it equals
                // "O".
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c311), c311, "child", "name", "ApplicableTradeTax", "ram", null), c311, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            [SpecialName]
            internal List<object> gjs(EvalContext c312)
            {
                return RT.Call(c312, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c312), c312, "child", "name", "LineTotalAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds allowancesAmountBT92ini by summing ActualAmount over the header entries that
            /// gju accepts and rounding the total to cents, then continues into gjw.
            /// </summary>
            [SpecialName]
            internal List<object> gjt(EvalContext c292)
            {
                List<object> allowances = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c292), c292, "child", "name", "CrossIndustryInvoice", "rsm", null), c292, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c292, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c292, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    ffl ?? (ffl = new XFunc(eud.gju))
                });
                List<object> amounts = RT.FilterStep(allowances, c292, ffm ?? (ffm = new XFunc(eud.gjv)), null);
                List<object> rounded = RT.Arith("div", RT.Call(c292, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(c292, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                return RT.ForEach(c292, "allowancesAmountBT92ini", RT.Call(c292, "xs:decimal", new List<object>[] { rounded }), fgc ?? (fgc = new XFunc(eud.gjw)));
            }

            /// <summary>
            /// Accepts header entries whose ChargeIndicator/Indicator equals the boolean false()
            /// and whose tax category is "O". The exemption reason is not compared.
            /// </summary>
            [SpecialName]
            internal List<object> gju(EvalContext c309)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c309), c309, "child", "name", "ChargeIndicator", "ram", null), c309, "child", "name", "Indicator", "udt", null), RT.Call(c309, "false", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c309), c309, "child", "name", "CategoryTradeTax", "ram", null), c309, "child", "name", "CategoryCode", "ram", null), RT.S("O"))));
            }

            [SpecialName]
            internal List<object> gjv(EvalContext c310)
            {
                return RT.Call(c310, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c310), c310, "child", "name", "ActualAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds chargesAmountBT99 by summing, then rounding to cents, the ActualAmount of
            /// header entries accepted by gjx. gjx requires the charge indicator to equal true(),
            /// tests the category code, and compares the normalized reason code and text with the
            /// bound values. Continues through the delegate cached in fgb.
            /// </summary>
            [SpecialName]
            internal List<object> gjw(EvalContext c293)
            {
                List<object> charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c293), c293, "child", "name", "CrossIndustryInvoice", "rsm", null), c293, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c293, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c293, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    ffn ?? (ffn = new XFunc(eud.gjx))
                });
                List<object> amounts = RT.FilterStep(charges, c293, ffo ?? (ffo = new XFunc(eud.gjy)), null);
                List<object> rounded = RT.Arith("div", RT.Call(c293, "round", new List<object>[]
                {
                    RT.Arith("*", RT.Call(c293, "sum", new List<object>[] { amounts }), RT.I(100m))
                }), RT.I(100m));
                return RT.ForEach(c293, "chargesAmountBT99", RT.Call(c293, "xs:decimal", new List<object>[] { rounded }), fgb ?? (fgb = new XFunc(eud.gjz)));
            }

            [SpecialName]
            internal List<object> gjx(EvalContext c307)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c307), c307, "child", "name", "ChargeIndicator", "ram", null), c307, "child", "name", "Indicator", "udt", null), RT.Call(c307, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c307), c307, "child", "name", "CategoryTradeTax", "ram", null), c307, "child", "name", "CategoryCode", "ram", null), RT.S("S"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c307, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c307), c307, "child", "name", "CategoryTradeTax", "ram", null), c307, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(c307, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c307, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(c307), c307, "child", "name", "CategoryTradeTax", "ram", null), c307, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(c307, "exempReasonText"))));
            }

            /// <summary>
            /// Selector for gjw's FilterStep: the current entry's ActualAmount as a decimal.
            /// </summary>
            [SpecialName]
            internal List<object> gjy(EvalContext c308)
            {
                return RT.Call(c308, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c308), c308, "child", "name", "ActualAmount", "ram", null)
                });
            }
        }
    }
}
