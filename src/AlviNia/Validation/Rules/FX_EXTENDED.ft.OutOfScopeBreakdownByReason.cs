/*
 * Builds the tests behind two tax-breakdown checks on a CrossIndustryInvoice document, each as a
 * chain of nested bindings: one method binds a single variable and passes control to the next
 * method through a delegate field that is created on first use and then reused. In the first
 * chain, vvf, vvh, vvj and vvm count or sum the out-of-scope ("O") lines, allowances or charges
 * and logistics service charges whose exemption code and text equal exempReasonCode and
 * exempReasonText, and vvo then compares an amount difference against a tolerance. vvp selects
 * header taxes of category "S". The second chain, vvr to vwb, binds a tax's rate, reason text,
 * reason code and basis amount, then counts the standard-rated lines that match them. Inner
 * methods read variables bound by outer ones, so the nesting order cannot change.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Starts the out-of-scope chain. It binds nbLineItems to the number of out-of-scope
            /// lines whose reason matches, then evaluates vvh with that binding in scope.
            /// </summary>
            internal List<object> vvf(EvalContext context)
            {
                // Taken from the root by two explicit child steps, so only a
                // SupplyChainTradeTransaction directly under the root CrossIndustryInvoice counts.
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // vvg is run once per IncludedSupplyChainTradeLineItem with that line as the
                // context item, and it decides whether the line is counted.
                XFunc lineFilter = owv ?? (owv = new XFunc(nps.vvg));
                // The count becomes xs:decimal so that vvo can add it to the other counts and
                // multiply the total by 0.01 as a decimal.
                List<object> lineCount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Call(context, "count", new List<object>[] {
                                RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { lineFilter })
                            })
                        });
                XFunc body = oxd ?? (oxd = new XFunc(nps.vvh));
                // vvh, and through it vvj, vvm and vvo, reads this value as the variable
                // nbLineItems.
                return RT.ForEach(context, "nbLineItems", lineCount, body);
            }

            /// <summary>
            /// A line is kept only if it is a detail line (the status code is absent or "DETAIL"),
            /// is out of scope, and repeats the bound exemption code and text.
            /// </summary>
            internal List<object> vvg(EvalContext context)
            {
                // The not() branch accepts lines that have no LineStatusReasonCode. The "=" branch
                // accepts lines whose code equals "DETAIL". Any other status code, for example
                // "INFORMATION", makes the line fail.
                bool isDetailOrUnset = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))
                        || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                // Each later test is joined with C# &&, so once a test fails the remaining paths
                // are not evaluated.
                bool isOutOfScope = RT.EBV(RT.B(isDetailOrUnset))
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                // normalize-space trims the ends and collapses inner whitespace. A code written as
                // " VATEX-EU-O " therefore still equals a bound value of "VATEX-EU-O".
                bool sameReasonCode = RT.EBV(RT.B(isOutOfScope))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                            }), RT.Var(context, "exempReasonCode")));
                // The free-text reason must match as well as the code. Two lines with the same
                // code but different wording are not counted together.
                bool sameReasonText = RT.EBV(RT.B(sameReasonCode))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                            }), RT.Var(context, "exempReasonText")));
                return RT.B(sameReasonText);
            }

            /// <summary>
            /// Second link of the out-of-scope chain. It binds nbAllowancesOrCharges and evaluates
            /// vvj with that binding in scope.
            /// </summary>
            internal List<object> vvh(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc allowanceFilter = oww ?? (oww = new XFunc(nps.vvi));
                // Counts the header-level SpecifiedTradeAllowanceCharge entries that pass vvi.
                // Allowances and charges are counted together, because nothing here filters on
                // which of the two an entry is.
                List<object> allowanceCount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Call(context, "count", new List<object>[] {
                                RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { allowanceFilter })
                            })
                        });
                XFunc body = oxc ?? (oxc = new XFunc(nps.vvj));
                return RT.ForEach(context, "nbAllowancesOrCharges", allowanceCount, body);
            }

            /// <summary>
            /// Filter run with an allowance or charge as the context item. Its tax is read from
            /// CategoryTradeTax, not from the ApplicableTradeTax used on lines.
            /// </summary>
            internal List<object> vvi(EvalContext context)
            {
                // An entry whose category is not "O" fails here, and its reason code is never
                // looked at.
                bool sameReasonCode = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                            }), RT.Var(context, "exempReasonCode")));
                bool sameReasonText = RT.EBV(RT.B(sameReasonCode))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                            }), RT.Var(context, "exempReasonText")));
                return RT.B(sameReasonText);
            }

            /// <summary>
            /// Binds logisticChargeAmount to the rounded total of the matching logistics charges,
            /// then evaluates vvm.
            /// </summary>
            internal List<object> vvj(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargeFilter = owx ?? (owx = new XFunc(nps.vvk));
                // Only SpecifiedLogisticsServiceCharge entries that pass vvk are kept.
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargeFilter });
                XFunc amountStep = owy ?? (owy = new XFunc(nps.vvl));
                // vvl maps each kept charge to its AppliedAmount as a decimal, which gives one
                // amount per charge for the sum.
                List<object> amounts = RT.FilterStep(charges, context, amountStep, null);
                // Rounds to two decimals by scaling. Amounts 12.345 and 7.5 sum to 19.845; times
                // 100 that is 1984.5; round gives 1985; divided by 100 that is 19.85. An empty sum
                // is 0, so the result is 0.
                List<object> chargeTotal = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m))
                            }), RT.I(100m))
                        });
                XFunc body = oxb ?? (oxb = new XFunc(nps.vvm));
                return RT.ForEach(context, "logisticChargeAmount", chargeTotal, body);
            }

            /// <summary>
            /// Filter for vvj's sum. Its logic is the same as vvn, so a logistics charge included
            /// in the sum is also included in the count nblogisticCharge.
            /// </summary>
            internal List<object> vvk(EvalContext context)
            {
                bool sameReasonCode = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                            }), RT.Var(context, "exempReasonCode")));
                bool sameReasonText = RT.EBV(RT.B(sameReasonCode))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                            }), RT.Var(context, "exempReasonText")));
                return RT.B(sameReasonText);
            }

            /// <summary>
            /// Path step used by vvj. It turns a charge's AppliedAmount into xs:decimal before
            /// summing.
            /// </summary>
            internal List<object> vvl(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
            }

            /// <summary>
            /// Binds nblogisticCharge to the number of matching logistics charges, then evaluates
            /// vvo, where all the variables of this chain are in scope.
            /// </summary>
            internal List<object> vvm(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargeFilter = owz ?? (owz = new XFunc(nps.vvn));
                // This count applies the same test as vvj's filter, so it matches the number of
                // amounts added into logisticChargeAmount.
                List<object> chargeCount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Call(context, "count", new List<object>[] {
                                RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { chargeFilter })
                            })
                        });
                XFunc body = oxa ?? (oxa = new XFunc(nps.vvo));
                return RT.ForEach(context, "nblogisticCharge", chargeCount, body);
            }

            internal List<object> vvn(EvalContext context)
            {
                bool sameReasonCode = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                            }), RT.Var(context, "exempReasonCode")));
                bool sameReasonText = RT.EBV(RT.B(sameReasonCode))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                            }), RT.Var(context, "exempReasonText")));
                return RT.B(sameReasonText);
            }

            /// <summary>
            /// Final test of the out-of-scope chain. It yields the comparison result itself, not a
            /// node set.
            /// </summary>
            internal List<object> vvo(EvalContext context)
            {
                // Computes basisAmount − calculatedAmountBT131 + allowancesAmountBT92 −
                // chargesAmountBT99 − logisticChargeAmount, evaluated left to right. The first
                // four variables are read from scope and are not bound in this chain.
                List<object> difference = RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"));
                // The tolerance is one cent per counted item. With 3 lines, 1 allowance and 1
                // logistics charge it is 0.05, so a difference of 0.04 passes and 0.06 fails.
                return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] { difference }),
                        RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))));
            }

            /// <summary>
            /// Finds every ApplicableTradeTax of category "S" directly under any
            /// ApplicableHeaderTradeSettlement, at any depth in the document.
            /// </summary>
            internal List<object> vvp(EvalContext context)
            {
                // A descendant-or-self step followed by a child step, that is,
                // ApplicableHeaderTradeSettlement elements found anywhere below the root.
                List<object> settlements = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc categoryFilter = oxl ?? (oxl = new XFunc(nps.vvq));
                return RT.Union(new List<object>[] {
                            RT.Axis(settlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { categoryFilter }),
                            RT.Empty()
                        });
            }

            /// <summary>
            /// Filter for vvp. A tax node passes when any CategoryCode child equals "S".
            /// </summary>
            internal List<object> vvq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
            }

            /// <summary>
            /// Start of the standard-rate chain, run with a header tax node as the context item. It
            /// binds rate and then evaluates vvs.
            /// </summary>
            internal List<object> vvr(EvalContext context)
            {
                // The rate is a decimal, so vvw and vvz compare it numerically: a line rate of
                // "20" equals a header rate of "20.00".
                List<object> rate = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
                XFunc body = oyk ?? (oyk = new XFunc(nps.vvs));
                return RT.ForEach(context, "rate", rate, body);
            }

            /// <summary>
            /// Binds exempReasonText, using the whitespace-normalized ExemptionReason of the header
            /// tax, then evaluates vvt.
            /// </summary>
            internal List<object> vvs(EvalContext context)
            {
                List<object> reasonText = RT.Call(context, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
                XFunc body = oyj ?? (oyj = new XFunc(nps.vvt));
                return RT.ForEach(context, "exempReasonText", reasonText, body);
            }

            /// <summary>
            /// Binds exempReasonCode, using the whitespace-normalized ExemptionReasonCode of the
            /// header tax, then evaluates vvu.
            /// </summary>
            internal List<object> vvt(EvalContext context)
            {
                List<object> reasonCode = RT.Call(context, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
                XFunc body = oyi ?? (oyi = new XFunc(nps.vvu));
                return RT.ForEach(context, "exempReasonCode", reasonCode, body);
            }

            /// <summary>
            /// Binds basisAmount to the header tax's BasisAmount as a decimal, then evaluates vvv.
            /// </summary>
            internal List<object> vvu(EvalContext context)
            {
                List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                XFunc body = oyh ?? (oyh = new XFunc(nps.vvv));
                return RT.ForEach(context, "basisAmount", basisAmount, body);
            }

            /// <summary>
            /// Binds nbLineItems to the number of standard-rated detail lines whose rate, reason
            /// code and reason text all match, then evaluates vvy.
            /// </summary>
            internal List<object> vvv(EvalContext context)
            {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                XFunc lineFilter = oxo ?? (oxo = new XFunc(nps.vvw));
                // This uses the same root path as vvf, but here each line is tested by vvw.
                List<object> lineCount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Call(context, "count", new List<object>[] {
                                RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { lineFilter })
                            })
                        });
                XFunc body = oyg ?? (oyg = new XFunc(nps.vvy));
                return RT.ForEach(context, "nbLineItems", lineCount, body);
            }

            /// <summary>
            /// Line filter for vvv. It uses the same detail test as vvg, requires category "S"
            /// instead of "O", and also requires the line rate to equal the bound rate.
            /// </summary>
            internal List<object> vvw(EvalContext context)
            {
                bool isDetailOrUnset = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))
                        || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                bool isStandard = RT.EBV(RT.B(isDetailOrUnset))
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                // The line's rate passes through vvx so that both sides of the comparison are
                // decimal. If the line has no RateApplicablePercent, this test fails.
                bool sameRate = RT.EBV(RT.B(isStandard))
                        && RT.EBV(RT.Cmp("=", false, RT.FilterStep(
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null),
                                context,
                                oxn ?? (oxn = new XFunc(nps.vvx)),
                                null), RT.Var(context, "rate")));
                // The reason checks come after the rate check, so a line with a different rate is
                // rejected before its reason fields are read.
                bool sameReasonCode = RT.EBV(RT.B(sameRate))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                            }), RT.Var(context, "exempReasonCode")));
                bool sameReasonText = RT.EBV(RT.B(sameReasonCode))
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                            }), RT.Var(context, "exempReasonText")));
                return RT.B(sameReasonText);
            }

            /// <summary>
            /// Path step for vvw. It turns a line tax's RateApplicablePercent into xs:decimal.
            /// </summary>
            internal List<object> vvx(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Binds nbLineItemsini, the number of standard-rated detail lines at the bound rate
            /// whatever their exemption reason, then evaluates vwb.
            /// </summary>
            internal List<object> vvy(EvalContext context)
            {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                XFunc lineFilter = oxq ?? (oxq = new XFunc(nps.vvz));
                // This count is always at least nbLineItems. Lines whose reason code or text
                // differs from the header tax are counted here but not in vvv.
                List<object> lineCount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Call(context, "count", new List<object>[] {
                                RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { lineFilter })
                            })
                        });
                XFunc body = oyf ?? (oyf = new XFunc(nps.vwb));
                return RT.ForEach(context, "nbLineItemsini", lineCount, body);
            }

            /// <summary>
            /// Line filter for vvy. It repeats vvw's detail, category and rate tests and leaves out
            /// the two reason comparisons.
            /// </summary>
            internal List<object> vvz(EvalContext context)
            {
                bool isDetailOrUnset = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                            }))
                        || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                bool isStandard = RT.EBV(RT.B(isDetailOrUnset))
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                // As in vvw, the rate is taken through a decimal step (vwa) before it is compared
                // with the bound rate.
                bool sameRate = RT.EBV(RT.B(isStandard))
                        && RT.EBV(RT.Cmp("=", false, RT.FilterStep(
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null),
                                context,
                                oxp ?? (oxp = new XFunc(nps.vwa)),
                                null), RT.Var(context, "rate")));
                return RT.B(sameRate);
            }

            /// <summary>
            /// Path step for vvz. It turns a line tax's RateApplicablePercent into xs:decimal.
            /// </summary>
            internal List<object> vwa(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Binds nbAllowancesOrCharges for the standard-rate chain. This is a separate binding
            /// from vvh's, and it counts header allowances or charges that pass vwc.
            /// </summary>
            internal List<object> vwb(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc allowanceFilter = oxs ?? (oxs = new XFunc(nps.vwc));
                // Counting over the header settlement starts from the root, not from the tax node
                // in context. All header allowances and charges are candidates, whichever tax
                // breakdown is being checked.
                List<object> allowanceCount = RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Call(context, "count", new List<object>[] {
                                RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { allowanceFilter })
                            })
                        });
                // vwe is evaluated with rate, exempReasonText, exempReasonCode, basisAmount,
                // nbLineItems, nbLineItemsini and nbAllowancesOrCharges all bound.
                XFunc body = oye ?? (oye = new XFunc(nps.vwe));
                return RT.ForEach(context, "nbAllowancesOrCharges", allowanceCount, body);
            }
        }
    }
}
