/*
 * Checks whether the basis amount of one category Z tax breakdown agrees with the invoice amounts
 * at that rate, by building a chain of nested variable bindings with RT.ForEach. wdv starts at the
 * context element and binds rate, exemption text, exemption code and basis amount. It then binds
 * the loose line total and loose allowance total and passes control to wei. wdg needs rate and
 * both exemption variables already bound. It binds strict and loose logistic charge sums and
 * counts, and CheckBasisAmount compares the results. Every delegate here is created on first use
 * and cached in a field.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            #region Methods
            /// <summary>
            /// Binds logisticChargeAmount to the rounded sum of AppliedAmount over the header
            /// logistics service charges that MatchesLogisticChargeExemption accepts, then
            /// evaluates BindLogisticChargeAmountIni with that binding in scope. The predicate
            /// reads rate, exempReasonCode and exempReasonText from the context, so those variables
            /// must already be bound, as wdv, wdw and wdx bind them.
            /// </summary>
            internal List<object> wdg(EvalContext context) {
                var forContext = context;
                var variableName = "logisticChargeAmount";
                var castContext = context;
                var castFunction = "xs:decimal";
                List<object>[] castArgs = new List<object>[] {
                    default,
                };
                var castArgsTarget = castArgs;
                var castArgIndex = 0;
                var divOperator = "div";
                var roundContext = context;
                var roundFunction = "round";
                List<object>[] roundArgs = new List<object>[] {
                    default,
                };
                var roundArgsTarget = roundArgs;
                var roundArgIndex = 0;
                var mulOperator = "*";
                var sumContext = context;
                var sumFunction = "sum";
                List<object>[] sumArgs = new List<object>[] {
                    default,
                };
                var sumArgsTarget = sumArgs;
                var sumArgIndex = 0;
                // Walks from the document root through CrossIndustryInvoice and
                // SupplyChainTradeTransaction down to ApplicableHeaderTradeSettlement. If any step
                // finds nothing, the charge selection is empty and sum gives 0, so the bound
                // amount is 0.
                var settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                var stepContext = context;
                var axisName = "child";
                var testKind = "name";
                var localName = "SpecifiedLogisticsServiceCharge";
                var prefix = "ram";
                XFunc[] predicates = new XFunc[] {
                    default,
                };
                var predicatesTarget = predicates;
                var predicateIndex = 0;
                XFunc predicate;
                // The predicate delegate is built on the first evaluation and stored in per, so
                // later evaluations reuse that XFunc instead of allocating a new one.
                if(per != null) {
                    predicate = per;
                }
                else {
                    predicate = new XFunc(nps.MatchesLogisticChargeExemption);
                    per = predicate;
                }
                predicatesTarget[predicateIndex] = predicate;
                // Keeps only the SpecifiedLogisticsServiceCharge children for which the predicate
                // is true, evaluating it once with each charge as the context item.
                var charges = RT.Axis(settlement, stepContext, axisName, testKind, localName, prefix, predicates);
                var filterContext = context;
                XFunc amountSelector;
                if(pes != null) {
                    amountSelector = pes;
                }
                else {
                    amountSelector = new XFunc(nps.wdj);
                    pes = amountSelector;
                }
                // Applies wdj to each kept charge, which yields one xs:decimal AppliedAmount per
                // charge, and passes that sequence as the single argument of sum.
                sumArgsTarget[sumArgIndex] = RT.FilterStep(charges, filterContext, amountSelector);
                // Rounds the total to cents by scaling. Charges of 10.123 and 2.223 sum to 12.346,
                // which becomes 1234.6, rounds to 1235, and the division on the next line turns it
                // into 12.35.
                roundArgsTarget[roundArgIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsTarget[castArgIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                // The outer cast gives the bound value the type xs:decimal.
                var value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if(pfd != null) {
                    body = pfd;
                }
                else {
                    body = new XFunc(nps.BindLogisticChargeAmountIni);
                    pfd = body;
                }
                // Binds the value as logisticChargeAmount and evaluates the body with it in scope;
                // the body's result is what this method returns.
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Predicate over one logistics charge. It is true only when the charge's
            /// AppliedTradeTax has category Z, its rate equals rate, and its normalized exemption
            /// reason code and text equal exempReasonCode and exempReasonText. Each test runs only
            /// after the one before it has passed.
            /// </summary>
            internal List<object> MatchesLogisticChargeExemption(EvalContext context) {
                bool rateMatches;
                // The category test comes first, so the rate selector is never applied to charges
                // with another category.
                if(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("Z")))) {
                    var comparison = "=";
                    var comparisonFlag = false;
                    var taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram");
                    var filterContext = context;
                    XFunc rateSelector;
                    if(peq != null) {
                        rateSelector = peq;
                    }
                    else {
                        rateSelector = new XFunc(nps.wdi);
                        peq = rateSelector;
                    }
                    // Reads each AppliedTradeTax rate as xs:decimal through wdi and compares it
                    // with the bound rate. Because both sides are decimals, a charge rate written
                    // as 0.00 matches a bound rate of 0.
                    rateMatches = RT.EBV(RT.Cmp(comparison, comparisonFlag, RT.FilterStep(taxes, filterContext, rateSelector), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool codeMatches;
                // RT.B wraps the earlier boolean into a sequence, so the same EBV test can gate
                // the next condition.
                if(RT.EBV(RT.B(rateMatches))) {
                    // normalize-space trims the code and collapses its inner whitespace, so a code
                    // padded with spaces still equals exempReasonCode, which wdx normalized the
                    // same way.
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "ExemptionReasonCode", "ram")), RT.Var(context, "exempReasonCode")));
                }
                else {
                    codeMatches = false;
                }
                bool textMatches;
                if(RT.EBV(RT.B(codeMatches))) {
                    // Compares the reason text only for charges whose category, rate and code have
                    // already matched.
                    textMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "ExemptionReason", "ram")), RT.Var(context, "exempReasonText")));
                }
                else {
                    textMatches = false;
                }
                return RT.B(textMatches);
            }

            /// <summary>
            /// Selector used with an AppliedTradeTax element as context: returns its
            /// RateApplicablePercent cast to xs:decimal.
            /// </summary>
            internal List<object> wdi(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
            }

            /// <summary>
            /// Selector used with a logistics charge as context: returns its AppliedAmount as
            /// xs:decimal for the sum in wdg.
            /// </summary>
            internal List<object> wdj(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram"));
            }

            /// <summary>
            /// Computes the same rounded sum as wdg, but with MatchesLogisticChargeRate, which
            /// ignores exemption code and text. It binds the result as logisticChargeAmountini and
            /// evaluates wdo. A charge with category Z and the right rate but a different exemption
            /// reason counts here and not in logisticChargeAmount.
            /// </summary>
            internal List<object> BindLogisticChargeAmountIni(EvalContext context) {
                var forContext = context;
                var variableName = "logisticChargeAmountini";
                var castContext = context;
                var castFunction = "xs:decimal";
                List<object>[] castArgs = new List<object>[] {
                    default,
                };
                var castArgsTarget = castArgs;
                var castArgIndex = 0;
                var divOperator = "div";
                var roundContext = context;
                var roundFunction = "round";
                List<object>[] roundArgs = new List<object>[] {
                    default,
                };
                var roundArgsTarget = roundArgs;
                var roundArgIndex = 0;
                var mulOperator = "*";
                var sumContext = context;
                var sumFunction = "sum";
                List<object>[] sumArgs = new List<object>[] {
                    default,
                };
                var sumArgsTarget = sumArgs;
                var sumArgIndex = 0;
                var settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                var stepContext = context;
                var axisName = "child";
                var testKind = "name";
                var localName = "SpecifiedLogisticsServiceCharge";
                var prefix = "ram";
                XFunc[] predicates = new XFunc[] {
                    default,
                };
                var predicatesTarget = predicates;
                var predicateIndex = 0;
                XFunc predicate;
                if(peu != null) {
                    predicate = peu;
                }
                else {
                    // This predicate tests category and rate only; this is the only place where
                    // this selection differs from the one in wdg.
                    predicate = new XFunc(nps.MatchesLogisticChargeRate);
                    peu = predicate;
                }
                predicatesTarget[predicateIndex] = predicate;
                var charges = RT.Axis(settlement, stepContext, axisName, testKind, localName, prefix, predicates);
                var filterContext = context;
                XFunc amountSelector;
                if(pev != null) {
                    amountSelector = pev;
                }
                else {
                    amountSelector = new XFunc(nps.LogisticChargeAppliedAmountIni);
                    pev = amountSelector;
                }
                // LogisticChargeAppliedAmountIni returns each kept charge's AppliedAmount as
                // xs:decimal.
                sumArgsTarget[sumArgIndex] = RT.FilterStep(charges, filterContext, amountSelector);
                // Uses the same cent rounding as wdg, so both logistic sums are comparable to two
                // decimals.
                roundArgsTarget[roundArgIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsTarget[castArgIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                var value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if(pfc != null) {
                    body = pfc;
                }
                else {
                    body = new XFunc(nps.wdo);
                    pfc = body;
                }
                // Evaluates wdo with both logistic charge amounts in scope.
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Loose predicate over one logistics charge: true when its AppliedTradeTax has
            /// category Z and a rate equal to the bound rate. Exemption code and text play no part.
            /// </summary>
            internal List<object> MatchesLogisticChargeRate(EvalContext context) {
                bool rateMatches;
                if(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("Z")))) {
                    var comparison = "=";
                    var comparisonFlag = false;
                    var taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram");
                    var filterContext = context;
                    XFunc rateSelector;
                    if(pet != null) {
                        rateSelector = pet;
                    }
                    else {
                        rateSelector = new XFunc(nps.LogisticChargeTaxRateIni);
                        pet = rateSelector;
                    }
                    rateMatches = RT.EBV(RT.Cmp(comparison, comparisonFlag, RT.FilterStep(taxes, filterContext, rateSelector), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Returns the RateApplicablePercent of an AppliedTradeTax element as xs:decimal for
            /// the rate comparison in MatchesLogisticChargeRate.
            /// </summary>
            internal List<object> LogisticChargeTaxRateIni(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
            }

            /// <summary>
            /// Returns a logistics charge's AppliedAmount as xs:decimal for the loose sum.
            /// </summary>
            internal List<object> LogisticChargeAppliedAmountIni(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram"));
            }

            /// <summary>
            /// Binds nblogisticCharge to the number of logistics charges that pass the strict
            /// exemption predicate, then evaluates BindLogisticChargeCountIni. It counts the same
            /// set of charges whose amounts logisticChargeAmount sums, and CheckBasisAmount uses
            /// that count to size its tolerance.
            /// </summary>
            internal List<object> wdo(EvalContext context) {
                var forContext = context;
                var variableName = "nblogisticCharge";
                var castContext = context;
                var castFunction = "xs:decimal";
                List<object>[] castArgs = new List<object>[] {
                    default,
                };
                var castArgsTarget = castArgs;
                var castArgIndex = 0;
                var countContext = context;
                var countFunction = "count";
                List<object>[] countArgs = new List<object>[] {
                    default,
                };
                var countArgsTarget = countArgs;
                var countArgIndex = 0;
                var settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                var stepContext = context;
                var axisName = "child";
                var testKind = "name";
                var localName = "SpecifiedLogisticsServiceCharge";
                var prefix = "ram";
                XFunc[] predicates = new XFunc[] {
                    default,
                };
                var predicatesTarget = predicates;
                var predicateIndex = 0;
                XFunc predicate;
                if(pex != null) {
                    predicate = pex;
                }
                else {
                    predicate = new XFunc(nps.MatchesLogisticChargeExemptionForCount);
                    pex = predicate;
                }
                predicatesTarget[predicateIndex] = predicate;
                // count receives the filtered charges themselves and reads no amounts. With no
                // header settlement or no matching charge, the count is 0.
                countArgsTarget[countArgIndex] = RT.Axis(settlement, stepContext, axisName, testKind, localName, prefix, predicates);
                // Two matching charges give count 2; the next line casts this to the decimal 2 so
                // it adds cleanly to the other item counts.
                castArgsTarget[castArgIndex] = RT.Call(countContext, countFunction, countArgs);
                var value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if(pfb != null) {
                    body = pfb;
                }
                else {
                    body = new XFunc(nps.BindLogisticChargeCountIni);
                    pfb = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Applies the same three-step test as MatchesLogisticChargeExemption, through its own
            /// cached delegate. The two must test the same conditions, or the count and the sum
            /// would cover different charges.
            /// </summary>
            internal List<object> MatchesLogisticChargeExemptionForCount(EvalContext context) {
                bool rateMatches;
                if(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("Z")))) {
                    var comparison = "=";
                    var comparisonFlag = false;
                    var taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram");
                    var filterContext = context;
                    XFunc rateSelector;
                    if(pew != null) {
                        rateSelector = pew;
                    }
                    else {
                        rateSelector = new XFunc(nps.LogisticChargeCountTaxRate);
                        pew = rateSelector;
                    }
                    rateMatches = RT.EBV(RT.Cmp(comparison, comparisonFlag, RT.FilterStep(taxes, filterContext, rateSelector), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool codeMatches;
                if(RT.EBV(RT.B(rateMatches))) {
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "ExemptionReasonCode", "ram")), RT.Var(context, "exempReasonCode")));
                }
                else {
                    codeMatches = false;
                }
                bool textMatches;
                if(RT.EBV(RT.B(codeMatches))) {
                    textMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "ExemptionReason", "ram")), RT.Var(context, "exempReasonText")));
                }
                else {
                    textMatches = false;
                }
                return RT.B(textMatches);
            }

            /// <summary>
            /// Returns the RateApplicablePercent of an AppliedTradeTax element as xs:decimal for
            /// MatchesLogisticChargeExemptionForCount.
            /// </summary>
            internal List<object> LogisticChargeCountTaxRate(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
            }

            /// <summary>
            /// Binds nblogisticChargeini to the number of charges that pass the loose rate-only
            /// predicate, the same set summed into logisticChargeAmountini. It then evaluates
            /// CheckBasisAmount with all four logistic bindings in scope.
            /// </summary>
            internal List<object> BindLogisticChargeCountIni(EvalContext context) {
                var forContext = context;
                var variableName = "nblogisticChargeini";
                var castContext = context;
                var castFunction = "xs:decimal";
                List<object>[] castArgs = new List<object>[] {
                    default,
                };
                var castArgsTarget = castArgs;
                var castArgIndex = 0;
                var countContext = context;
                var countFunction = "count";
                List<object>[] countArgs = new List<object>[] {
                    default,
                };
                var countArgsTarget = countArgs;
                var countArgIndex = 0;
                var settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                var stepContext = context;
                var axisName = "child";
                var testKind = "name";
                var localName = "SpecifiedLogisticsServiceCharge";
                var prefix = "ram";
                XFunc[] predicates = new XFunc[] {
                    default,
                };
                var predicatesTarget = predicates;
                var predicateIndex = 0;
                XFunc predicate;
                if(pez != null) {
                    predicate = pez;
                }
                else {
                    predicate = new XFunc(nps.MatchesLogisticChargeRateForCount);
                    pez = predicate;
                }
                predicatesTarget[predicateIndex] = predicate;
                countArgsTarget[countArgIndex] = RT.Axis(settlement, stepContext, axisName, testKind, localName, prefix, predicates);
                castArgsTarget[castArgIndex] = RT.Call(countContext, countFunction, countArgs);
                var value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if(pfa != null) {
                    body = pfa;
                }
                else {
                    // CheckBasisAmount is the innermost body of the logistic chain, so its boolean
                    // becomes the result of wdg.
                    body = new XFunc(nps.CheckBasisAmount);
                    pfa = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Loose predicate used for counting: category Z and a rate equal to rate. It has the
            /// same logic as MatchesLogisticChargeRate, so the loose count and the loose sum cover
            /// the same charges.
            /// </summary>
            internal List<object> MatchesLogisticChargeRateForCount(EvalContext context) {
                bool rateMatches;
                if(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("Z")))) {
                    var comparison = "=";
                    var comparisonFlag = false;
                    var taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram");
                    var filterContext = context;
                    XFunc rateSelector;
                    if(pey != null) {
                        rateSelector = pey;
                    }
                    else {
                        rateSelector = new XFunc(nps.LogisticChargeCountTaxRateIni);
                        pey = rateSelector;
                    }
                    rateMatches = RT.EBV(RT.Cmp(comparison, comparisonFlag, RT.FilterStep(taxes, filterContext, rateSelector), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Returns the RateApplicablePercent of an AppliedTradeTax element as xs:decimal for
            /// MatchesLogisticChargeRateForCount.
            /// </summary>
            internal List<object> LogisticChargeCountTaxRateIni(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
            }

            /// <summary>
            /// True when the basis amount reconciles with the strict totals, or failing that with
            /// the ini totals. The gap is basisAmount minus line total, plus allowances, minus
            /// charges, minus logistic charges. The tolerance is one cent per counted line,
            /// allowance or charge, and logistic charge. Example: 100.00 - 120.00 + 25.00 - 5.00 -
            /// 0 = 0, within 0.01 × (2 + 1 + 0) = 0.03, so the check passes. Every variable it
            /// reads must already be bound.
            /// </summary>
            internal List<object> CheckBasisAmount(EvalContext context) {
                bool withinTolerance;
                // The strict comparison runs first, and the ini comparison is evaluated only when
                // the strict gap exceeds its tolerance. With a gap of 0.05 and three counted
                // items, 0.05 > 0.03, so the result depends wholly on the ini figures.
                if(!RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge")))))) {
                    // The ini check uses the same formula with the loose totals and counts,
                    // including logisticChargeAmountini and nblogisticChargeini from this file.
                    withinTolerance = RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")))));
                }
                else {
                    // A strict pass returns true without reading any ini variable.
                    withinTolerance = true;
                }
                return RT.B(withinTolerance);
            }

            /// <summary>
            /// Start of the binding chain: binds rate to the context element's
            /// RateApplicablePercent as xs:decimal and evaluates wdw under it. The predicates below
            /// that test category Z compare tax rates against this variable.
            /// </summary>
            internal List<object> wdv(EvalContext context) {
                var forContext = context;
                var variableName = "rate";
                var value = RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
                XFunc body;
                if(pha != null) {
                    body = pha;
                }
                else {
                    body = new XFunc(nps.wdw);
                    pha = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Binds exempReasonText to the normalized ExemptionReason of the same context element,
            /// then evaluates wdx. Normalizing here matches the normalize-space applied to each
            /// charge's reason, so spacing differences do not break the comparison.
            /// </summary>
            internal List<object> wdw(EvalContext context) {
                var forContext = context;
                var variableName = "exempReasonText";
                var value = RT.Call(context, "normalize-space", RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram"));
                XFunc body;
                if(pgz != null) {
                    body = pgz;
                }
                else {
                    body = new XFunc(nps.wdx);
                    pgz = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Binds exempReasonCode to the normalized ExemptionReasonCode of the context element
            /// and evaluates wdy. The strict logistic predicates compare each charge's normalized
            /// code against this value.
            /// </summary>
            internal List<object> wdx(EvalContext context) {
                var forContext = context;
                var variableName = "exempReasonCode";
                var value = RT.Call(context, "normalize-space", RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram"));
                XFunc body;
                if(pgy != null) {
                    body = pgy;
                }
                else {
                    body = new XFunc(nps.wdy);
                    pgy = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Binds basisAmount to the context element's BasisAmount as xs:decimal, the figure
            /// CheckBasisAmount reconciles, and evaluates BindLineTotalAmountIni.
            /// </summary>
            internal List<object> wdy(EvalContext context) {
                var forContext = context;
                var variableName = "basisAmount";
                var value = RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram"));
                XFunc body;
                if(pgx != null) {
                    body = pgx;
                }
                else {
                    body = new XFunc(nps.BindLineTotalAmountIni);
                    pgx = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// The loose line total sums wed over detail lines whose line tax has
            /// category Z and the bound rate. It is rounded to cents in the same way as the other
            /// totals.
            /// </summary>
            internal List<object> BindLineTotalAmountIni(EvalContext context) {
                var forContext = context;
                var variableName = "calculatedAmountBT131ini";
                var castContext = context;
                var castFunction = "xs:decimal";
                List<object>[] castArgs = new List<object>[] {
                    default,
                };
                var castArgsTarget = castArgs;
                var castArgIndex = 0;
                var divOperator = "div";
                var roundContext = context;
                var roundFunction = "round";
                List<object>[] roundArgs = new List<object>[] {
                    default,
                };
                var roundArgsTarget = roundArgs;
                var roundArgIndex = 0;
                var mulOperator = "*";
                var sumContext = context;
                var sumFunction = "sum";
                List<object>[] sumArgs = new List<object>[] {
                    default,
                };
                var sumArgsTarget = sumArgs;
                var sumArgIndex = 0;
                // Line items sit directly under SupplyChainTradeTransaction, one level above the
                // header settlement that the charge and allowance sums start from.
                var transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm");
                var stepContext = context;
                var axisName = "child";
                var testKind = "name";
                var localName = "IncludedSupplyChainTradeLineItem";
                var prefix = "ram";
                XFunc[] predicates = new XFunc[] {
                    default,
                };
                var predicatesTarget = predicates;
                var predicateIndex = 0;
                XFunc predicate;
                if(pft != null) {
                    predicate = pft;
                }
                else {
                    predicate = new XFunc(nps.IsDetailLine);
                    pft = predicate;
                }
                predicatesTarget[predicateIndex] = predicate;
                // IsDetailLine drops lines that carry a status reason code other than DETAIL.
                var lineItems = RT.Axis(transaction, stepContext, axisName, testKind, localName, prefix, predicates);
                var settlementContext = context;
                var settlementAxisName = "child";
                var settlementTestKind = "name";
                var settlementLocalName = "SpecifiedLineTradeSettlement";
                var settlementPrefix = "ram";
                XFunc[] settlementPredicates = new XFunc[] {
                    default,
                };
                var settlementPredicatesTarget = settlementPredicates;
                var settlementPredicateIndex = 0;
                XFunc settlementPredicate;
                if(pfv != null) {
                    settlementPredicate = pfv;
                }
                else {
                    settlementPredicate = new XFunc(nps.MatchesLineTaxRate);
                    pfv = settlementPredicate;
                }
                settlementPredicatesTarget[settlementPredicateIndex] = settlementPredicate;
                // Follows only the SpecifiedLineTradeSettlement elements that pass
                // MatchesLineTaxRate, then takes their monetary summation children. A line with
                // another category or rate adds nothing to the sum.
                var summations = RT.Axis(RT.Axis(lineItems, settlementContext, settlementAxisName, settlementTestKind, settlementLocalName, settlementPrefix, settlementPredicates), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram");
                var filterContext = context;
                XFunc amountSelector;
                if(pfw != null) {
                    amountSelector = pfw;
                }
                else {
                    amountSelector = new XFunc(nps.wed);
                    pfw = amountSelector;
                }
                // wed turns each summation's LineTotalAmount into xs:decimal before summing.
                sumArgsTarget[sumArgIndex] = RT.FilterStep(summations, filterContext, amountSelector);
                // Uses the same cent rounding as the header sums: 99.994 becomes 9999.4, rounds to
                // 9999, and ends as 99.99.
                roundArgsTarget[roundArgIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsTarget[castArgIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                var value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if(pgw != null) {
                    body = pgw;
                }
                else {
                    // BindAllowancesAmountIni comes next in the chain, with
                    // calculatedAmountBT131ini now in scope.
                    body = new XFunc(nps.BindAllowancesAmountIni);
                    pgw = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Predicate over one line item. A line without
            /// AssociatedDocumentLineDocument/LineStatusReasonCode counts as a detail line. A line
            /// that has a code counts only when the code equals DETAIL, and any other code value
            /// excludes it.
            /// </summary>
            internal List<object> IsDetailLine(EvalContext context) {
                bool isDetail;
                // not() is true when the code is absent, so the negated test enters this branch
                // only when a code exists and must be compared.
                if(!RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram")))) {
                    isDetail = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram"), RT.S("DETAIL")));
                }
                else {
                    // A line with no status reason code is kept.
                    isDetail = true;
                }
                return RT.B(isDetail);
            }

            /// <summary>
            /// Predicate over a line's SpecifiedLineTradeSettlement: true when its
            /// ApplicableTradeTax has category Z and a rate equal to rate. Unlike the header charge
            /// predicates, it reads ApplicableTradeTax, not AppliedTradeTax.
            /// </summary>
            internal List<object> MatchesLineTaxRate(EvalContext context) {
                bool rateMatches;
                if(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("Z")))) {
                    var comparison = "=";
                    var comparisonFlag = false;
                    var taxes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram");
                    var filterContext = context;
                    XFunc rateSelector;
                    if(pfu != null) {
                        rateSelector = pfu;
                    }
                    else {
                        rateSelector = new XFunc(nps.wec);
                        pfu = rateSelector;
                    }
                    // wec reads each ApplicableTradeTax rate as xs:decimal, so the comparison with
                    // rate is numeric rather than textual.
                    rateMatches = RT.EBV(RT.Cmp(comparison, comparisonFlag, RT.FilterStep(taxes, filterContext, rateSelector), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Returns the RateApplicablePercent of a line's ApplicableTradeTax as xs:decimal for
            /// MatchesLineTaxRate.
            /// </summary>
            internal List<object> wec(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
            }

            /// <summary>
            /// Returns a monetary summation's LineTotalAmount as xs:decimal for the line total sum.
            /// </summary>
            internal List<object> wed(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram"));
            }

            /// <summary>
            /// Binds allowancesAmountBT92ini to the rounded sum of ActualAmount over the header
            /// SpecifiedTradeAllowanceCharge entries that MatchesAllowanceTaxRate accepts, then
            /// evaluates wei with all bindings so far in scope.
            /// </summary>
            internal List<object> BindAllowancesAmountIni(EvalContext context) {
                var forContext = context;
                var variableName = "allowancesAmountBT92ini";
                var castContext = context;
                var castFunction = "xs:decimal";
                List<object>[] castArgs = new List<object>[] {
                    default,
                };
                var castArgsTarget = castArgs;
                var castArgIndex = 0;
                var divOperator = "div";
                var roundContext = context;
                var roundFunction = "round";
                List<object>[] roundArgs = new List<object>[] {
                    default,
                };
                var roundArgsTarget = roundArgs;
                var roundArgIndex = 0;
                var mulOperator = "*";
                var sumContext = context;
                var sumFunction = "sum";
                List<object>[] sumArgs = new List<object>[] {
                    default,
                };
                var sumArgsTarget = sumArgs;
                var sumArgIndex = 0;
                var settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                var stepContext = context;
                var axisName = "child";
                var testKind = "name";
                var localName = "SpecifiedTradeAllowanceCharge";
                var prefix = "ram";
                XFunc[] predicates = new XFunc[] {
                    default,
                };
                var predicatesTarget = predicates;
                var predicateIndex = 0;
                XFunc predicate;
                if(pfy != null) {
                    predicate = pfy;
                }
                else {
                    predicate = new XFunc(nps.MatchesAllowanceTaxRate);
                    pfy = predicate;
                }
                predicatesTarget[predicateIndex] = predicate;
                // Keeps only the allowance-or-charge entries that are allowances with category Z
                // at the bound rate; charges are left out of this sum.
                var allowances = RT.Axis(settlement, stepContext, axisName, testKind, localName, prefix, predicates);
                var filterContext = context;
                XFunc amountSelector;
                if(pfz != null) {
                    amountSelector = pfz;
                }
                else {
                    amountSelector = new XFunc(nps.weh);
                    pfz = amountSelector;
                }
                // weh reads ActualAmount from each kept allowance as xs:decimal. With no matching
                // allowance, sum gives 0 and the bound amount is 0.
                sumArgsTarget[sumArgIndex] = RT.FilterStep(allowances, filterContext, amountSelector);
                // Uses the same scale, round and divide steps as the other totals, so the
                // reconciliation in CheckBasisAmount compares cent-rounded figures.
                roundArgsTarget[roundArgIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsTarget[castArgIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                var value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if(pgv != null) {
                    body = pgv;
                }
                else {
                    // wei is the next body; it runs once, with allowancesAmountBT92ini bound.
                    body = new XFunc(nps.wei);
                    pgv = body;
                }
                return RT.ForEach(forContext, variableName, value, body);
            }

            /// <summary>
            /// Predicate over one header allowance or charge. It passes only when
            /// ChargeIndicator/Indicator equals false(), its CategoryTradeTax has category Z, and
            /// that tax's rate equals rate. An entry whose indicator is not false is rejected
            /// before its tax is read.
            /// </summary>
            internal List<object> MatchesAllowanceTaxRate(EvalContext context) {
                bool isZeroRatedAllowance;
                // Compares the indicator with the boolean returned by false(), which selects
                // allowances rather than charges.
                if(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.Call(context, "false")))) {
                    isZeroRatedAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("Z")));
                }
                else {
                    isZeroRatedAllowance = false;
                }
                bool rateMatches;
                // The rate test runs only for allowances that already passed the indicator and
                // category tests.
                if(RT.EBV(RT.B(isZeroRatedAllowance))) {
                    var comparison = "=";
                    var comparisonFlag = false;
                    var taxes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram");
                    var filterContext = context;
                    XFunc rateSelector;
                    if(pfx != null) {
                        rateSelector = pfx;
                    }
                    else {
                        rateSelector = new XFunc(nps.weg);
                        pfx = rateSelector;
                    }
                    // weg returns each CategoryTradeTax rate as xs:decimal, and that value is
                    // compared with the bound rate.
                    rateMatches = RT.EBV(RT.Cmp(comparison, comparisonFlag, RT.FilterStep(taxes, filterContext, rateSelector), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Returns the RateApplicablePercent of an allowance's CategoryTradeTax as xs:decimal
            /// for MatchesAllowanceTaxRate.
            /// </summary>
            internal List<object> weg(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
            }

            /// <summary>
            /// Returns an allowance's ActualAmount as xs:decimal for the allowance sum in
            /// BindAllowancesAmountIni.
            /// </summary>
            internal List<object> weh(EvalContext context) {
                return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram"));
            }
            #endregion
        }
    }
}
