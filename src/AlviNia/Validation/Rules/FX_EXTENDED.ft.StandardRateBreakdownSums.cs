/*
 * Checks whether the BasisAmount of a tax entry with category 'S' matches the invoice amounts for
 * the same rate, within a rounding tolerance. The context element carries RateApplicablePercent,
 * ExemptionReason, ExemptionReasonCode and BasisAmount. Each binding method reads one value into a
 * named variable and evaluates the next delegate inside that scope, so later predicates can
 * compare against $rate and the exemption variables. The amounts are collected twice. Names ending
 * in "ini" match on category and rate only, and the others also require the exemption code and
 * text to match. vyx accepts the entry if either set reconciles. Each delegate is created on first
 * use and kept in a field, then reused on later calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Predicate over an element with a CategoryTradeTax child. It is true only when that
            /// tax has category code 'S', its decimal RateApplicablePercent equals $rate, and its
            /// normalized ExemptionReasonCode and ExemptionReason equal $exempReasonCode and
            /// $exempReasonText. All three variables must already be bound when it runs.
            /// </summary>
            [SpecialName]
            internal List<object> vye(EvalContext context)
            {
                // The && short-circuits, so the rate path is built only for category 'S'. The ozn
                // ?? assignment builds the vyf delegate once and reuses it on later calls.
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ozn = ozn ?? new XFunc(nps.vyf), null), RT.Var(context, "rate")));
                // This test runs only if the rate matched, so a failed rate test skips the
                // exemption-code lookup. normalize-space trims and collapses whitespace, so a code
                // padded with spaces still compares equal.
                bool codeMatches = RT.EBV(RT.B(rateMatches)) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode")));
                // Last of the three chained tests: the exemption reason text must match as well.
                bool textMatches = RT.EBV(RT.B(codeMatches)) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText")));
                return RT.B(textMatches);
            }

            /// <summary>
            /// Maps a tax element to xs:decimal(RateApplicablePercent), so the comparison with
            /// $rate is numeric. For example, '20.00' and '20' both become 20.
            /// </summary>
            [SpecialName]
            internal List<object> vyf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Binds $nbAllowancesOrChargesini to the number of header
            /// SpecifiedTradeAllowanceCharge elements whose tax matches category 'S' and $rate. The
            /// filter is vyh, which ignores the exemption fields. It then evaluates vyj in that
            /// scope.
            /// </summary>
            [SpecialName]
            internal List<object> vyg(EvalContext context)
            {
                // The path starts at the document root, so the result does not depend on where the
                // context node sits.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> allowanceCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ozq = ozq ?? new XFunc(nps.vyh) });
                // The count is wrapped in xs:decimal so the tolerance arithmetic in vyx works on
                // decimals. With no matching elements the count is 0.
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[] { allowanceCharges })
                });
                return RT.ForEach(context, "nbAllowancesOrChargesini", count, pag = pag ?? new XFunc(nps.vyj));
            }

            /// <summary>
            /// Rate-only predicate for allowance and charge elements: category 'S' and a decimal
            /// rate equal to $rate, without the exemption checks of vye.
            /// </summary>
            [SpecialName]
            internal List<object> vyh(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ozp = ozp ?? new XFunc(nps.vyi), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Same decimal conversion as vyf, held in its own delegate for vyh's filter.
            /// </summary>
            [SpecialName]
            internal List<object> vyi(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Binds $logisticChargeAmount and then continues into vyn. The value is the total
            /// AppliedAmount of header SpecifiedLogisticsServiceCharge elements whose
            /// AppliedTradeTax fully matches through vyk (category, rate and both exemption
            /// fields), rounded to two decimals.
            /// </summary>
            [SpecialName]
            internal List<object> vyj(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ozs = ozs ?? new XFunc(nps.vyk) });
                // Each selected charge adds its AppliedAmount as a decimal through vym. A charge
                // without AppliedAmount adds nothing to the sum.
                List<object> appliedAmounts = RT.FilterStep(charges, context, ozt = ozt ?? new XFunc(nps.vym), null);
                // round(sum * 100) div 100 rounds to cents. A sum of 12.345 becomes 1234.5, rounds
                // to 1235 and divides back to 12.35. An empty selection sums to 0.
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[] { appliedAmounts }), RT.I(100m))
                    }), RT.I(100m))
                });
                return RT.ForEach(context, "logisticChargeAmount", amount, paf = paf ?? new XFunc(nps.vyn));
            }

            /// <summary>
            /// Full-match predicate over AppliedTradeTax, matching vye's three tests: category 'S',
            /// rate equal to $rate, and normalized exemption code and text equal to the bound
            /// variables.
            /// </summary>
            [SpecialName]
            internal List<object> vyk(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ozr = ozr ?? new XFunc(nps.vyl), null), RT.Var(context, "rate")));
                bool codeMatches = RT.EBV(RT.B(rateMatches)) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode")));
                bool textMatches = RT.EBV(RT.B(codeMatches)) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText")));
                return RT.B(textMatches);
            }

            [SpecialName]
            internal List<object> vyl(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Returns the charge's AppliedAmount as xs:decimal so that sum adds numbers rather
            /// than text.
            /// </summary>
            [SpecialName]
            internal List<object> vym(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds $logisticChargeAmountini the same way vyj binds its amount, then continues
            /// into vyr. The filter here is the rate-only predicate vyo, so a charge whose
            /// exemption reason differs is still counted.
            /// </summary>
            [SpecialName]
            internal List<object> vyn(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ozv = ozv ?? new XFunc(nps.vyo) });
                List<object> appliedAmounts = RT.FilterStep(charges, context, ozw = ozw ?? new XFunc(nps.vyq), null);
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[] { appliedAmounts }), RT.I(100m))
                    }), RT.I(100m))
                });
                return RT.ForEach(context, "logisticChargeAmountini", amount, pae = pae ?? new XFunc(nps.vyr));
            }

            /// <summary>
            /// Rate-only test on AppliedTradeTax for the ini pass. It leaves out the exemption
            /// checks that vyk applies.
            /// </summary>
            [SpecialName]
            internal List<object> vyo(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ozu = ozu ?? new XFunc(nps.vyp), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            [SpecialName]
            internal List<object> vyp(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Same AppliedAmount conversion as vym, used by the rate-only pass.
            /// </summary>
            [SpecialName]
            internal List<object> vyq(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds $nblogisticCharge to the number of logistics service charges that pass the
            /// full-match predicate vys, then continues into vyu. This count pairs with
            /// $logisticChargeAmount in vyx's tolerance.
            /// </summary>
            [SpecialName]
            internal List<object> vyr(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ozy = ozy ?? new XFunc(nps.vys) });
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[] { charges })
                });
                return RT.ForEach(context, "nblogisticCharge", count, pac = pac ?? new XFunc(nps.vyu));
            }

            /// <summary>
            /// Same test as vyk, kept as a separate delegate for the count.
            /// </summary>
            [SpecialName]
            internal List<object> vys(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ozx = ozx ?? new XFunc(nps.vyt), null), RT.Var(context, "rate")));
                bool codeMatches = RT.EBV(RT.B(rateMatches)) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode")));
                bool textMatches = RT.EBV(RT.B(codeMatches)) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText")));
                return RT.B(textMatches);
            }

            [SpecialName]
            internal List<object> vyt(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Binds $nblogisticChargeini, the rate-only count filtered by vyv. It then runs the
            /// final comparison vyx with the whole chain of variables in scope.
            /// </summary>
            [SpecialName]
            internal List<object> vyu(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { paa = paa ?? new XFunc(nps.vyv) });
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Call(context, "count", new List<object>[] { charges })
                });
                return RT.ForEach(context, "nblogisticChargeini", count, pab = pab ?? new XFunc(nps.vyx));
            }

            /// <summary>
            /// Rate-only AppliedTradeTax test that selects the charges counted into
            /// $nblogisticChargeini.
            /// </summary>
            [SpecialName]
            internal List<object> vyv(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ozz = ozz ?? new XFunc(nps.vyw), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            [SpecialName]
            internal List<object> vyw(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Final check of the chain. It compares the basis amount with line totals, allowances,
            /// charges and logistics charges, using a tolerance of one cent for each item involved.
            /// </summary>
            [SpecialName]
            internal List<object> vyx(EvalContext context)
            {
                bool withinTolerance = RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge")))))
                    || RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[]
                {
                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))
                }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")))));
                return RT.B(withinTolerance);
            }

            /// <summary>
            /// Binds $rate to the context element's RateApplicablePercent as a decimal, then
            /// evaluates vyz inside that scope. The rate predicates in this file read $rate, so
            /// they only work within this binding.
            /// </summary>
            [SpecialName]
            internal List<object> vyy(EvalContext context)
            {
                List<object> rate = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
                return RT.ForEach(context, "rate", rate, pcd = pcd ?? new XFunc(nps.vyz));
            }

            /// <summary>
            /// Binds $exempReasonText to the normalized ExemptionReason of the same context
            /// element, then continues into vza.
            /// </summary>
            [SpecialName]
            internal List<object> vyz(EvalContext context)
            {
                List<object> reasonText = RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)
                });
                return RT.ForEach(context, "exempReasonText", reasonText, pcc = pcc ?? new XFunc(nps.vza));
            }

            /// <summary>
            /// Binds $exempReasonCode to the normalized ExemptionReasonCode, then continues into
            /// vzb. After this step, every variable that the full-match predicates read is in
            /// scope.
            /// </summary>
            [SpecialName]
            internal List<object> vza(EvalContext context)
            {
                List<object> reasonCode = RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)
                });
                return RT.ForEach(context, "exempReasonCode", reasonCode, pcb = pcb ?? new XFunc(nps.vzb));
            }

            /// <summary>
            /// Binds $basisAmount as a decimal and continues into vzc. The basis is not rounded,
            /// unlike the sums it is compared with.
            /// </summary>
            [SpecialName]
            internal List<object> vzb(EvalContext context)
            {
                List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)
                });
                return RT.ForEach(context, "basisAmount", basisAmount, pca = pca ?? new XFunc(nps.vzc));
            }

            /// <summary>
            /// Binds $calculatedAmountBT131ini to the cent-rounded sum of LineTotalAmount over
            /// selected line items. A line counts if it is a detail line (vzd) and its settlement
            /// tax matches category 'S' and $rate (vze, rate only).
            /// </summary>
            [SpecialName]
            internal List<object> vzc(EvalContext context)
            {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // The status filter vzd runs first, so later steps never see non-detail lines.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { paw = paw ?? new XFunc(nps.vzd) });
                // The tax filter vze applies to each line's own settlement. A line whose
                // settlement has a different rate adds nothing.
                List<object> lineSettlements = RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { pay = pay ?? new XFunc(nps.vze) });
                List<object> summations = RT.Axis(lineSettlements, context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // Each summation yields its LineTotalAmount as a decimal through vzg. A missing
                // amount adds nothing to the sum.
                List<object> lineTotals = RT.FilterStep(summations, context, paz = paz ?? new XFunc(nps.vzg), null);
                // Uses the same cent rounding as vyj. For example, line totals of 10.005 and 5 sum
                // to 15.005 and round to 15.01.
                List<object> amount = RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[] { lineTotals }), RT.I(100m))
                    }), RT.I(100m))
                });
                // Continues into vzh with the line total bound.
                return RT.ForEach(context, "calculatedAmountBT131ini", amount, pbz = pbz ?? new XFunc(nps.vzh));
            }

            /// <summary>
            /// Selects which line items count toward the line total. A line counts if it has no
            /// LineStatusReasonCode under AssociatedDocumentLineDocument, or has one equal to
            /// 'DETAIL'. Lines with any other status code are left out.
            /// </summary>
            [SpecialName]
            internal List<object> vzd(EvalContext context)
            {
                // not() of an empty node set is true, which is what lets lines without a status
                // code through.
                bool isDetailLine = RT.EBV(RT.Call(context, "not", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                return RT.B(isDetailLine);
            }

            /// <summary>
            /// Rate-only test on the line's ApplicableTradeTax: category 'S' and a decimal rate
            /// equal to $rate.
            /// </summary>
            [SpecialName]
            internal List<object> vze(EvalContext context)
            {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, pax = pax ?? new XFunc(nps.vzf), null), RT.Var(context, "rate")));
                return RT.B(rateMatches);
            }

            [SpecialName]
            internal List<object> vzf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Returns LineTotalAmount as xs:decimal for the line-total sum in vzc.
            /// </summary>
            [SpecialName]
            internal List<object> vzg(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)
                });
            }
        }
    }
}
