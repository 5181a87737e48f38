/*
 * Computes, for one VAT rate in the zero-rated category Z, a chain of let-bound values over a
 * cross-industry invoice XML document. The values are totals of header allowance or charge amounts
 * rounded to two decimals, and counts of line items and of header allowances or charges. Each let
 * method (wci, wcm, wcq, wcu, wcx, wda, wdd) builds its value, then hands RT.ForEach the next let
 * method as its body, so the values nest in that order and the chain ends in wdg. The predicate
 * methods keep nodes whose CategoryCode is 'Z' and whose xs:decimal RateApplicablePercent equals
 * the context variable rate; some also require normalized ExemptionReasonCode and ExemptionReason
 * to equal exempReasonCode and exempReasonText, which are only read here, never bound. Every
 * delegate handed to the runtime is created on first use and cached in a static field of @ft, and
 * all later evaluations share it.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {

        internal sealed partial class @ft
        {

            /// <summary>
            /// Binds allowancesAmountBT92ini to xs:decimal(round(sum(amounts) * 100) div 100) and
            /// then evaluates wcm with it. The amounts are the ActualAmount values of header
            /// SpecifiedTradeAllowanceCharge nodes kept by wcj. Example: amounts 10.004 and 2.5 sum
            /// to 12.504, times 100 gives 1250.4, round gives 1250, and div 100 gives 12.5. If no
            /// node matches, sum yields 0 and the bound value is 0.
            /// </summary>
            internal System.Collections.Generic.List<object> wci(EvalContext c1030)
            {
                // These locals stage the parts of one nested expression. Each args array has a
                // single slot, and its Slots alias points to the same array, so writing slot 0
                // fills that call's only argument.
                EvalContext letContext = c1030;
                string letName = "allowancesAmountBT92ini";
                EvalContext decimalContext = c1030;
                string decimalFunction = "xs:decimal";
                // decimalArgs, roundArgs and sumArgs are filled innermost first further down. Each
                // call reads the slot written by the step before it, so that order has to be kept.
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = c1030;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundSlots = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = c1030;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumSlots = sumArgs;
                int sumIndex = 0;
                // Walks from the root through CrossIndustryInvoice, SupplyChainTradeTransaction
                // and ApplicableHeaderTradeSettlement. If any step matches nothing the node list
                // is empty, no charge node is found, and the sum below becomes 0.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1030), c1030, "child", "name", "CrossIndustryInvoice", "rsm", null), c1030, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1030, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = c1030;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                // Holds one predicate: wcj decides for each SpecifiedTradeAllowanceCharge whether
                // it is kept.
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc chargeFilter;

                // Lazy cache: the first evaluation wraps wcj, taken from the shared nps object
                // rather than the current instance, in an XFunc and stores it in pea. Later
                // evaluations reuse that XFunc instead of allocating a new one.
                if (FX_EXTENDED.@ft.pea != null)
                    chargeFilter = FX_EXTENDED.@ft.pea;
                else
                {
                    chargeFilter = new XFunc(FX_EXTENDED.@ft.nps.wcj);
                    FX_EXTENDED.@ft.pea = chargeFilter;
                }
                predicateSlots[predicateIndex] = chargeFilter;
                // Child step to SpecifiedTradeAllowanceCharge with the wcj predicate applied,
                // leaving only the nodes that pass all of its tests.
                System.Collections.Generic.List<object> chargeNodes = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                EvalContext stepContext = c1030;

                XFunc amountStep;

                // peb caches the delegate for wcl, which maps each kept node to xs:decimal of its
                // ActualAmount child.
                if (FX_EXTENDED.@ft.peb != null)
                    amountStep = FX_EXTENDED.@ft.peb;
                else
                {
                    amountStep = new XFunc(FX_EXTENDED.@ft.nps.wcl);
                    FX_EXTENDED.@ft.peb = amountStep;
                }
                // The mapped decimals become the sole argument of sum. Under XPath rules, a kept
                // node with no ActualAmount child maps to an empty sequence and adds nothing to
                // the total.
                sumSlots[sumIndex] = RT.FilterStep(chargeNodes, stepContext, amountStep, null);

                // Scales the sum by 100 and rounds it, so the result keeps at most two decimal
                // places. XPath round takes halves toward positive infinity: 1234.5 becomes 1235
                // and -1234.5 becomes -1234.
                roundSlots[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100m));
                // Divides the rounded cents back down, so 1235 div 100 gives 12.35. The outer
                // xs:decimal fixes the type even when sum returned an integer such as 0.
                decimalSlots[decimalIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100m));
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);

                XFunc letBody;

                // pfk caches the delegate for wcm, the body that runs next in the chain.
                if (FX_EXTENDED.@ft.pfk != null)
                    letBody = FX_EXTENDED.@ft.pfk;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wcm);
                    FX_EXTENDED.@ft.pfk = letBody;
                }
                // RT.ForEach receives the variable name, the value and wcm as the body. sum always
                // yields one item, so the value carries a single decimal into the body. This
                // method returns whatever RT.ForEach yields.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wci. It returns true only when ChargeIndicator/Indicator equals
            /// false(), CategoryTradeTax/CategoryCode equals 'Z', and a CategoryTradeTax rate
            /// equals the variable rate. The nested ifs evaluate the tests in that order and skip
            /// later tests once one fails.
            /// </summary>
            internal System.Collections.Generic.List<object> wcj(EvalContext c1066)
            {
                bool cmpAND;

                // Uses a general comparison, which is true when any Indicator item equals false().
                // With no Indicator element the comparison is false, so the node is dropped.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1066), c1066, "child", "name", "ChargeIndicator", "ram", null), c1066, "child", "name", "Indicator", "udt", null), RT.Call(c1066, "false", new System.Collections.Generic.List<Object>[] {}))))
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1066), c1066, "child", "name", "CategoryTradeTax", "ram", null), c1066, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                else
                    cmpAND = false;
                // cmpAND2 holds the combined outcome of the indicator, category and rate tests.
                bool cmpAND2;
                if (RT.EBV(RT.B(cmpAND)))
                {
                    // Selects CategoryTradeTax again so the rate filter can map every tax child,
                    // not only the first, to a decimal.
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(c1066), c1066, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateFilter;
                    // pdz caches the delegate for wck.
                    if (FX_EXTENDED.@ft.pdz != null)
                        rateFilter = FX_EXTENDED.@ft.pdz;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wck);
                        FX_EXTENDED.@ft.pdz = rateFilter;
                    }
                    // Compares the decimal rates with $rate, so any one of several
                    // CategoryTradeTax children matching is enough. Because wck converts the text
                    // first, if rate holds the decimal 0, a RateApplicablePercent of 0.00 matches
                    // it.
                    cmpAND2 = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1066, rateFilter, null), RT.Var(c1066,
                        "rate")));
                }
                else
                    cmpAND2 = false;
                // Wraps the bool back into a sequence, the form the runtime expects from a
                // predicate.
                return RT.B(cmpAND2);
            }

            /// <summary>
            /// Maps one CategoryTradeTax node to xs:decimal of its RateApplicablePercent, so the
            /// rate test in wcj is numeric rather than textual.
            /// </summary>
            internal System.Collections.Generic.List<object> wck(EvalContext c1067)
            {
                return RT.Call(c1067, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1067), c1067, "child", "name", "RateApplicablePercent", "ram", null) });

            }

            /// <summary>
            /// Maps one node kept by wcj to xs:decimal of its ActualAmount; wci adds up these
            /// values.
            /// </summary>
            internal System.Collections.Generic.List<object> wcl(EvalContext c1068)
            {
                return RT.Call(c1068, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1068), c1068, "child", "name", "ActualAmount", "ram", null) });

            }

            /// <summary>
            /// Binds chargesAmountBT99 to the two-decimal total of ActualAmount over header
            /// SpecifiedTradeAllowanceCharge nodes kept by wcn, then evaluates wcq. It uses the
            /// same sum, scale, round and divide pipeline as wci, with its own cached delegates
            /// ped, pee and pfj.
            /// </summary>
            internal System.Collections.Generic.List<object> wcm(EvalContext c1031)
            {
                EvalContext letContext = c1031;
                string letName = "chargesAmountBT99";
                EvalContext decimalContext = c1031;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = c1031;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundSlots = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = c1031;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumSlots = sumArgs;
                int sumIndex = 0;
                // Starts again from the document root, so this value is computed independently of
                // the node list built in wci.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1031), c1031, "child", "name", "CrossIndustryInvoice", "rsm", null), c1031, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1031, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = c1031;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc chargeFilter;

                // ped caches wcn, the stricter predicate that also checks the exemption code and
                // text.
                if (FX_EXTENDED.@ft.ped != null)
                    chargeFilter = FX_EXTENDED.@ft.ped;
                else
                {
                    chargeFilter = new XFunc(FX_EXTENDED.@ft.nps.wcn);
                    FX_EXTENDED.@ft.ped = chargeFilter;
                }
                predicateSlots[predicateIndex] = chargeFilter;
                System.Collections.Generic.List<object> chargeNodes = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                EvalContext stepContext = c1031;

                XFunc amountStep;

                // pee caches wcp, which maps each kept node to its ActualAmount as a decimal.
                if (FX_EXTENDED.@ft.pee != null)
                    amountStep = FX_EXTENDED.@ft.pee;
                else
                {
                    amountStep = new XFunc(FX_EXTENDED.@ft.nps.wcp);
                    FX_EXTENDED.@ft.pee = amountStep;
                }
                sumSlots[sumIndex] = RT.FilterStep(chargeNodes, stepContext, amountStep, null);

                // Rounding to cents works as in wci: amounts 3.333 and 3.333 sum to 6.666, times
                // 100 gives 666.6, round gives 667, and div 100 gives 6.67.
                roundSlots[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100m));
                decimalSlots[decimalIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100m));
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);

                XFunc letBody;

                // pfj caches wcq, the next let in the chain.
                if (FX_EXTENDED.@ft.pfj != null)
                    letBody = FX_EXTENDED.@ft.pfj;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wcq);
                    FX_EXTENDED.@ft.pfj = letBody;
                }
                // Evaluates wcq with chargesAmountBT99 passed in and returns whatever RT.ForEach
                // yields for it.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wcm. It requires ChargeIndicator/Indicator to equal true(),
            /// CategoryCode to equal 'Z', the decimal rate to equal $rate, and the normalized
            /// ExemptionReasonCode and ExemptionReason to equal exempReasonCode and
            /// exempReasonText. Each test runs only if every earlier one passed.
            /// </summary>
            internal System.Collections.Generic.List<object> wcn(EvalContext c1063)
            {

                bool cmpAND;

                // Compares with true() where wcj compares with false(); the remaining category and
                // rate tests are the same in both predicates.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1063), c1063, "child", "name", "ChargeIndicator", "ram", null), c1063, "child", "name", "Indicator", "udt", null), RT.Call(c1063, "true", new System.Collections.Generic.List<Object>[] {}))))
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1063), c1063, "child", "name", "CategoryTradeTax", "ram", null), c1063, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                else
                    cmpAND = false;
                // cmpAND2 carries the result through the rate test; the exemption tests below
                // build on it.
                bool cmpAND2;
                if (RT.EBV(RT.B(cmpAND)))
                {
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(c1063), c1063, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateFilter;
                    // pec caches the wco delegate used for the rate test.
                    if (FX_EXTENDED.@ft.pec != null)
                        rateFilter = FX_EXTENDED.@ft.pec;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wco);
                        FX_EXTENDED.@ft.pec = rateFilter;
                    }
                    // Any CategoryTradeTax whose decimal rate equals $rate is enough for this test
                    // to pass.
                    cmpAND2 = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1063, rateFilter, null), RT.Var(c1063,
                        "rate")));
                }
                else
                    cmpAND2 = false;
                // normalize-space trims the code and collapses runs of whitespace, so an
                // ExemptionReasonCode written as '  X  ' compares as 'X' against exempReasonCode.
                bool cmpAND3;
                if (RT.EBV(RT.B(cmpAND2)))
                    cmpAND3 = RT.EBV(RT.Cmp("=", false, RT.Call(c1063, "normalize-space", new System.Collections.Generic.List<Object>[] { RT.Axis(RT.Axis(RT.Dot(c1063), c1063, "child", "name", "CategoryTradeTax", "ram", null), c1063, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c1063, "exempReasonCode")));
                else
                    cmpAND3 = false;
                bool cmpAND4;
                // The free-text ExemptionReason gets the same treatment: 'Exempt   under  rule'
                // normalizes to 'Exempt under rule' before it is compared with exempReasonText.
                if (RT.EBV(RT.B(cmpAND3)))
                    cmpAND4 = RT.EBV(RT.Cmp("=", false, RT.Call(c1063, "normalize-space", new System.Collections.Generic.List<Object>[] { RT.Axis(RT.Axis(RT.Dot(c1063), c1063, "child", "name", "CategoryTradeTax", "ram", null), c1063, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c1063, "exempReasonText")));
                else
                    cmpAND4 = false;
                return RT.B(cmpAND4);

            }

            /// <summary>
            /// Rate mapping for wcn, converting RateApplicablePercent to xs:decimal.
            /// </summary>
            internal System.Collections.Generic.List<object> wco(EvalContext c1064)
            {
                return RT.Call(c1064, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1064), c1064, "child", "name", "RateApplicablePercent", "ram", null) });

            }

            /// <summary>
            /// Amount mapping for wcm, converting ActualAmount to xs:decimal.
            /// </summary>
            internal System.Collections.Generic.List<object> wcp(EvalContext c1065)
            {
                return RT.Call(c1065, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1065), c1065, "child", "name", "ActualAmount", "ram", null) });

            }

            /// <summary>
            /// Binds chargesAmountBT99ini to the rounded ActualAmount total over nodes kept by wcr,
            /// then evaluates wcu. wcr applies the indicator, category and rate tests of wcn but
            /// not its exemption tests, so every node wcn keeps is also kept here. When all amounts
            /// are non-negative, this total is therefore never below chargesAmountBT99.
            /// </summary>
            internal System.Collections.Generic.List<object> wcq(EvalContext c1032)
            {
                EvalContext letContext = c1032;
                string letName = "chargesAmountBT99ini";
                EvalContext decimalContext = c1032;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = c1032;
                string roundFunction = "round";
                System.Collections.Generic.List<object>[] roundArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] roundSlots = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = c1032;
                string sumFunction = "sum";
                System.Collections.Generic.List<object>[] sumArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] sumSlots = sumArgs;
                int sumIndex = 0;
                // The header settlement path is walked again from the root, independent of the
                // earlier lets.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1032), c1032, "child", "name", "CrossIndustryInvoice", "rsm", null), c1032, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1032, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = c1032;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc chargeFilter;

                // peg caches wcr.
                if (FX_EXTENDED.@ft.peg != null)
                    chargeFilter = FX_EXTENDED.@ft.peg;
                else
                {
                    chargeFilter = new XFunc(FX_EXTENDED.@ft.nps.wcr);
                    FX_EXTENDED.@ft.peg = chargeFilter;
                }
                predicateSlots[predicateIndex] = chargeFilter;
                System.Collections.Generic.List<object> chargeNodes = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                EvalContext stepContext = c1032;

                XFunc amountStep;

                // peh caches wct.
                if (FX_EXTENDED.@ft.peh != null)
                    amountStep = FX_EXTENDED.@ft.peh;
                else
                {
                    amountStep = new XFunc(FX_EXTENDED.@ft.nps.wct);
                    FX_EXTENDED.@ft.peh = amountStep;
                }
                sumSlots[sumIndex] = RT.FilterStep(chargeNodes, stepContext, amountStep, null);

                // The sum is again scaled, rounded and divided back to two decimals.
                roundSlots[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100m));
                decimalSlots[decimalIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100m));
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);

                XFunc letBody;

                // pfi caches wcu, where the chain switches from summing amounts to counting line
                // items.
                if (FX_EXTENDED.@ft.pfi != null)
                    letBody = FX_EXTENDED.@ft.pfi;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wcu);
                    FX_EXTENDED.@ft.pfi = letBody;
                }
                // Returns what RT.ForEach yields for wcu with chargesAmountBT99ini passed in.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wcq. It requires the true() indicator, category 'Z' and a matching
            /// decimal rate, and it does not check the exemption code or text.
            /// </summary>
            internal System.Collections.Generic.List<object> wcr(EvalContext c1060)
            {
                bool cmpAND;

                // With no ChargeIndicator/Indicator element the general comparison is false, so
                // such a node is not counted in the total.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1060), c1060, "child", "name", "ChargeIndicator", "ram", null), c1060, "child", "name", "Indicator", "udt", null), RT.Call(c1060, "true", new System.Collections.Generic.List<Object>[] {}))))
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1060), c1060, "child", "name", "CategoryTradeTax", "ram", null), c1060, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                else
                    cmpAND = false;
                bool cmpAND2;
                if (RT.EBV(RT.B(cmpAND)))
                {
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(c1060), c1060, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateFilter;
                    // pef caches the wcs delegate.
                    if (FX_EXTENDED.@ft.pef != null)
                        rateFilter = FX_EXTENDED.@ft.pef;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wcs);
                        FX_EXTENDED.@ft.pef = rateFilter;
                    }
                    // The predicate ends after this rate test, so nodes that differ only in
                    // exemption code or text still count here.
                    cmpAND2 = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1060, rateFilter, null), RT.Var(c1060,
                        "rate")));
                }
                else
                    cmpAND2 = false;
                return RT.B(cmpAND2);
            }

            /// <summary>
            /// Rate mapping for wcr.
            /// </summary>
            internal System.Collections.Generic.List<object> wcs(EvalContext c1061)
            {
                return RT.Call(c1061, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1061), c1061, "child", "name", "RateApplicablePercent", "ram", null) });

            }

            /// <summary>
            /// Amount mapping for wcq.
            /// </summary>
            internal System.Collections.Generic.List<object> wct(EvalContext c1062)
            {
                return RT.Call(c1062, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1062), c1062, "child", "name", "ActualAmount", "ram", null) });

            }

            /// <summary>
            /// Binds nbLineItems to xs:decimal(count(...)) over IncludedSupplyChainTradeLineItem
            /// nodes kept by wcv, then evaluates wcx. count of an empty selection is 0, so with no
            /// matching line the value is the decimal 0.
            /// </summary>
            internal System.Collections.Generic.List<object> wcu(EvalContext c1033)
            {
                EvalContext letContext = c1033;
                string letName = "nbLineItems";
                EvalContext decimalContext = c1033;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                EvalContext countContext = c1033;
                string countFunction = "count";
                System.Collections.Generic.List<object>[] countArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] countSlots = countArgs;
                int countIndex = 0;
                // Line items sit directly under SupplyChainTradeTransaction, one level above the
                // header settlement that holds allowances and charges.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Root(c1033), c1033, "child", "name", "CrossIndustryInvoice", "rsm", null), c1033, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                EvalContext axisContext = c1033;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "IncludedSupplyChainTradeLineItem";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc lineFilter;

                // pej caches wcv.
                if (FX_EXTENDED.@ft.pej != null)
                    lineFilter = FX_EXTENDED.@ft.pej;
                else
                {
                    lineFilter = new XFunc(FX_EXTENDED.@ft.nps.wcv);
                    FX_EXTENDED.@ft.pej = lineFilter;
                }
                predicateSlots[predicateIndex] = lineFilter;
                // The filtered line items go straight into count's only slot; unlike the amount
                // totals, there is no per-node mapping step.
                countSlots[countIndex] = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);

                // count fills the xs:decimal slot. For example, three matching lines give count 3
                // and the decimal 3.
                decimalSlots[decimalIndex] = RT.Call(countContext, countFunction, countArgs);
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);

                XFunc letBody;

                // pfh caches wcx.
                if (FX_EXTENDED.@ft.pfh != null)
                    letBody = FX_EXTENDED.@ft.pfh;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wcx);
                    FX_EXTENDED.@ft.pfh = letBody;
                }
                // Evaluates wcx with nbLineItems passed in.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wcu. It keeps a line when the line has no LineStatusReasonCode or that
            /// code equals 'DETAIL', and its ApplicableTradeTax CategoryCode is 'Z'. The line's
            /// decimal rate must also equal $rate, and its normalized ExemptionReasonCode and
            /// ExemptionReason must equal exempReasonCode and exempReasonText.
            /// </summary>
            internal System.Collections.Generic.List<object> wcv(EvalContext c1058)
            {
                bool cmpOR;

                // Implements not(code) or code = 'DETAIL'. When not(...) is true the element is
                // absent, and cmpOR becomes true without running the comparison. Only when a code
                // exists is it compared with 'DETAIL', and a line with any other code is dropped.
                if (!RT.EBV(RT.Call(c1058, "not", new System.Collections.Generic.List<Object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c1058), c1058, "child", "name", "AssociatedDocumentLineDocument", "ram",
                        null), c1058, "child", "name", "LineStatusReasonCode", "ram", null)
                })))
                    cmpOR = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1058), c1058, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1058, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                else
                    cmpOR = true;
                bool cmpAND;
                // Tax data for a line is read under
                // SpecifiedLineTradeSettlement/ApplicableTradeTax, not under CategoryTradeTax as
                // on allowances and charges.
                if (RT.EBV(RT.B(cmpOR)))
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1058), c1058, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1058, "child", "name", "ApplicableTradeTax", "ram", null), c1058, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                else
                    cmpAND = false;
                bool cmpAND2;
                if (RT.EBV(RT.B(cmpAND)))
                {
                    // Collects every ApplicableTradeTax of the line so each can be mapped to a
                    // decimal rate.
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Axis(RT.Dot(c1058), c1058, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1058, "child", "name", "ApplicableTradeTax", "ram", null);
                    XFunc rateFilter;
                    // pei caches wcw.
                    if (FX_EXTENDED.@ft.pei != null)
                        rateFilter = FX_EXTENDED.@ft.pei;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wcw);
                        FX_EXTENDED.@ft.pei = rateFilter;
                    }
                    // The rate test works as in the header predicates: the line passes if any of
                    // its ApplicableTradeTax rates equals $rate.
                    cmpAND2 = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1058, rateFilter, null), RT.Var(c1058,
                        "rate")));
                }
                else
                    cmpAND2 = false;
                bool cmpAND3;
                // The exemption checks read the line's own ApplicableTradeTax values, normalized
                // the same way as on charges.
                if (RT.EBV(RT.B(cmpAND2)))
                   cmpAND3 = RT.EBV(RT.Cmp("=", false, RT.Call(c1058, "normalize-space", new System.Collections.Generic.List<Object>[] {
                       RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1058), c1058, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1058, "child", "name", "ApplicableTradeTax", "ram", null), c1058, "child", "name", "ExemptionReasonCode", "ram", null)
                   }), RT.Var(c1058, "exempReasonCode"
                        )));
                else
                    cmpAND3 = false;
                bool cmpAND4;
                // This runs only when the code test passed, so a wrong code skips the text
                // comparison.
                if (RT.EBV(RT.B(cmpAND3)))
                    cmpAND4 = RT.EBV(RT.Cmp("=", false, RT.Call(c1058, "normalize-space", new System.Collections.Generic.List<Object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1058), c1058, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1058, "child", "name", "ApplicableTradeTax", "ram", null), c1058, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(c1058, "exempReasonText")));
                else
                    cmpAND4 = false;
                // Returns the combined result of all five tests as a sequence for the line filter.
                return RT.B(cmpAND4);
            }

            /// <summary>
            /// Converts a line's ApplicableTradeTax RateApplicablePercent to xs:decimal for the
            /// comparison with rate.
            /// </summary>
            internal System.Collections.Generic.List<object> wcw(EvalContext c1059)
            {
                return RT.Call(c1059, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1059), c1059, "child", "name", "RateApplicablePercent", "ram", null) });

            }

            /// <summary>
            /// Binds nbLineItemsini to the count of line items kept by wcy, then evaluates wda. wcy
            /// repeats wcv without the exemption tests, so every line wcv keeps is also kept here,
            /// and nbLineItemsini is at least nbLineItems.
            /// </summary>
            internal System.Collections.Generic.List<object> wcx(EvalContext c1034)
            {
                EvalContext letContext = c1034;
                string letName = "nbLineItemsini";
                EvalContext decimalContext = c1034;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                EvalContext countContext = c1034;
                string countFunction = "count";
                System.Collections.Generic.List<object>[] countArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] countSlots = countArgs;
                int countIndex = 0;
                // Same SupplyChainTradeTransaction parent as in wcu, walked again from the root.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Root(c1034), c1034, "child", "name", "CrossIndustryInvoice", "rsm", null), c1034, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                EvalContext axisContext = c1034;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "IncludedSupplyChainTradeLineItem";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc lineFilter;

                // pel caches wcy.
                if (FX_EXTENDED.@ft.pel != null)
                    lineFilter = FX_EXTENDED.@ft.pel;
                else
                {
                    lineFilter = new XFunc(FX_EXTENDED.@ft.nps.wcy);
                    FX_EXTENDED.@ft.pel = lineFilter;
                }
                predicateSlots[predicateIndex] = lineFilter;
                // Count's argument is the line list after the wcy filter.
                countSlots[countIndex] = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);

                decimalSlots[decimalIndex] = RT.Call(countContext, countFunction, countArgs);
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);

                XFunc letBody;

                // pfg caches wda.
                if (FX_EXTENDED.@ft.pfg != null)
                    letBody = FX_EXTENDED.@ft.pfg;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wda);
                    FX_EXTENDED.@ft.pfg = letBody;
                }
                // Evaluates wda with nbLineItemsini passed in.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wcx. It applies the status-code, category and rate tests of wcv in the
            /// same order and returns after the rate test.
            /// </summary>
            internal System.Collections.Generic.List<object> wcy(EvalContext c1056)
            {
                bool cmpOR;

                // A line whose LineStatusReasonCode is 'DETAIL', or which has no such code, passes
                // this first test. A line with another code fails here before any tax test runs.
                if (!RT.EBV(RT.Call(c1056, "not", new System.Collections.Generic.List<Object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c1056), c1056, "child", "name", "AssociatedDocumentLineDocument", "ram",
                        null), c1056, "child", "name", "LineStatusReasonCode", "ram", null)
                })))
                    cmpOR = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1056), c1056, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1056, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                else
                    cmpOR = true;
                bool cmpAND;
                if (RT.EBV(RT.B(cmpOR)))
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1056), c1056, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1056, "child", "name", "ApplicableTradeTax", "ram", null), c1056, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                else
                    cmpAND = false;
                bool cmpAND2;
                if (RT.EBV(RT.B(cmpAND)))
                {
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Axis(RT.Dot(c1056), c1056, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1056, "child", "name", "ApplicableTradeTax", "ram", null);
                    XFunc rateFilter;
                    // pek caches wcz.
                    if (FX_EXTENDED.@ft.pek != null)
                        rateFilter = FX_EXTENDED.@ft.pek;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wcz);
                        FX_EXTENDED.@ft.pek = rateFilter;
                    }
                    // Passes if any ApplicableTradeTax of the line has a decimal rate equal to
                    // $rate.
                    cmpAND2 = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1056, rateFilter, null), RT.Var(c1056,
                        "rate")));
                }
                else
                    cmpAND2 = false;
                // Returns the result of the status, category and rate tests.
                return RT.B(cmpAND2);
            }

            /// <summary>
            /// Rate mapping for wcy.
            /// </summary>
            internal System.Collections.Generic.List<object> wcz(EvalContext c1057)
            {
                return RT.Call(c1057, "xs:decimal", new System.Collections.Generic.List<Object>[] {
   RT.Axis(RT.Dot(c1057), c1057, "child", "name", "RateApplicablePercent", "ram", null) });

            }

            /// <summary>
            /// Binds nbAllowancesOrCharges to the count of header SpecifiedTradeAllowanceCharge
            /// nodes kept by wdb, then evaluates wdd. Unlike the filters of wci, wcm and wcq, wdb
            /// has no ChargeIndicator test, so nodes with either indicator value are counted
            /// together.
            /// </summary>
            internal System.Collections.Generic.List<object> wda(EvalContext c1035)
            {

                EvalContext letContext = c1035;
                string letName = "nbAllowancesOrCharges";
                EvalContext decimalContext = c1035;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                EvalContext countContext = c1035;
                string countFunction = "count";
                System.Collections.Generic.List<object>[] countArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] countSlots = countArgs;
                int countIndex = 0;
                // Header settlement path, the same parent as in the amount totals.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1035), c1035, "child", "name", "CrossIndustryInvoice", "rsm", null), c1035, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1035, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = c1035;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc chargeFilter;

                // pen caches wdb.
                if (FX_EXTENDED.@ft.pen != null)
                    chargeFilter = FX_EXTENDED.@ft.pen;
                else
                {
                    chargeFilter = new XFunc(FX_EXTENDED.@ft.nps.wdb);
                    FX_EXTENDED.@ft.pen = chargeFilter;
                }
                predicateSlots[predicateIndex] = chargeFilter;
                // Counts the filtered nodes. For example, two nodes with indicator false and one
                // with indicator true that all pass wdb give 3.
                countSlots[countIndex] = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);

                decimalSlots[decimalIndex] = RT.Call(countContext, countFunction, countArgs);
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);
                XFunc letBody;

                // pff caches wdd.
                if (FX_EXTENDED.@ft.pff != null)
                    letBody = FX_EXTENDED.@ft.pff;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wdd);
                    FX_EXTENDED.@ft.pff = letBody;
                }
                // Evaluates wdd with nbAllowancesOrCharges passed in.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wda. It tests CategoryCode 'Z', then a decimal rate equal to $rate,
            /// then the normalized exemption code and text, stopping at the first failure.
            /// </summary>
            internal System.Collections.Generic.List<object> wdb(EvalContext c1054)
            {

                bool cmpAND;
                // With no indicator test in front, the category test comes first and guards all
                // later ones.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1054), c1054, "child", "name", "CategoryTradeTax", "ram", null), c1054, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
                {
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(c1054), c1054, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateFilter;
                    // pem caches wdc.
                    if (FX_EXTENDED.@ft.pem != null)
                        rateFilter = FX_EXTENDED.@ft.pem;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wdc);
                        FX_EXTENDED.@ft.pem = rateFilter;
                    }
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1054, rateFilter, null), RT.Var(c1054,
                        "rate")));
                }
                else
                    cmpAND = false;
                bool cmpAND2;
                // Code comparison after normalize-space, reached only when category and rate
                // matched.
                if (RT.EBV(RT.B(cmpAND)))
                    cmpAND2 = RT.EBV(RT.Cmp("=", false, RT.Call(c1054, "normalize-space", new System.Collections.Generic.List<Object>[] { RT.Axis(RT.Axis(RT.Dot(c1054), c1054, "child", "name", "CategoryTradeTax", "ram", null), c1054, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c1054, "exempReasonCode")));
                else
                    cmpAND2 = false;
                bool cmpAND3;
                // Text comparison, reached only when the code also matched.
                if (RT.EBV(RT.B(cmpAND2)))
                    cmpAND3 = RT.EBV(RT.Cmp("=", false, RT.Call(c1054, "normalize-space", new System.Collections.Generic.List<Object>[] { RT.Axis(RT.Axis(RT.Dot(c1054), c1054, "child", "name", "CategoryTradeTax", "ram", null), c1054, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c1054, "exempReasonText")));
                else
                    cmpAND3 = false;
                return RT.B(cmpAND3);

            }

            /// <summary>
            /// Rate mapping for wdb.
            /// </summary>
            internal System.Collections.Generic.List<object> wdc(EvalContext c1055)
            {
                return RT.Call(c1055, "xs:decimal", new System.Collections.Generic.List<Object>[] { RT.Axis(RT.Dot(c1055), c1055, "child", "name", "RateApplicablePercent", "ram", null) });

            }

            /// <summary>
            /// Binds nbAllowancesOrChargesini to the count of header allowance or charge nodes kept
            /// by wde, which tests only category and rate. It then hands control to wdg as the next
            /// body in the chain.
            /// </summary>
            internal System.Collections.Generic.List<object> wdd(EvalContext c1036)
            {
                EvalContext letContext = c1036;
                string letName = "nbAllowancesOrChargesini";
                EvalContext decimalContext = c1036;
                string decimalFunction = "xs:decimal";
                System.Collections.Generic.List<object>[] decimalArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] decimalSlots = decimalArgs;
                int decimalIndex = 0;
                EvalContext countContext = c1036;
                string countFunction = "count";
                System.Collections.Generic.List<object>[] countArgs = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] countSlots = countArgs;
                int countIndex = 0;
                // The header settlement path is walked from the root once more.
                System.Collections.Generic.List<object> parentNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1036), c1036, "child", "name", "CrossIndustryInvoice", "rsm", null), c1036, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1036, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = c1036;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;

                XFunc chargeFilter;

                // pep caches wde.
                if (FX_EXTENDED.@ft.pep != null)
                    chargeFilter = FX_EXTENDED.@ft.pep;
                else
                {
                    chargeFilter = new XFunc(FX_EXTENDED.@ft.nps.wde);
                    FX_EXTENDED.@ft.pep = chargeFilter;
                }

                predicateSlots[predicateIndex] = chargeFilter;
                // Counts every node that passes wde, with no exemption filtering.
                countSlots[countIndex] = RT.Axis(parentNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);

                decimalSlots[decimalIndex] = RT.Call(countContext, countFunction, countArgs);
                System.Collections.Generic.List<object> letValue = RT.Call(decimalContext, decimalFunction, decimalArgs);

                XFunc letBody;

                // pfe caches the delegate for wdg, bound to the shared nps object like the other
                // bodies.
                if (FX_EXTENDED.@ft.pfe != null)
                    letBody = FX_EXTENDED.@ft.pfe;
                else
                {
                    letBody = new XFunc(FX_EXTENDED.@ft.nps.wdg);
                    FX_EXTENDED.@ft.pfe = letBody;
                }
                // Returns what RT.ForEach yields for wdg with nbAllowancesOrChargesini passed in.
                return RT.ForEach(letContext, letName, letValue, letBody);
            }

            /// <summary>
            /// Predicate for wdd. It returns true when CategoryCode is 'Z' and the decimal
            /// RateApplicablePercent of some CategoryTradeTax equals $rate. It keeps every node wdb
            /// keeps, so nbAllowancesOrChargesini is never below nbAllowancesOrCharges.
            /// </summary>
            internal System.Collections.Generic.List<object> wde(EvalContext c1052)
            {
                bool cmpAND;
                // A node without CategoryTradeTax/CategoryCode makes this comparison false, so the
                // node is not counted.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1052), c1052, "child", "name", "CategoryTradeTax", "ram", null), c1052, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
                {
                    System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(c1052), c1052, "child", "name", "CategoryTradeTax", "ram", null);
                    XFunc rateFilter;
                    // peo caches wdf.
                    if (FX_EXTENDED.@ft.peo != null)
                        rateFilter = FX_EXTENDED.@ft.peo;
                    else
                    {
                        rateFilter = new XFunc(FX_EXTENDED.@ft.nps.wdf);
                        FX_EXTENDED.@ft.peo = rateFilter;
                    }
                    // The rate test is the last one, so the exemption code and text do not affect
                    // this count.
                    cmpAND = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, c1052, rateFilter, null), RT.Var(c1052,
                        "rate")));
                }
                else
                    cmpAND = false;
                // Returns the category-and-rate result as a sequence for the node filter.
                return RT.B(cmpAND);
            }

            /// <summary>
            /// Rate mapping for wde.
            /// </summary>
            internal System.Collections.Generic.List<object> wdf(EvalContext c1053)
            {
                // xs:decimal makes '0' and '0.00' compare as the same rate.
                return RT.Call(c1053, "xs:decimal", new System.Collections.Generic.List<Object>[] { RT.Axis(RT.Dot(c1053), c1053, "child", "name", "RateApplicablePercent", "ram", null) });

            }
        }

    }

}
