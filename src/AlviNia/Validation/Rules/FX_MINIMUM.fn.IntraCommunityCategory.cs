/*
 * Evaluates the expressions of one validation rule set against an invoice XML tree. Each method
 * takes an EvalContext whose current node and root drive the path steps it builds. guz is the main
 * test. It sums line totals, header charges and header allowances whose tax category code is "K",
 * rounds each sum to two decimals, and checks that the net lies within one unit of the BasisAmount
 * next to the context node. Most other methods are small filters and value selectors: they are
 * wrapped in XFunc delegates, cached in fields on first use, and passed into path steps. gvq to
 * gvv are separate checks on exemption data, billing dates, the ship-to country and category "O"
 * tax entries.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
    #pragma warning disable 1591

    internal partial class FX_MINIMUM : CompiledRuleSet {
        sealed internal partial class fn {
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> guz(EvalContext context) {
                // Lower edge of the window: the BasisAmount that is a child of the context node's
                // parent, minus 1. The context node must therefore sit beside that BasisAmount.
                List<System.Object> lowerBound = RT.Arith("-", RT.Axis(RT.Axis(RT.Dot(context), context, 
                            "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", 
                        "ram", null), RT.I(1m));
                // Sums LineTotalAmount over every line settlement that gva accepts, with each
                // value converted by gvb. The sum is multiplied by 10 twice, rounded, and divided
                // by 100, which rounds it to two decimals: 12.344 becomes 1234.4, rounds to 1234
                // and ends as 12.34.
                List<System.Object> lineTotal = RT.Arith("div", RT.Call(context, "round", new List<System.Object>[] {
                            RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<System.Object>[] {
                                        RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                                context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                            context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                        context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                                    context, "child", "name", "SpecifiedLineTradeSettlement", "ram", 
                                                    new XFunc[] {
                                                        fqv ?? (fqv = new XFunc(eud.gva))}), 
                                                context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", 
                                                "ram", null), context, 
                                            fqw ?? (fqw = new XFunc(eud.gvb)), null)}), 
                                    RT.I(10m)), RT.I(10m))}), RT.I(100m));
                // Applies the same two-decimal rounding to the header allowance/charge entries
                // that gvc accepts, which are the charges in category "K". gvd supplies one
                // decimal ActualAmount per entry.
                List<System.Object> chargeTotal = RT.Arith("div", RT.Call(context, "round", new List<System.Object>[] {
                            RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<System.Object>[] {
                                        RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                            context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                    context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                new XFunc[] {
                                                    fqx ?? (fqx = new XFunc(eud.gvc))}), context, 
                                            fqz ?? (fqz = new XFunc(eud.gvd)), null)}), 
                                    RT.I(10m)), RT.I(10m))}), RT.I(100m));
                // Charges raise the net amount, so they are added to the line total here;
                // allowances are subtracted in the comparison below.
                List<System.Object> netTotal = RT.Arith("+", lineTotal, chargeTotal);
                // Takes the allowances from the same header entries: gvf keeps those whose
                // indicator matches false() and whose category is "K", and gvg reads their
                // amounts.
                List<System.Object> allowanceTotal = RT.Arith("div", RT.Call(context, "round", new List<System.Object>[] {
                            RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<System.Object>[] {
                                        RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                            context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                    context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                new XFunc[] {
                                                    fra ?? (fra = new XFunc(eud.gvf))}), context, 
                                            frc ?? (frc = new XFunc(eud.gvg)), null)}), 
                                    RT.I(10m)), RT.I(10m))}), RT.I(100m));
                // Becomes true only when the second comparison runs and succeeds.
                System.Boolean withinTolerance;
                // The upper-bound work runs only when the lower bound holds, so a failed lower
                // bound skips the second set of sums.
                if (RT.EBV(RT.Cmp("<=", false, lowerBound, RT.Arith("-", netTotal, allowanceTotal)))) {
                    // Upper edge of the window: the same BasisAmount plus 1.
                    List<System.Object> upperBound = RT.Arith("+", RT.Axis(RT.Axis(RT.Dot(context), context, 
                                "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", 
                            "ram", null), RT.I(1m));
                    // Recomputes the "K" line total inside the branch with its own cached
                    // delegates (frd, fre). The filter and mapper match gva and gvb, so for the
                    // same document and context this equals lineTotal.
                    List<System.Object> upperLineTotal = RT.Arith("div", RT.Call(context, "round", new List<System.Object>[] {
                                RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<System.Object>[] {
                                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                                    context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                                context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                            context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                                        context, "child", "name", "SpecifiedLineTradeSettlement", "ram", 
                                                        new XFunc[] {
                                                            frd ?? (frd = new XFunc(eud.gvi))}), 
                                                    context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", 
                                                    "ram", null), context, 
                                                fre ?? (fre = new XFunc(eud.gvj)), null)}), 
                                        RT.I(10m)), RT.I(10m))}), RT.I(100m));
                    // Recomputes the "K" charge total through gvk and gvl, which match gvc and
                    // gvd.
                    List<System.Object> upperChargeTotal = RT.Arith("div", RT.Call(context, "round", new List<System.Object>[] {
                                RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<System.Object>[] {
                                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                                context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                            context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                        context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                    context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                    new XFunc[] {
                                                        frf ?? (frf = new XFunc(eud.gvk))}), context, 
                                                frh ?? (frh = new XFunc(eud.gvl)), null)}), 
                                        RT.I(10m)), RT.I(10m))}), RT.I(100m));
                    List<System.Object> upperNetTotal = RT.Arith("+", upperLineTotal, upperChargeTotal);
                    // Recomputes the allowance total through gvn and gvo, which match gvf and gvg.
                    List<System.Object> upperAllowanceTotal = RT.Arith("div", RT.Call(context, "round", new List<System.Object>[] {
                                RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<System.Object>[] {
                                            RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                                context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                            context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                        context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                    context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                    new XFunc[] {
                                                        fri ?? (fri = new XFunc(eud.gvn))}), context, 
                                                frk ?? (frk = new XFunc(eud.gvo)), null)}), 
                                        RT.I(10m)), RT.I(10m))}), RT.I(100m));
                    // This test is strict: a net of exactly BasisAmount + 1 fails, while a net of
                    // exactly BasisAmount - 1 passes the lower test.
                    withinTolerance = RT.EBV(RT.Cmp(">", false, upperBound, RT.Arith("-", upperNetTotal, 
                                    upperAllowanceTotal)));
                }
                else {
                    // The lower bound failed, so the whole test is false.
                    withinTolerance = false;
                }
                return RT.B(withinTolerance);
            }

            /// <summary>
            /// Filter for line settlements: it accepts a settlement only when its
            /// ApplicableTradeTax/CategoryCode equals "K", so lines in other categories are left
            /// out of the sum.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gva(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", 
                                "name", "ApplicableTradeTax", "ram", null), context, "child", 
                            "name", "CategoryCode", "ram", null), RT.S("K"));
            }

            /// <summary>
            /// Mapper applied to each selected line summation: it converts LineTotalAmount with
            /// xs:decimal so the values are summed as decimals.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvb(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<System.Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", 
                                "ram", null)});
            }

            /// <summary>
            /// Filter for the charge total: the category code is compared only after
            /// ChargeIndicator/Indicator has matched true(), so an entry that fails the indicator
            /// test never reaches the second comparison.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvc(EvalContext context) {
                System.Boolean isMatch;
                if ((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, 
                                        "child", "name", "ChargeIndicator", "ram", null), 
                                    context, "child", "name", "Indicator", "udt", null), RT.Call(context, 
                                    "true", new System.Collections.Generic.List<System.Object>[0]))))) {
                    isMatch = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), 
                                        context, "child", "name", "CategoryTradeTax", "ram", 
                                        null), context, "child", "name", "CategoryCode", "ram", 
                                null), RT.S("K")));
                }
                else {
                    // The indicator did not match true(), so the entry is excluded from the charge
                    // total.
                    isMatch = false;
                }
                return RT.B(isMatch);
            }

            /// <summary>
            /// Converts an entry's ActualAmount to a decimal. gve supplies the constant 1 as the
            /// step's predicate, which XPath reads as position 1, the same as ActualAmount[1]. An
            /// entry with repeated ActualAmount children therefore gives a single value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvd(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<System.Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", 
                                new XFunc[] {
                                    fqy ?? (fqy = new XFunc(eud.gve))})});
            }

            /// <summary>
            /// Predicate for gvd: the number 1, used as a position.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gve(EvalContext context) {
                return RT.I(1m);
            }

            /// <summary>
            /// Mirror of gvc for allowances: the indicator must match false() before the "K"
            /// category code is tested.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvf(EvalContext context) {
                System.Boolean isMatch;
                if ((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, 
                                        "child", "name", "ChargeIndicator", "ram", null), 
                                    context, "child", "name", "Indicator", "udt", null), RT.Call(context, 
                                    "false", new System.Collections.Generic.List<System.Object>[0]))))) {
                    isMatch = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), 
                                        context, "child", "name", "CategoryTradeTax", "ram", 
                                        null), context, "child", "name", "CategoryCode", "ram", 
                                null), RT.S("K")));
                }
                else {
                    // The indicator did not match false(), so the entry is excluded from the
                    // allowance total.
                    isMatch = false;
                }
                return RT.B(isMatch);
            }

            /// <summary>
            /// Same selection as gvd but for the allowance total; the delegate is cached in frb,
            /// with gvh as its position predicate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvg(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<System.Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", 
                                new XFunc[] {
                                    frb ?? (frb = new XFunc(eud.gvh))})});
            }

            /// <summary>
            /// Position predicate 1 for gvg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvh(EvalContext context) {
                return RT.I(1m);
            }

            /// <summary>
            /// Same test as gva; used by the recomputed line total in guz's upper-bound branch.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvi(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", 
                                "name", "ApplicableTradeTax", "ram", null), context, "child", 
                            "name", "CategoryCode", "ram", null), RT.S("K"));
            }

            /// <summary>
            /// Same as gvb; feeds the recomputed line total.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvj(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<System.Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", 
                                "ram", null)});
            }

            /// <summary>
            /// Same as gvc; serves the recomputed charge total.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvk(EvalContext context) {
                System.Boolean isMatch;
                if ((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, 
                                        "child", "name", "ChargeIndicator", "ram", null), 
                                    context, "child", "name", "Indicator", "udt", null), RT.Call(context, 
                                    "true", new System.Collections.Generic.List<System.Object>[0]))))) {
                    isMatch = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), 
                                        context, "child", "name", "CategoryTradeTax", "ram", 
                                        null), context, "child", "name", "CategoryCode", "ram", 
                                null), RT.S("K")));
                }
                else {
                    isMatch = false;
                }
                return RT.B(isMatch);
            }

            /// <summary>
            /// Same as gvd, with gvm as its position predicate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvl(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<System.Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", 
                                new XFunc[] {
                                    frg ?? (frg = new XFunc(eud.gvm))})});
            }

            /// <summary>
            /// Position predicate 1 for gvl.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvm(EvalContext context) {
                return RT.I(1m);
            }

            /// <summary>
            /// Same as gvf; serves the recomputed allowance total.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvn(EvalContext context) {
                System.Boolean isMatch;
                if ((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, 
                                        "child", "name", "ChargeIndicator", "ram", null), 
                                    context, "child", "name", "Indicator", "udt", null), RT.Call(context, 
                                    "false", new System.Collections.Generic.List<System.Object>[0]))))) {
                    isMatch = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), 
                                        context, "child", "name", "CategoryTradeTax", "ram", 
                                        null), context, "child", "name", "CategoryCode", "ram", 
                                null), RT.S("K")));
                }
                else {
                    isMatch = false;
                }
                return RT.B(isMatch);
            }

            /// <summary>
            /// Same as gvg, with gvp as its position predicate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvo(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<System.Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", 
                                new XFunc[] {
                                    frj ?? (frj = new XFunc(eud.gvp))})});
            }

            /// <summary>
            /// Position predicate 1 for gvo.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvp(EvalContext context) {
                return RT.I(1m);
            }

            /// <summary>
            /// True when the CalculatedAmount that is a child of the context node's parent equals
            /// 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvq(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", 
                                "kind", "node", "", null), context, "child", "name", "CalculatedAmount", 
                            "ram", null), RT.I(0m));
            }

            /// <summary>
            /// Left-to-right or: true if the context node's parent has an ExemptionReason child,
            /// and only when it has none is ExemptionReasonCode looked for. A child that is present
            /// counts even if its text is empty, because only its existence is tested.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvr(EvalContext context) {
                System.Boolean hasReason;
                if ((!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", 
                                    "node", "", null), context, "child", "name", "ExemptionReason", 
                                "ram", null)))) {
                    hasReason = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", 
                                        "kind", "node", "", null), context, "child", "name", 
                                "ExemptionReasonCode", "ram", null));
                }
                else {
                    // ExemptionReason exists, so the code is not examined.
                    hasReason = true;
                }
                return RT.B(hasReason);
            }

            /// <summary>
            /// Three-way or over the possible date sources, tried in order: the header delivery
            /// event's DateTimeString, then StartDateTime, then EndDateTime of the
            /// BillingSpecifiedPeriod under the context node's grandparent. A later source is
            /// looked up only when every earlier one is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvs(EvalContext context) {
                System.Boolean hasDeliveryOrStart;
                // The delivery date is reached from the document root, so this first test does not
                // depend on the context node.
                if ((!RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                            context, "child", "name", "CrossIndustryInvoice", 
                                                            "rsm", null), context, "child", "name", 
                                                        "SupplyChainTradeTransaction", "rsm", 
                                                        null), context, "child", "name", "ApplicableHeaderTradeDelivery", 
                                                    "ram", null), context, "child", "name", 
                                                "ActualDeliverySupplyChainEvent", "ram", 
                                                null), context, "child", "name", "OccurrenceDateTime", 
                                            "ram", null), context, "child", "name", "DateTimeString", 
                                        "udt", null)))) {
                    // Two parent steps: the BillingSpecifiedPeriod must be a child of the context
                    // node's grandparent.
                    hasDeliveryOrStart = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), 
                                        context, "parent", "kind", "node", "", null), context, 
                                        "parent", "kind", "node", "", null), context, "child", 
                                    "name", "BillingSpecifiedPeriod", "ram", null), context, 
                                "child", "name", "StartDateTime", "ram", null));
                }
                else {
                    hasDeliveryOrStart = true;
                }
                System.Boolean hasAnyDate;
                // Re-wraps the first stage's result so the second or follows the same pattern.
                // EndDateTime is consulted only when neither the delivery date nor StartDateTime
                // exists.
                if ((!RT.EBV(RT.B(hasDeliveryOrStart)))) {
                    hasAnyDate = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), 
                                        context, "parent", "kind", "node", "", null), context, 
                                        "parent", "kind", "node", "", null), context, "child", 
                                    "name", "BillingSpecifiedPeriod", "ram", null), context, 
                                "child", "name", "EndDateTime", "ram", null));
                }
                else {
                    hasAnyDate = true;
                }
                return RT.B(hasAnyDate);
            }

            /// <summary>
            /// Returns the CountryID nodes of the ship-to party's postal address under the header
            /// delivery, as nodes rather than a boolean. The result is empty when any step along
            /// the path finds nothing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvt(EvalContext context) {
                return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                                        context, "child", "name", "CrossIndustryInvoice", 
                                                        "rsm", null), context, "child", "name", 
                                                    "SupplyChainTradeTransaction", "rsm", 
                                                    null), context, "child", "name", "ApplicableHeaderTradeDelivery", 
                                                "ram", null), context, "child", "name", "ShipToTradeParty", 
                                            "ram", null), context, "child", "name", "PostalTradeAddress", 
                                        "ram", null), context, "child", "name", "CountryID", 
                                    "ram", null);
            }

            /// <summary>
            /// Collects the header ApplicableTradeTax entries that gvv accepts from every
            /// SupplyChainTradeTransaction found at any depth below the root (descendant-or-self
            /// then child, as // does). These are then combined with an empty second operand.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvu(EvalContext context) {
                List<System.Object>[] operands = new System.Collections.Generic.List<System.Object>[2];
                operands[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), 
                                context, "descendant-or-self", "kind", "node", "", null), context, 
                            "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, 
                        "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, 
                    "child", "name", "ApplicableTradeTax", "ram", new XFunc[] {
                        frq ?? (frq = new XFunc(eud.gvv))});
                // The empty operand adds no nodes, so the union holds only the entries from the
                // first operand.
                operands[1] = RT.Empty();
                return RT.Union(operands);
            }

            /// <summary>
            /// Filter for gvu: the tax entry's own CategoryCode child must equal "O".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<Object> gvv(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", 
                            "CategoryCode", "ram", null), RT.S("O"));
            }
        }
    }
}
