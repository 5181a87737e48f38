/*
 * Computes, as compiled XPath-style expressions over an invoice rooted at
 * rsm:CrossIndustryInvoice, one consistency check per tax rate: the basis amount minus the line
 * totals, plus the allowances, minus the charges and logistics charges, must lie within 0.01 per
 * counted item. Every method takes an EvalContext and returns an RT sequence (List<object>).
 * Let-style bindings go through RT.ForEach, whose body is the next method in a chain, so
 * gde→gdf→gdg→gdh→gdi→gdm→gdq and gct→gcx→gda nest in that order, and each inner body reads the
 * variables bound by the outer ones through RT.Var. Predicates and value selectors are wrapped in
 * XFunc delegates over fn.eud's methods the first time they are needed and cached in static fields
 * of fn. Separately, gdb selects the header tax breakdowns with category K and type VAT.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            
            /// <summary>
            /// Binds $logisticChargeAmount to the two-decimal rounded sum of AppliedAmount over the
            /// header-level logistics service charges whose applied tax passes gcu, then evaluates
            /// gcx with that variable in scope and returns its result. Rounding is round(sum × 100)
            /// div 100, so amounts 3.333 and 1.111 sum to 4.444, become 444.4, round to 444 and end
            /// as 4.44. The charges are found from the document root, so the same set is summed
            /// whatever node is current.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gct(EvalContext context)
            {
                // The locals from here down to the sum arguments only stage function names,
                // operator strings and one-slot argument arrays; each array slot is filled further
                // down, innermost call first.
                EvalContext forEachContext = context;
                string variableName = "logisticChargeAmount";
                EvalContext decimalContext = context;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalArgsRef = decimalArgs;
                int decimalArgIndex = 0;
                string divideOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundArgIndex = 0;
                string multiplyOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumArgIndex = 0;
                // Absolute path
                // rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement
                // taken from RT.Root, not from the context node, so the result doesn't depend on
                // which tax breakdown is being checked except through the $rate and exemption
                // variables used by gcu.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string testKind = "name";
                string elementName = "SpecifiedLogisticsServiceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc categoryPredicate;
                // The first call creates the predicate delegate over gcu and stores it in the
                // static field; every later call reuses the stored delegate instead of allocating
                // a new one.
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyj != null))
                {
                    categoryPredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyj;
                }
                else
                {
                    categoryPredicate = new XFunc(fn.eud.gcu);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eyj = categoryPredicate;
                }
                // The predicate must be in its slot before RT.Axis runs, because the axis step
                // applies every entry of the predicates array to each selected child.
                predicatesRef[predicateIndex] = categoryPredicate;
                // Only SpecifiedLogisticsServiceCharge children for which gcu returns true stay in
                // filteredNodes; a charge with another tax category, rate or exemption is neither
                // summed here nor counted in gcx.
                System.Collections.Generic.List<object> filteredNodes = RT.Axis(parentNodes, axisContext, axisName, testKind, elementName, prefix, predicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyk != null))
                {
                    amountSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyk;
                }
                else
                {
                    amountSelector = new XFunc(fn.eud.gcw);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eyk = amountSelector;
                }
                // FilterStep evaluates gcw on each filtered charge, giving one decimal
                // AppliedAmount per charge; this fills the sum argument, which must happen before
                // sum is called on the next line or the call would receive an empty slot.
                sumArgsRef[sumArgIndex] = RT.FilterStep(filteredNodes, filterContext, amountSelector, null);
                // sum(...) × 100 becomes the argument of round; under XPath sum rules an empty
                // selection gives 0, so an invoice with no matching logistics charges ends with
                // $logisticChargeAmount equal to 0.
                roundArgsRef[roundArgIndex] = RT.Arith(multiplyOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                // round(...) div 100 restores the scale, leaving at most two decimal places; this
                // fills the argument of xs:decimal, which is read by the next call.
                decimalArgsRef[decimalArgIndex] = RT.Arith(divideOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                // The xs:decimal cast keeps the bound value a decimal, so the subtraction in gda
                // stays in decimal arithmetic.
                System.Collections.Generic.List<object> initialValue = RT.Call(decimalContext, decimalFunction, decimalArgs);
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyo != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyo;
                }
                else
                {
                    body = new XFunc(fn.eud.gcx);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eyo = body;
                }
                // The value returned here is whatever gcx, and through it gda, yields with
                // $logisticChargeAmount bound.
                return RT.ForEach(forEachContext, variableName, initialValue, body);
            }
            
            /// <summary>
            /// Predicate for one logistics charge: true only when its AppliedTradeTax has
            /// CategoryCode "G", a RateApplicablePercent equal to $rate, and a normalized
            /// ExemptionReasonCode and ExemptionReason equal to $exempReasonCode and
            /// $exempReasonText. The four tests run in that order and each later one is evaluated
            /// only when the previous one held, so a charge with another category never reaches the
            /// rate conversion or the string comparisons.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gcu(EvalContext context)
            {
                bool rateMatches;
                // The category test compares the CategoryCode string directly with "G", with no
                // trimming or case folding.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyi != null))
                    {
                        rateSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyi;
                    }
                    else
                    {
                        rateSelector = new XFunc(fn.eud.gcv);
                        AlviNia.Validation.Rules.FX_MINIMUM.fn.eyi = rateSelector;
                    }
                    // The rate is compared as a decimal produced by gcv, so a document value of
                    // "20.00" matches a $rate of 20 because both are decimals of the same value.
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    // A failed category test makes the whole predicate false without evaluating
                    // the rate.
                    rateMatches = false;
                }
                bool codeMatches;
                if (RT.EBV(RT.B(rateMatches)))
                {
                    // normalize-space trims and collapses whitespace on the document side; the
                    // variables were normalized the same way when bound in gdf and gdg, so spacing
                    // differences alone do not break a match.
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else
                {
                    codeMatches = false;
                }
                bool reasonMatches;
                if (RT.EBV(RT.B(codeMatches)))
                {
                    // The exemption text is tested last and only after the code matched.
                    reasonMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else
                {
                    reasonMatches = false;
                }
                // RT.B turns the final bool back into a sequence, the shape an XFunc predicate
                // must return.
                return RT.B(reasonMatches);
            }
            
            /// <summary>
            /// Selector applied to each AppliedTradeTax of a logistics charge in gcu: converts its
            /// RateApplicablePercent to xs:decimal for the comparison with $rate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gcv(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Selector applied to each filtered logistics charge in gct: converts its
            /// AppliedAmount to xs:decimal so the values can be summed.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gcw(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $nblogisticCharge to the number of header-level logistics charges that pass
            /// gcy, cast to xs:decimal, then evaluates gda with it in scope. No rounding is needed
            /// because count yields a whole number; two matching charges give 2, and none gives 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gcx(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "nblogisticCharge";
                EvalContext decimalContext = context;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalArgsRef = decimalArgs;
                int decimalArgIndex = 0;
                EvalContext countContext = context;
                string countFunction = "count";
                System.Collections.Generic.List<object>[] countArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] countArgsRef = countArgs;
                int countArgIndex = 0;
                // Same absolute path as in gct, so the counted charges come from the same parent
                // as the summed ones.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string testKind = "name";
                string elementName = "SpecifiedLogisticsServiceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc categoryPredicate;
                // The first call creates the predicate delegate over gcy and stores it in its own
                // static field, separate from the one used by gct.
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eym != null))
                {
                    categoryPredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.eym;
                }
                else
                {
                    categoryPredicate = new XFunc(fn.eud.gcy);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eym = categoryPredicate;
                }
                predicatesRef[predicateIndex] = categoryPredicate;
                // The filtered charges go straight into count; their amounts are not read here.
                countArgsRef[countArgIndex] = RT.Axis(parentNodes, axisContext, axisName, testKind, elementName, prefix, predicates);
                decimalArgsRef[decimalArgIndex] = RT.Call(countContext, countFunction, countArgs);
                // Casting the count to xs:decimal lets gda add it to the other counts and multiply
                // by 0.01 in decimal arithmetic.
                System.Collections.Generic.List<object> initialValue = RT.Call(decimalContext, decimalFunction, decimalArgs);
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyn != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyn;
                }
                else
                {
                    body = new XFunc(fn.eud.gda);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eyn = body;
                }
                // The check's result comes from gda, evaluated with both logistics variables and
                // the outer chain's variables in scope.
                return RT.ForEach(forEachContext, variableName, initialValue, body);
            }
            
            /// <summary>
            /// Repeats the tests of gcu (category "G", decimal rate equal to $rate, then normalized
            /// exemption code and text equal to the bound variables) with its own cached delegates.
            /// Keeping the two in step matters: if only one changes, $nblogisticCharge counts
            /// charges that $logisticChargeAmount does not sum, or the reverse, and the tolerance
            /// in gda no longer fits the amounts.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gcy(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyl != null))
                    {
                        rateSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyl;
                    }
                    else
                    {
                        rateSelector = new XFunc(fn.eud.gcz);
                        AlviNia.Validation.Rules.FX_MINIMUM.fn.eyl = rateSelector;
                    }
                    // The rate selector here is gcz, which reads the same RateApplicablePercent
                    // child as gcv.
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                bool codeMatches;
                if (RT.EBV(RT.B(rateMatches)))
                {
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else
                {
                    codeMatches = false;
                }
                bool reasonMatches;
                if (RT.EBV(RT.B(codeMatches)))
                {
                    reasonMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else
                {
                    reasonMatches = false;
                }
                // Returns the result of the last test reached, wrapped as a sequence for use as a
                // predicate.
                return RT.B(reasonMatches);
            }
            
            /// <summary>
            /// Selector used by gcy: converts RateApplicablePercent of each AppliedTradeTax to
            /// xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gcz(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gda(EvalContext context)
            {
                // The decimal built from (1, 0, 0, false, 2) is 1 scaled by 10^-2, that is 0.01.
                return RT.Cmp("<=", true, RT.Call(context, "abs", new System.Collections.Generic.List<object>[] {
                                RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, ((byte)(2)))), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))));
            }
            
            /// <summary>
            /// Selects every ram:ApplicableTradeTax under any ram:ApplicableHeaderTradeSettlement
            /// in the document whose CategoryCode is "K" (gdc) and whose TypeCode reads "VAT" in
            /// any letter case (gdd). The settlements are found anywhere below the root, not only
            /// under the standard invoice path used by the other methods. The result is the union
            /// of that selection with an empty sequence.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdb(EvalContext context)
            {
                System.Collections.Generic.List<object>[] branches = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] branchesRef = branches;
                int branchIndex = 0;
                // descendant-or-self::node() from the root followed by the child step amounts to
                // //ram:ApplicableHeaderTradeSettlement.
                System.Collections.Generic.List<object> settlements = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string testKind = "name";
                string elementName = "ApplicableTradeTax";
                string prefix = "ram";
                // Two predicate slots: the category test goes in the first and the type test in
                // the second, and both must hold for a tax node to be kept.
                XFunc[] predicates = new XFunc[2];
                XFunc[] predicatesRef = predicates;
                int firstIndex = 0;
                XFunc categoryPredicate;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eyz != null))
                {
                    categoryPredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.eyz;
                }
                else
                {
                    categoryPredicate = new XFunc(fn.eud.gdc);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eyz = categoryPredicate;
                }
                predicatesRef[firstIndex] = categoryPredicate;
                XFunc[] secondPredicatesRef = predicates;
                int secondIndex = 1;
                XFunc typePredicate;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eza != null))
                {
                    typePredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.eza;
                }
                else
                {
                    typePredicate = new XFunc(fn.eud.gdd);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eza = typePredicate;
                }
                secondPredicatesRef[secondIndex] = typePredicate;
                branchesRef[branchIndex] = RT.Axis(settlements, axisContext, axisName, testKind, elementName, prefix, predicates);
                // The second union branch is the empty sequence, so the union's content comes only
                // from the first branch.
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }
            
            /// <summary>
            /// Predicate for gdb: true when the tax node's CategoryCode equals "K" exactly.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// Predicate for gdb: upper-cases TypeCode before comparing, so "vat", "Vat" and "VAT"
            /// all match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdd(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }
            
            /// <summary>
            /// Head of the per-breakdown chain: binds $rate to the xs:decimal RateApplicablePercent
            /// of the context node, then evaluates gdf. Every predicate further down compares its
            /// own rate with this $rate, so the context node given to gde decides which rate the
            /// whole check covers.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gde(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "rate";
                System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
                XFunc body;
                // The body delegate over gdf is created once and cached in its static field, like
                // the other bodies of the chain.
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.fbe != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.fbe;
                }
                else
                {
                    body = new XFunc(fn.eud.gdf);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.fbe = body;
                }
                return RT.ForEach(forEachContext, variableName, value, body);
            }
            
            /// <summary>
            /// Binds $exempReasonText to the normalized ExemptionReason of the same context node as
            /// gde, then evaluates gdg. The predicates gcu, gcy, gdj and gdr compare normalized
            /// document text against this value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdf(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "exempReasonText";
                System.Collections.Generic.List<object> value = RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.fbd != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.fbd;
                }
                else
                {
                    body = new XFunc(fn.eud.gdg);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.fbd = body;
                }
                return RT.ForEach(forEachContext, variableName, value, body);
            }
            
            /// <summary>
            /// Binds $exempReasonCode to the normalized ExemptionReasonCode of the context node,
            /// then evaluates gdh; gcu, gcy, gdj and gdr test it just before the text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdg(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "exempReasonCode";
                System.Collections.Generic.List<object> value = RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.fbc != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.fbc;
                }
                else
                {
                    body = new XFunc(fn.eud.gdh);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.fbc = body;
                }
                return RT.ForEach(forEachContext, variableName, value, body);
            }
            
            /// <summary>
            /// Binds $basisAmount to the context node's BasisAmount cast to xs:decimal, then
            /// evaluates gdi. Unlike the sums bound later, this value is not rounded to two
            /// decimals.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdh(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "basisAmount";
                System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.fbb != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.fbb;
                }
                else
                {
                    body = new XFunc(fn.eud.gdi);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.fbb = body;
                }
                return RT.ForEach(forEachContext, variableName, value, body);
            }
            
            /// <summary>
            /// Binds $calculatedAmountBT131 to the two-decimal rounded sum of LineTotalAmount over
            /// line items whose line settlement tax passes gdj (category "K", same rate, same
            /// exemption code and text), then evaluates gdm. Example: matching line totals 50.004
            /// and 70.001 sum to 120.005 and round to 120.00 or 120.01 depending on round's rule
            /// for halves.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdi(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "calculatedAmountBT131";
                EvalContext decimalContext = context;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalArgsRef = decimalArgs;
                int decimalArgIndex = 0;
                string divideOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundArgIndex = 0;
                string multiplyOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumArgIndex = 0;
                // Path from the root to each
                // rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem; the
                // predicate is applied one level down, on the line settlement.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string testKind = "name";
                string elementName = "SpecifiedLineTradeSettlement";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc categoryPredicate;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezd != null))
                {
                    categoryPredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezd;
                }
                else
                {
                    categoryPredicate = new XFunc(fn.eud.gdj);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.ezd = categoryPredicate;
                }
                predicatesRef[predicateIndex] = categoryPredicate;
                // The filter sits on SpecifiedLineTradeSettlement and the step then moves to its
                // SpecifiedTradeSettlementLineMonetarySummation, so a line's total is taken only
                // when that same line's ApplicableTradeTax passes gdj.
                System.Collections.Generic.List<object> filteredNodes = RT.Axis(RT.Axis(parentNodes, axisContext, axisName, testKind, elementName, prefix, predicates), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.eze != null))
                {
                    amountSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.eze;
                }
                else
                {
                    amountSelector = new XFunc(fn.eud.gdl);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.eze = amountSelector;
                }
                // gdl turns each monetary summation into its decimal LineTotalAmount; this fills
                // the sum argument, which must be set before sum is called on the next line.
                sumArgsRef[sumArgIndex] = RT.FilterStep(filteredNodes, filterContext, amountSelector, null);
                roundArgsRef[roundArgIndex] = RT.Arith(multiplyOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                // round(sum × 100) div 100 gives the same two-decimal rounding as for logistics
                // charges.
                decimalArgsRef[decimalArgIndex] = RT.Arith(divideOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                System.Collections.Generic.List<object> initialValue = RT.Call(decimalContext, decimalFunction, decimalArgs);
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.fba != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.fba;
                }
                else
                {
                    body = new XFunc(fn.eud.gdm);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.fba = body;
                }
                return RT.ForEach(forEachContext, variableName, initialValue, body);
            }
            
            /// <summary>
            /// Predicate for a line settlement: the same ordered tests as gcu, but on
            /// ApplicableTradeTax with category "K"; once a test fails, the remaining ones are
            /// skipped and the result is false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdj(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezc != null))
                    {
                        rateSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezc;
                    }
                    else
                    {
                        rateSelector = new XFunc(fn.eud.gdk);
                        AlviNia.Validation.Rules.FX_MINIMUM.fn.ezc = rateSelector;
                    }
                    // Rate compared as a decimal produced by gdk against $rate.
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                bool codeMatches;
                if (RT.EBV(RT.B(rateMatches)))
                {
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else
                {
                    codeMatches = false;
                }
                bool reasonMatches;
                if (RT.EBV(RT.B(codeMatches)))
                {
                    reasonMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else
                {
                    reasonMatches = false;
                }
                return RT.B(reasonMatches);
            }
            
            /// <summary>
            /// Selector used by gdj: decimal RateApplicablePercent of each line ApplicableTradeTax.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdk(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Selector used by gdi: decimal LineTotalAmount of each selected monetary summation.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdl(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $calculatedAmountBT131ini to the same rounded line-total sum as gdi, but
            /// filtered by gdn, which checks only category "K" and the rate and ignores the
            /// exemption code and text, then evaluates gdq. Lines with a matching rate but a
            /// different exemption therefore count here and not in $calculatedAmountBT131.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdm(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "calculatedAmountBT131ini";
                EvalContext decimalContext = context;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalArgsRef = decimalArgs;
                int decimalArgIndex = 0;
                string divideOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundArgIndex = 0;
                string multiplyOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumArgIndex = 0;
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string testKind = "name";
                string elementName = "SpecifiedLineTradeSettlement";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc categoryPredicate;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezg != null))
                {
                    categoryPredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezg;
                }
                else
                {
                    categoryPredicate = new XFunc(fn.eud.gdn);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.ezg = categoryPredicate;
                }
                predicatesRef[predicateIndex] = categoryPredicate;
                // Same step structure as in gdi: the filter is on the line settlement and the
                // amounts come from its monetary summation child.
                System.Collections.Generic.List<object> filteredNodes = RT.Axis(RT.Axis(parentNodes, axisContext, axisName, testKind, elementName, prefix, predicates), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezh != null))
                {
                    amountSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezh;
                }
                else
                {
                    amountSelector = new XFunc(fn.eud.gdp);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.ezh = amountSelector;
                }
                sumArgsRef[sumArgIndex] = RT.FilterStep(filteredNodes, filterContext, amountSelector, null);
                roundArgsRef[roundArgIndex] = RT.Arith(multiplyOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                // Same two-decimal rounding as the other sums.
                decimalArgsRef[decimalArgIndex] = RT.Arith(divideOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                System.Collections.Generic.List<object> initialValue = RT.Call(decimalContext, decimalFunction, decimalArgs);
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.faz != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.faz;
                }
                else
                {
                    body = new XFunc(fn.eud.gdq);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.faz = body;
                }
                return RT.ForEach(forEachContext, variableName, initialValue, body);
            }
            
            /// <summary>
            /// Predicate for gdm: true when the line's ApplicableTradeTax has CategoryCode "K" and
            /// a decimal rate equal to $rate; there are no exemption tests.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdn(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezf != null))
                    {
                        rateSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezf;
                    }
                    else
                    {
                        rateSelector = new XFunc(fn.eud.gdo);
                        AlviNia.Validation.Rules.FX_MINIMUM.fn.ezf = rateSelector;
                    }
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }
            
            /// <summary>
            /// Selector used by gdn: decimal RateApplicablePercent of each line ApplicableTradeTax.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdo(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Selector used by gdm: decimal LineTotalAmount of each selected monetary summation.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdp(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $allowancesAmountBT92 to the two-decimal rounded sum of ActualAmount over
            /// header-level ram:SpecifiedTradeAllowanceCharge entries that pass gdr, then evaluates
            /// the body built over gdu. With no matching entries the sum is 0, so the term drops
            /// out of the difference in gda.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdq(EvalContext context)
            {
                EvalContext forEachContext = context;
                string variableName = "allowancesAmountBT92";
                EvalContext decimalContext = context;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalArgsRef = decimalArgs;
                int decimalArgIndex = 0;
                string divideOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundArgIndex = 0;
                string multiplyOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumArgIndex = 0;
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string testKind = "name";
                string elementName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc categoryPredicate;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezj != null))
                {
                    categoryPredicate = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezj;
                }
                else
                {
                    categoryPredicate = new XFunc(fn.eud.gdr);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.ezj = categoryPredicate;
                }
                predicatesRef[predicateIndex] = categoryPredicate;
                // Only allowance or charge entries for which gdr holds are kept; gdt then reads
                // their ActualAmount.
                System.Collections.Generic.List<object> filteredNodes = RT.Axis(parentNodes, axisContext, axisName, testKind, elementName, prefix, predicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezk != null))
                {
                    amountSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezk;
                }
                else
                {
                    amountSelector = new XFunc(fn.eud.gdt);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.ezk = amountSelector;
                }
                sumArgsRef[sumArgIndex] = RT.FilterStep(filteredNodes, filterContext, amountSelector, null);
                roundArgsRef[roundArgIndex] = RT.Arith(multiplyOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                // round(sum × 100) div 100, as in the other sums.
                decimalArgsRef[decimalArgIndex] = RT.Arith(divideOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                System.Collections.Generic.List<object> initialValue = RT.Call(decimalContext, decimalFunction, decimalArgs);
                XFunc body;
                if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.fay != null))
                {
                    body = AlviNia.Validation.Rules.FX_MINIMUM.fn.fay;
                }
                else
                {
                    body = new XFunc(fn.eud.gdu);
                    AlviNia.Validation.Rules.FX_MINIMUM.fn.fay = body;
                }
                // The body evaluated here is the delegate over gdu, cached in its static field
                // like the other bodies.
                return RT.ForEach(forEachContext, variableName, initialValue, body);
            }
            
            /// <summary>
            /// Predicate for a header allowance or charge: its ChargeIndicator/udt:Indicator must
            /// compare equal to false(), its CategoryTradeTax must have CategoryCode "K" and a
            /// decimal rate equal to $rate, and the normalized exemption code and text must equal
            /// the bound variables. Each test runs only when the previous ones held, so an entry
            /// failing the indicator test never reaches the tax checks.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdr(EvalContext context)
            {
                bool isAllowanceInCategory;
                // The indicator is compared with the value of the false() function, not with a
                // string.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0]))))
                {
                    // The category is read from CategoryTradeTax here, whereas the line predicates
                    // read ApplicableTradeTax and the logistics predicates read AppliedTradeTax.
                    isAllowanceInCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else
                {
                    isAllowanceInCategory = false;
                }
                bool rateMatches;
                if (RT.EBV(RT.B(isAllowanceInCategory)))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((AlviNia.Validation.Rules.FX_MINIMUM.fn.ezi != null))
                    {
                        rateSelector = AlviNia.Validation.Rules.FX_MINIMUM.fn.ezi;
                    }
                    else
                    {
                        rateSelector = new XFunc(fn.eud.gds);
                        AlviNia.Validation.Rules.FX_MINIMUM.fn.ezi = rateSelector;
                    }
                    // Rate compared as a decimal produced by gds against $rate.
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                bool codeMatches;
                if (RT.EBV(RT.B(rateMatches)))
                {
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else
                {
                    codeMatches = false;
                }
                bool reasonMatches;
                if (RT.EBV(RT.B(codeMatches)))
                {
                    reasonMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else
                {
                    reasonMatches = false;
                }
                // Result of the last test reached, wrapped as a sequence.
                return RT.B(reasonMatches);
            }
            
            /// <summary>
            /// Selector used by gdr: decimal RateApplicablePercent of each CategoryTradeTax.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gds(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Selector used by gdq: decimal ActualAmount of each selected allowance or charge
            /// entry.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> gdt(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
        }
    }
}
