/*
 * Checks the tax-breakdown entries of an invoice XML tree by building XPath-style expressions from
 * axis steps, filters and function calls. For categories L and M, a basis check recomputes the
 * expected amount: line totals of line items taxed at that category and at the context variable
 * rate, plus matching header charges, minus matching allowances, each sum rounded to two decimals.
 * The result is then compared with the sibling BasisAmount. Predicate methods are passed as
 * filters to axis steps, value methods turn nodes into xs:decimal, and each delegate is cached in
 * a field the first time it is needed. For category M, miq binds rate to each sibling
 * RateApplicablePercent and runs BasisAmountMatchesRateM once per value.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using AlviNia.Validation;

    internal partial class FX_BASIC : CompiledRuleSet {

        internal sealed partial class fq {

            [SpecialName]
            internal List<object> mib(EvalContext context) {
                // Steps to the parent and back down to ram:BasisAmount, so the value compared is a
                // sibling of the current node and not a child of it.
                List<object> basisAmount = RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null);

                // The absolute path from the root,
                // CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem,
                // picks up every line item in the invoice, not only those near the context node.
                List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // The filter goes on the SpecifiedLineTradeSettlement step, so a line is counted
                // only when its own settlement tax is category L at the current rate.
                XFunc[] lineFilter = new XFunc[] { khu ?? (khu = new XFunc(jpd.LineTaxIsCategoryLAtRate)) };
                List<object> lineSummations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", lineFilter), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // Each summation node is turned into an xs:decimal of its LineTotalAmount before
                // summing, so the addition works on decimals and not on text.
                List<object> lineTotals = RT.FilterStep(lineSummations, context, khv ?? (khv = new XFunc(jpd.LineTotalAsDecimalL)), null);
                // In XPath, sum over an empty sequence is 0, so an invoice with no matching lines
                // adds nothing to the total.
                List<object> lineSum = RT.Call(context, "sum", new List<object>[] { lineTotals });
                // Computes round(sum * 10 * 10) div 100, which rounds to two decimals. Example:
                // 12.345 becomes 1234.5, XPath round takes it to 1235, and dividing gives 12.35.
                List<object> lineTotal = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", lineSum, RT.I(new decimal(10))), RT.I(new decimal(10))) }), RT.I(new decimal(100)));

                // The header-level ApplicableHeaderTradeSettlement holds the document-wide charges
                // and allowances. The path is rebuilt for each sum and not shared between them.
                List<object> chargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Only charges whose CategoryTradeTax is category L at the current rate are kept.
                XFunc[] chargeFilter = new XFunc[] { khx ?? (khx = new XFunc(jpd.IsChargeOfCategoryLAtRate)) };
                List<object> charges = RT.Axis(chargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", chargeFilter);
                // ActualAmount is the figure summed for each kept charge.
                List<object> chargeAmounts = RT.FilterStep(charges, context, khy ?? (khy = new XFunc(jpd.ChargeAmountL)), null);
                List<object> chargeSum = RT.Call(context, "sum", new List<object>[] { chargeAmounts });
                List<object> chargeTotal = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", chargeSum, RT.I(new decimal(10))), RT.I(new decimal(10))) }), RT.I(new decimal(100)));
                // Line and charge totals are rounded on their own before they are added, so
                // rounding can differ from rounding the combined sum.
                List<object> subtotal = RT.Arith("+", lineTotal, chargeTotal);

                // The same header path as the charges, here used to pick up the allowance entries.
                List<object> allowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // IsAllowanceOfCategoryLAtRate requires ChargeIndicator false, so no entry can
                // count both as a charge and as an allowance.
                XFunc[] allowanceFilter = new XFunc[] { kia ?? (kia = new XFunc(jpd.IsAllowanceOfCategoryLAtRate)) };
                List<object> allowances = RT.Axis(allowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", allowanceFilter);
                List<object> allowanceAmounts = RT.FilterStep(allowances, context, kib ?? (kib = new XFunc(jpd.AllowanceAmountL)), null);
                List<object> allowanceSum = RT.Call(context, "sum", new List<object>[] { allowanceAmounts });
                // Same two-decimal rounding as the line and charge totals.
                List<object> allowanceTotal = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", allowanceSum, RT.I(new decimal(10))), RT.I(new decimal(10))) }), RT.I(new decimal(100)));

                // A general "=" comparison. If BasisAmount is missing, the comparison has no pair
                // to match and the check is false.
                return RT.Cmp("=", false, basisAmount, RT.Arith("-", subtotal, allowanceTotal));
            }

            /// <summary>
            /// Line-settlement predicate: true only when ApplicableTradeTax has CategoryCode L and
            /// its RateApplicablePercent, as a decimal, equals the variable rate.
            /// </summary>
            [SpecialName]
            internal List<object> LineTaxIsCategoryLAtRate(EvalContext context) {
                bool matches;
                // The category test runs first, and the rate comparison is evaluated only when it
                // passes, in the same order as an XPath "and".
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")))) {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    XFunc rateOf = kht ?? (kht = new XFunc(jpd.LineTaxRateL));
                    // The rate is converted with xs:decimal, so "7" and "7.00" both equal a rate
                    // of 7.
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, rateOf, null), RT.Var(context, "rate")));
                }
                else {
                    matches = false;
                }
                return RT.B(matches);
            }

            /// <summary>
            /// Reads RateApplicablePercent of the node given by the predicate as xs:decimal.
            /// </summary>
            [SpecialName]
            internal List<object> LineTaxRateL(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads LineTotalAmount of a line summation as xs:decimal. Text that is not a number
            /// makes the conversion fail and does not skip the line.
            /// </summary>
            [SpecialName]
            internal List<object> LineTotalAsDecimalL(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }

            /// <summary>
            /// Charge predicate for allowance/charge entries: ChargeIndicator/Indicator must equal
            /// true(), CategoryTradeTax/CategoryCode must be L, and the tax rate must equal the
            /// variable rate.
            /// </summary>
            [SpecialName]
            internal List<object> IsChargeOfCategoryLAtRate(EvalContext context) {
                bool isChargeOfCategory;
                // Comparing the Indicator node with true() casts its content to boolean. A missing
                // ChargeIndicator gives an empty sequence, which compares false.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))))
                {
                    // The category is read only for entries already shown to be charges. Entries
                    // of other categories stop here.
                    isChargeOfCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")));
                }
                else {
                    isChargeOfCategory = false;
                }
                bool matches;
                // The rate test runs only after both the indicator and category tests pass.
                if (RT.EBV(RT.B(isChargeOfCategory)))
                {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateOf = khw ?? (khw = new XFunc(jpd.ChargeTaxRateL));
                    // The rate comes from CategoryTradeTax/RateApplicablePercent of the charge and
                    // is compared with the same rate variable the line predicate uses.
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, rateOf, null), RT.Var(context, "rate")));
                }
                else {
                    matches = false;
                }
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate of a charge's CategoryTradeTax node.
            /// </summary>
            [SpecialName]
            internal List<object> ChargeTaxRateL(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Decimal ActualAmount of a kept charge, the amount added into chargeSum.
            /// </summary>
            [SpecialName]
            internal List<object> ChargeAmountL(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Allowance predicate: the mirror of the charge predicate, with Indicator compared
            /// against false() in place of true().
            /// </summary>
            [SpecialName]
            internal List<object> IsAllowanceOfCategoryLAtRate(EvalContext context) {
                bool isAllowanceOfCategory;
                // An entry with no Indicator fails both this test and the charge test, so it
                // counts in neither sum.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0]))))
                {
                    isAllowanceOfCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("L")));
                }
                else {
                    isAllowanceOfCategory = false;
                }
                bool matches;
                // The rate is compared only when the entry is an allowance of category L.
                if (RT.EBV(RT.B(isAllowanceOfCategory)))
                {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateOf = khz ?? (khz = new XFunc(jpd.AllowanceTaxRateL));
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, rateOf, null), RT.Var(context, "rate")));
                }
                else {
                    matches = false;
                }
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate of an allowance's CategoryTradeTax node.
            /// </summary>
            [SpecialName]
            internal List<object> AllowanceTaxRateL(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Decimal ActualAmount of a kept allowance, the amount subtracted from the subtotal.
            /// </summary>
            [SpecialName]
            internal List<object> AllowanceAmountL(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Evaluates the constant expression true(), so any context node passes this test.
            /// </summary>
            [SpecialName]
            internal List<object> mil(EvalContext context) {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// True only when the context node has neither an ExemptionReason child nor an
            /// ExemptionReasonCode child. If either is present the result is false.
            /// </summary>
            [SpecialName]
            internal List<object> mim(EvalContext context) {
                bool noExemption;
                // not() over an empty node sequence is true, so an absent element counts as no
                // exemption.
                if (RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)}))) {
                    // Tested only after ExemptionReason is shown to be absent.
                    noExemption = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)}));
                }
                else {
                    noExemption = false;
                }
                return RT.B(noExemption);
            }

            /// <summary>
            /// Selects header ApplicableTradeTax entries whose CategoryCode is M.
            /// </summary>
            [SpecialName]
            internal List<object> mio(EvalContext context) {
                // Starts with descendant-or-self from the root, so SupplyChainTradeTransaction is
                // found at any depth and not only directly under CrossIndustryInvoice, as in the
                // basis checks.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The filter runs on each ApplicableTradeTax step, so only entries of category M
                // reach the result.
                XFunc[] categoryFilter = new XFunc[] { kih ?? (kih = new XFunc(jpd.IsCategoryM)) };
                List<object>[] parts = new List<object>[2];
                parts[0] = RT.Axis(settlement, context, "child", "name", "ApplicableTradeTax", "ram", categoryFilter);
                parts[1] = RT.Empty();
                return RT.Union(parts);
            }

            /// <summary>
            /// Predicate: true when the node's CategoryCode child equals "M".
            /// </summary>
            [SpecialName]
            internal List<object> IsCategoryM(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Category-M basis check over every rate. The RateApplicablePercent values next to the
            /// current node are converted to decimals, and each one in turn is bound to the
            /// variable rate for BasisAmountMatchesRateM. If a breakdown has more than one
            /// RateApplicablePercent, the basis must match the sums for each of them.
            /// </summary>
            [SpecialName]
            internal List<object> miq(EvalContext context) {
                // Goes up to the parent and down to RateApplicablePercent, so it reads the sibling
                // rate(s) of the context node.
                List<object> ratePercents = RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "RateApplicablePercent", "ram", null);
                List<object> rates = RT.FilterStep(ratePercents, context, kij ?? (kij = new XFunc(jpd.ToDecimal)), null);
                // The name "rate" given here is the variable read by the M-category line, charge
                // and allowance predicates through the context.
                XFunc check = kit ?? (kit = new XFunc(jpd.BasisAmountMatchesRateM));
                return RT.Every(context, "rate", rates, check);
            }

            /// <summary>
            /// Converts the context node itself, here a RateApplicablePercent element, to
            /// xs:decimal.
            /// </summary>
            [SpecialName]
            internal List<object> ToDecimal(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Dot(context)});
            }

            /// <summary>
            /// Same calculation as the category-L check: rounded line totals plus rounded charges
            /// minus rounded allowances, compared with the sibling BasisAmount. Here the filters
            /// match category M, and rate comes from the every in miq.
            /// </summary>
            [SpecialName]
            internal List<object> BasisAmountMatchesRateM(EvalContext context) {
                // BasisAmount is found through the parent of the node being checked, in the same
                // way as in the L check.
                List<object> basisAmount = RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null);

                List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // Line settlements are kept only when their ApplicableTradeTax is category M at
                // the bound rate.
                XFunc[] lineFilter = new XFunc[] { kil ?? (kil = new XFunc(jpd.LineTaxIsCategoryMAtRate)) };
                List<object> lineSummations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", lineFilter), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                List<object> lineTotals = RT.FilterStep(lineSummations, context, kim ?? (kim = new XFunc(jpd.LineTotalAsDecimalM)), null);
                List<object> lineSum = RT.Call(context, "sum", new List<object>[] { lineTotals });
                // Two-decimal rounding: round(x * 10 * 10) div 100. Example: 20.005 becomes
                // 2000.5, rounds to 2001, and gives 20.01.
                List<object> lineTotal = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", lineSum, RT.I(new decimal(10))), RT.I(new decimal(10))) }), RT.I(new decimal(100)));

                List<object> chargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Only header charges of category M at the bound rate are kept.
                XFunc[] chargeFilter = new XFunc[] { kio ?? (kio = new XFunc(jpd.IsChargeOfCategoryMAtRate)) };
                List<object> charges = RT.Axis(chargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", chargeFilter);
                List<object> chargeAmounts = RT.FilterStep(charges, context, kip ?? (kip = new XFunc(jpd.ChargeAmountM)), null);
                List<object> chargeSum = RT.Call(context, "sum", new List<object>[] { chargeAmounts });
                List<object> chargeTotal = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", chargeSum, RT.I(new decimal(10))), RT.I(new decimal(10))) }), RT.I(new decimal(100)));
                List<object> subtotal = RT.Arith("+", lineTotal, chargeTotal);

                List<object> allowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Only header allowances of category M at the bound rate are kept.
                XFunc[] allowanceFilter = new XFunc[] { kir ?? (kir = new XFunc(jpd.IsAllowanceOfCategoryMAtRate)) };
                List<object> allowances = RT.Axis(allowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", allowanceFilter);
                List<object> allowanceAmounts = RT.FilterStep(allowances, context, kis ?? (kis = new XFunc(jpd.AllowanceAmountM)), null);
                List<object> allowanceSum = RT.Call(context, "sum", new List<object>[] { allowanceAmounts });
                List<object> allowanceTotal = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", allowanceSum, RT.I(new decimal(10))), RT.I(new decimal(10))) }), RT.I(new decimal(100)));

                // Equal only if BasisAmount matches the rounded lines plus charges minus
                // allowances. Example: 80.00 + 0 − 2.50 requires BasisAmount 77.50.
                return RT.Cmp("=", false, basisAmount, RT.Arith("-", subtotal, allowanceTotal));
            }

            /// <summary>
            /// Line predicate for category M: the CategoryCode test runs first, then the decimal
            /// rate of ApplicableTradeTax must equal the bound rate.
            /// </summary>
            [SpecialName]
            internal List<object> LineTaxIsCategoryMAtRate(EvalContext context) {
                bool matches;
                // Lines of any other category stop here, so their totals never reach the M sum.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))))
                {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    XFunc rateOf = kik ?? (kik = new XFunc(jpd.LineTaxRateM));
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, rateOf, null), RT.Var(context, "rate")));
                }
                else {
                    matches = false;
                }
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of a line's ApplicableTradeTax.
            /// </summary>
            [SpecialName]
            internal List<object> LineTaxRateM(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Decimal LineTotalAmount of a line summation.
            /// </summary>
            [SpecialName]
            internal List<object> LineTotalAsDecimalM(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }

            /// <summary>
            /// Charge predicate for category M: Indicator must equal true(), CategoryCode must be
            /// M, and the rate must equal the bound rate, tested in that order.
            /// </summary>
            [SpecialName]
            internal List<object> IsChargeOfCategoryMAtRate(EvalContext context) {
                bool isChargeOfCategory;
                // A missing Indicator compares false, so the entry is not taken as a charge.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))))
                {
                    isChargeOfCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")));
                }
                else {
                    isChargeOfCategory = false;
                }
                bool matches;
                if (RT.EBV(RT.B(isChargeOfCategory)))
                {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateOf = kin ?? (kin = new XFunc(jpd.ChargeTaxRateM));
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, rateOf, null), RT.Var(context, "rate")));
                }
                else {
                    matches = false;
                }
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate of a charge's CategoryTradeTax for the M check.
            /// </summary>
            [SpecialName]
            internal List<object> ChargeTaxRateM(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Decimal ActualAmount of a kept M-category charge.
            /// </summary>
            [SpecialName]
            internal List<object> ChargeAmountM(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Allowance predicate for category M: Indicator must equal false(), and then the
            /// category and the rate must match.
            /// </summary>
            [SpecialName]
            internal List<object> IsAllowanceOfCategoryMAtRate(EvalContext context) {
                bool isAllowanceOfCategory;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0]))))
                {
                    isAllowanceOfCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")));
                }
                else {
                    isAllowanceOfCategory = false;
                }
                bool matches;
                if (RT.EBV(RT.B(isAllowanceOfCategory)))
                {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateOf = kiq ?? (kiq = new XFunc(jpd.AllowanceTaxRateM));
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, rateOf, null), RT.Var(context, "rate")));
                }
                else {
                    matches = false;
                }
                return RT.B(matches);
            }

            /// <summary>
            /// Decimal rate of an allowance's CategoryTradeTax for the M check.
            /// </summary>
            [SpecialName]
            internal List<object> AllowanceTaxRateM(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Decimal ActualAmount of a kept M-category allowance.
            /// </summary>
            [SpecialName]
            internal List<object> AllowanceAmountM(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Evaluates the constant true(), so every context node passes.
            /// </summary>
            [SpecialName]
            internal List<object> mjd(EvalContext context) {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Same test as mim: true only when both ExemptionReason and ExemptionReasonCode are
            /// absent from the context node.
            /// </summary>
            [SpecialName]
            internal List<object> mje(EvalContext context) {
                bool noExemption;
                if (RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)}))) {
                    noExemption = RT.EBV(RT.Call(context, "not", new List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)}));
                }
                else {
                    noExemption = false;
                }
                return RT.B(noExemption);
            }

            /// <summary>
            /// Selects header ApplicableTradeTax entries whose CategoryCode is O, with the same
            /// descendant-or-self search as mio.
            /// </summary>
            [SpecialName]
            internal List<object> mjf(EvalContext context) {
                // descendant-or-self lets SupplyChainTradeTransaction match at any depth below the
                // root.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc[] categoryFilter = new XFunc[] { kix ?? (kix = new XFunc(jpd.IsCategoryO)) };
                List<object>[] parts = new List<object>[2];
                parts[0] = RT.Axis(settlement, context, "child", "name", "ApplicableTradeTax", "ram", categoryFilter);
                parts[1] = RT.Empty();
                return RT.Union(parts);
            }

            /// <summary>
            /// Predicate: true when the node's CategoryCode child equals "O".
            /// </summary>
            [SpecialName]
            internal List<object> IsCategoryO(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
        }
    }
}
