/*
 * Computes, over a cross-industry invoice XML tree, the pieces of one rule expression: amounts and
 * counts gathered from line items, header allowances/charges and logistics service charges whose
 * tax category is "K" and whose rate and exemption reason match the current tax entry, then a
 * tolerance check against that entry's BasisAmount. The methods pass List<object> sequences and
 * chain through RT.ForEach: ghy, ghz and gia bind exempReasonText, exempReasonCode and
 * basisAmount, while ghd, ghh, ghk, ghn and ghr bind totals and counts before ghu compares them.
 * The predicates read the variables rate, exempReasonCode and exempReasonText, so those must be
 * bound before the predicates run. Each XFunc delegate is created on first use and kept in a
 * field, so later evaluations reuse it.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    
    
    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        
        internal sealed partial class fn
        {
            /// <summary>
            /// Predicate for one allowance/charge node. It applies only when
            /// ChargeIndicator/Indicator equals false(); any other value yields false through the
            /// final return. The nested &amp;&amp; tests short-circuit, so later lookups run only
            /// if earlier ones match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gha(EvalContext context)
            {
                // The argument list for false() is empty, which makes it the XPath boolean false.
                // A node whose Indicator is missing or true skips the whole block.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[] {
                                }))))
                {
                    // All four conditions must hold: CategoryCode equals "K", the rate obtained
                    // through ghb equals $rate, and the whitespace-normalised ExemptionReasonCode
                    // and ExemptionReason equal $exempReasonCode and $exempReasonText. Because
                    // normalize-space is used, " ab  c " on the node matches a variable holding
                    // "ab c".
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
                                && (RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fcr ?? (fcr = new XFunc(eud.ghb)), null), RT.Var(context, "rate")))
                                    && (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                            RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) 
                                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                            RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))))));
                }
                // Reached for nodes that fail the Indicator test. They count as not matching, so
                // they add nothing to whatever this predicate filters.
                return RT.B(false);
            }

            /// <summary>
            /// Turns the context tax node's RateApplicablePercent into xs:decimal, so the
            /// comparison with $rate is numeric: "20.0" and "20" count as equal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghb(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Same conversion as ghg for ActualAmount, evaluated with an allowance/charge node as
            /// context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghc(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Binds chargesAmountBT99 and then continues evaluation in ghh. The value sums
            /// ActualAmount, via ghg, over the header SpecifiedTradeAllowanceCharge nodes that ghe
            /// accepts.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghd(EvalContext context)
            {
                // The sum is rounded to two decimals by multiplying by 100, applying round, and
                // dividing by 100. For example, a sum of 12.344 becomes 1234.4, rounds to 1234,
                // and yields 12.34. If no charge matches, the sum of the empty sequence is used.
                return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith(
                                    "div", 
                                    RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                            RT.Arith(
                                                "*", 
                                                RT.Call(context, "sum", new System.Collections.Generic.List<object>[] {
                                                        RT.FilterStep(RT.Axis(
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Root(context), 
                                                                                context, 
                                                                                "child", 
                                                                                "name", 
                                                                                "CrossIndustryInvoice", 
                                                                                "rsm", 
                                                                                null), 
                                                                            context, 
                                                                            "child", 
                                                                            "name", 
                                                                            "SupplyChainTradeTransaction", 
                                                                            "rsm", 
                                                                            null), 
                                                                        context, 
                                                                        "child", 
                                                                        "name", 
                                                                        "ApplicableHeaderTradeSettlement", 
                                                                        "ram", 
                                                                        null), 
                                                                    context, 
                                                                    "child", 
                                                                    "name", 
                                                                    "SpecifiedTradeAllowanceCharge", 
                                                                    "ram", 
                                                                    new XFunc[] { fcv ?? (fcv = new XFunc(eud.ghe)) }), context, fcw ?? (fcw = new XFunc(eud.ghg)), null)}), 
                                                RT.I(((decimal)(100))))}), 
                                    RT.I(((decimal)(100))))}), fdk ?? (fdk = new XFunc(eud.ghh)));
            }

            /// <summary>
            /// Predicate used by ghd. It mirrors gha but requires ChargeIndicator/Indicator to
            /// equal true(), so only charges are selected and allowances are left out of
            /// chargesAmountBT99.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghe(EvalContext context)
            {
                // A missing Indicator gives a false comparison, so the node falls through to the
                // final return false.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[] {
                                }))))
                {
                    // Requires CategoryCode "K", a rate from ghf equal to $rate, and normalised
                    // exemption code and text equal to the bound variables. A single mismatch
                    // excludes the charge from the sum.
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
                                && (RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fcu ?? (fcu = new XFunc(eud.ghf)), null), RT.Var(context, "rate")))
                                    && (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                            RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) 
                                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                            RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))))));
                }
                // Allowances and nodes without an Indicator reach this line and are excluded.
                return RT.B(false);
            }

            /// <summary>
            /// Gives the rate that ghe compares with $rate, as an xs:decimal so the comparison is
            /// numeric.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Gives ActualAmount as xs:decimal for each charge that ghe accepts; ghd sums these
            /// values. A non-numeric text value would make the cast fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghg(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Binds nbLineItems to the number of IncludedSupplyChainTradeLineItem elements that
            /// ghi accepts, then continues with ghk. The count is cast to xs:decimal so it can take
            /// part in the decimal arithmetic in ghu.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghh(EvalContext context)
            {
                // The path starts at the document root,
                // CrossIndustryInvoice/SupplyChainTradeTransaction, so it counts lines in the
                // whole invoice and not only below the current context node.
                return RT.ForEach(context, "nbLineItems", RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { fcy ?? (fcy = new XFunc(eud.ghi)) })})}), fdj ?? (fdj = new XFunc(eud.ghk)));
            }

            /// <summary>
            /// Predicate for a line item. It tests the item's
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax for category "K" and then for the
            /// same rate and exemption reason as the current tax entry.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghi(EvalContext context)
            {
                // If the line has several ApplicableTradeTax children, the general comparison is
                // true as soon as any one of them has CategoryCode "K".
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    // After the category test passes, the line still needs a rate from ghj equal
                    // to $rate and normalised ExemptionReasonCode and ExemptionReason equal to the
                    // bound variables. Only then is it counted.
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, fcx ?? (fcx = new XFunc(eud.ghj)), null), RT.Var(context, "rate")))
                                && (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                    RT.Axis(
                                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) 
                                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")))));
                }
                // Lines not in category "K" are left out of nbLineItems.
                return RT.B(false);
            }

            /// <summary>
            /// Converts the line tax's RateApplicablePercent to xs:decimal for the $rate comparison
            /// in ghi.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghj(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Binds nbAllowancesOrCharges to the count of header SpecifiedTradeAllowanceCharge
            /// nodes that ghl accepts, then continues with ghn. Unlike ghd and ghe, ghl does not
            /// check ChargeIndicator, so allowances and charges are both counted.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghk(EvalContext context)
            {
                // The count goes into the tolerance in ghu. Each matching allowance or charge adds
                // 0.01 to the difference allowed there.
                return RT.ForEach(context, "nbAllowancesOrCharges", RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fda ?? (fda = new XFunc(eud.ghl)) })})}), fdi ?? (fdi = new XFunc(eud.ghn)));
            }

            /// <summary>
            /// Predicate for ghk. It has the same category, rate and exemption checks as gha and
            /// ghe, with no Indicator condition.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghl(EvalContext context)
            {
                // Matches when any CategoryTradeTax/CategoryCode of the node equals "K"; otherwise
                // false is returned.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    // The rate from ghm and both normalised exemption values must equal $rate,
                    // $exempReasonCode and $exempReasonText.
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fcz ?? (fcz = new XFunc(eud.ghm)), null), RT.Var(context, "rate")))
                                && (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) 
                                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")))));
                }
                // Nodes in another category do not add to the allowance/charge count.
                return RT.B(false);
            }

            /// <summary>
            /// Supplies the xs:decimal rate for the comparison in ghl.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghm(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Binds logisticChargeAmount and then continues with ghr. The value sums
            /// AppliedAmount, via ghq, over the header SpecifiedLogisticsServiceCharge nodes that
            /// gho accepts, rounded to two decimals.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghn(EvalContext context)
            {
                // This uses the same round(sum × 100) div 100 pattern as ghd, but the tax data is
                // read from AppliedTradeTax and the amount from AppliedAmount. For example,
                // amounts of 3.333 and 1.001 sum to 4.334, give 433.4, round to 433 and yield
                // 4.33.
                return RT.ForEach(context, "logisticChargeAmount", RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith(
                                    "div", 
                                    RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                            RT.Arith(
                                                "*", 
                                                RT.Call(context, "sum", new System.Collections.Generic.List<object>[] {
                                                        RT.FilterStep(RT.Axis(
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Root(context), 
                                                                                context, 
                                                                                "child", 
                                                                                "name", 
                                                                                "CrossIndustryInvoice", 
                                                                                "rsm", 
                                                                                null), 
                                                                            context, 
                                                                            "child", 
                                                                            "name", 
                                                                            "SupplyChainTradeTransaction", 
                                                                            "rsm", 
                                                                            null), 
                                                                        context, 
                                                                        "child", 
                                                                        "name", 
                                                                        "ApplicableHeaderTradeSettlement", 
                                                                        "ram", 
                                                                        null), 
                                                                    context, 
                                                                    "child", 
                                                                    "name", 
                                                                    "SpecifiedLogisticsServiceCharge", 
                                                                    "ram", 
                                                                    new XFunc[] { fdc ?? (fdc = new XFunc(eud.gho)) }), context, fdd ?? (fdd = new XFunc(eud.ghq)), null)}), 
                                                RT.I(((decimal)(100))))}), 
                                    RT.I(((decimal)(100))))}), fdh ?? (fdh = new XFunc(eud.ghr)));
            }

            /// <summary>
            /// Predicate for a logistics service charge. It selects nodes whose AppliedTradeTax has
            /// category "K" and the current rate and exemption reason.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gho(EvalContext context)
            {
                // Nodes whose AppliedTradeTax/CategoryCode is not "K" fall through to return
                // false.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    // The rate from ghp and the normalised ExemptionReasonCode and ExemptionReason
                    // must all equal the bound variables for the charge's amount to be summed.
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fdb ?? (fdb = new XFunc(eud.ghp)), null), RT.Var(context, "rate")))
                                && (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) 
                                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")))));
                }
                // Excluded logistics charges add nothing to logisticChargeAmount.
                return RT.B(false);
            }

            /// <summary>
            /// Reads RateApplicablePercent under AppliedTradeTax as xs:decimal for gho's
            /// comparison.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghp(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads AppliedAmount as xs:decimal. This amount, and not ActualAmount, is what ghn
            /// sums for logistics charges.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghq(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
            }

            /// <summary>
            /// Binds nblogisticCharge to the count of logistics service charges that ghs accepts,
            /// then hands control to ghu for the final check.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghr(EvalContext context)
            {
                // Counting starts from the document root, so the count covers every matching
                // header logistics charge in the invoice.
                return RT.ForEach(context, "nblogisticCharge", RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { fdf ?? (fdf = new XFunc(eud.ghs)) })})}), fdg ?? (fdg = new XFunc(eud.ghu)));
            }

            /// <summary>
            /// Predicate for ghr. It repeats gho's test so that the count and the sum in ghn select
            /// the same set of logistics charges.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghs(EvalContext context)
            {
                // Same category "K" gate as gho.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    // Requires the rate from ght and both normalised exemption values to match the
                    // bound variables.
                    return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fde ?? (fde = new XFunc(eud.ght)), null), RT.Var(context, "rate")))
                                && (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) 
                                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")))));
                }
                // Non-matching logistics charges are not counted.
                return RT.B(false);
            }

            /// <summary>
            /// Gives the xs:decimal rate used by ghs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ght(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Final test. It takes basisAmount − calculatedAmountBT131 + allowancesAmountBT92 −
            /// chargesAmountBT99 − logisticChargeAmount, makes it absolute, and requires the result
            /// to be at most 0.01 × (nbLineItems + nbAllowancesOrCharges + nblogisticCharge). The
            /// tolerance therefore grows by one cent for each counted item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghu(EvalContext context)
            {
                // Worked example: basisAmount 1000, calculatedAmountBT131 990.03,
                // allowancesAmountBT92 5, chargesAmountBT99 10, logisticChargeAmount 5 give 1000 −
                // 990.03 + 5 − 10 − 5 = −0.03, whose absolute value is 0.03. With 3 lines, 1
                // allowance/charge and 0 logistics charges, the limit is 0.01 × 4 = 0.04, so the
                // check passes. new decimal(1, 0, 0, false, 2) builds 0.01.
                return RT.Cmp("<=", true, RT.Call(context, "abs", new System.Collections.Generic.List<object>[] {
                                RT.Arith(
                                    "-", 
                                    RT.Arith(
                                        "-", 
                                        RT.Arith(
                                            "+", 
                                            RT.Arith(
                                                "-", 
                                                RT.Var(context, "basisAmount"), 
                                                RT.Var(context, "calculatedAmountBT131")), 
                                            RT.Var(context, "allowancesAmountBT92")), 
                                        RT.Var(context, "chargesAmountBT99")), 
                                    RT.Var(context, "logisticChargeAmount"))}), RT.Arith(
                            "*", 
                            RT.D(new decimal(1, 0, 0, false, ((byte)(2)))), 
                            RT.Arith(
                                "+", 
                                RT.Arith(
                                    "+", 
                                    RT.Var(context, "nbLineItems"), 
                                    RT.Var(context, "nbAllowancesOrCharges")), 
                                RT.Var(context, "nblogisticCharge"))));
            }

            /// <summary>
            /// Selects the ApplicableTradeTax children of every ApplicableHeaderTradeSettlement
            /// anywhere in the document that pass both ghw and ghx. The result is unioned with an
            /// empty sequence, so the selection alone decides what is returned.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghv(EvalContext context)
            {
                // The descendant-or-self::node() step from the root, followed by
                // child::ApplicableHeaderTradeSettlement, finds the settlement element at any
                // depth. The two predicates are applied in order.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] {
                                        fds ?? (fds = new XFunc(eud.ghw)),
                                        fdt ?? (fdt = new XFunc(eud.ghx))}), 
                                RT.Empty()});
            }

            /// <summary>
            /// Keeps tax entries whose CategoryCode equals "O".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghw(EvalContext context)
            {
                // If CategoryCode is absent, the comparison is false and the entry is dropped.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Keeps tax entries whose TypeCode equals "VAT" after upper-casing, so "vat" and "Vat"
            /// also match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghx(EvalContext context)
            {
                // upper-case is applied to the TypeCode node before the string comparison with
                // "VAT".
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }

            /// <summary>
            /// Starts the variable chain for a tax entry: it binds exempReasonText to the
            /// normalised ExemptionReason of the context node and then runs ghz. The predicates
            /// later compare their own normalised values with this one.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghy(EvalContext context)
            {
                // Normalising here and in the predicates means differences in leading, trailing or
                // repeated spaces do not cause a mismatch.
                return RT.ForEach(context, "exempReasonText", RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)}), ffh ?? (ffh = new XFunc(eud.ghz)));
            }

            /// <summary>
            /// Binds exempReasonCode to the normalised ExemptionReasonCode of the same context
            /// node, then continues with gia. Binding happens in this order, so the variable is in
            /// scope for the later predicates.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ghz(EvalContext context)
            {
                // An absent ExemptionReasonCode normalises to an empty string. Items then match
                // only if their own code is also absent or blank.
                return RT.ForEach(context, "exempReasonCode", RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)}), ffg ?? (ffg = new XFunc(eud.gia)));
            }

            /// <summary>
            /// Binds basisAmount to the context node's BasisAmount as xs:decimal, then continues
            /// with gib. basisAmount is the first operand of the difference in ghu.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gia(EvalContext context)
            {
                // The cast makes the later subtraction decimal. A BasisAmount that is not numeric
                // would make the cast fail.
                return RT.ForEach(context, "basisAmount", RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)}), fff ?? (fff = new XFunc(eud.gib)));
            }
        }
    }
}
