/*
 * Checks, for the current node carrying RateApplicablePercent, ExemptionReason,
 * ExemptionReasonCode and BasisAmount, whether its basis amount agrees with totals recomputed from
 * the invoice's line items, allowances or charges and logistics service charges that have tax
 * category "L" and the same rate. Two chains of nested RT.ForEach bindings carry the work. vly
 * through vmc bind $rate, the exemption text and code, $basisAmount and a rounded line total. vlg
 * through vlu bind a rounded charge sum, a logistics sum and three item counts, and end in vlx,
 * which compares the difference with 0.01 per counted item. Predicates and selectors are wrapped
 * in XFunc delegates that are built on first use and kept in static fields of ft, so later
 * evaluations reuse the same delegate.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.XPath;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        internal sealed partial class ft
        {

            /// <summary>
            /// Predicate over a node with ChargeIndicator and CategoryTradeTax children. It is true
            /// only when ChargeIndicator/Indicator equals true(), CategoryTradeTax/CategoryCode is
            /// "S", the tax rate equals $rate, and the normalized ExemptionReasonCode and
            /// ExemptionReason equal $exempReasonCode and $exempReasonText. Each later test sits in
            /// the true branch of the one before, so this behaves as a short-circuit "and", and the
            /// variables only need to resolve once the earlier tests pass.
            /// </summary>
            internal List<Object> vld(EvalContext context)
            {
                bool isCategoryCharge;
                // If the node is not flagged as a charge, the category, rate and exemption checks
                // below are all skipped and the result is false.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.Call(context, "true", new List<Object>[0]))))
                {
                    isCategoryCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("S")));
                }
                else
                {
                    isCategoryCharge = false;
                }
                bool rateMatches;
                // RT.B wraps the bool as a one-item sequence and RT.EBV reads its effective
                // boolean value back, so this is simply a test of isCategoryCharge.
                if (RT.EBV(RT.B(isCategoryCharge)))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    // The selector delegate over vle is created on the first call and stored in
                    // the static field omn, and later calls reuse it instead of allocating a new
                    // XFunc.
                    if ((FX_EXTENDED.ft.omn != null))
                    {
                        rateSelector = FX_EXTENDED.ft.omn;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vle);
                        FX_EXTENDED.ft.omn = rateSelector;
                    }
                    // FilterStep applies vle to each CategoryTradeTax child, giving decimal rates,
                    // and these are compared with $rate. For example, a RateApplicablePercent of
                    // "7.00" becomes the decimal 7 and equals a $rate of 7.
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches)))
                {
                    // normalize-space trims the text and collapses inner whitespace runs, so "  A
                    // B " compares equal to "A B". The variable side is normalized the same way
                    // when vma binds it.
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<Object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "ExemptionReasonCode", "ram")}), RT.Var(context, "exempReasonCode")));
                }
                else
                {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches)))
                {
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<Object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "ExemptionReason", "ram")}), RT.Var(context, "exempReasonText")));
                }
                else
                {
                    reasonTextMatches = false;
                }
                // The final bool is wrapped as a sequence so the caller can use it as a predicate
                // result.
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Rate selector for vld's filter step: casts the context node's RateApplicablePercent
            /// child to xs:decimal so it compares numerically with $rate, not as text.
            /// </summary>
            internal List<Object> vle(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Amount selector: casts the context node's ActualAmount child to xs:decimal. It has
            /// the same shape as vlj.
            /// </summary>
            internal List<Object> vlf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram")});
            }

            /// <summary>
            /// Binds $chargesAmountBT99ini to the ActualAmount total of the header allowance/charge
            /// entries that pass vlh, rounded to two decimals, then evaluates vlk with that
            /// variable in scope. The value is xs:decimal(round(sum(...) * 100) div 100). For
            /// example, amounts 10.004 and 5.003 sum to 15.007; times 100 gives 1500.7, round gives
            /// 1501, and div 100 gives 15.01.
            /// </summary>
            internal List<Object> vlg(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "chargesAmountBT99ini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                // castArgsRef is the same array as castArgs, so storing into index 0 through it
                // fills the argument list later passed to xs:decimal. The sum, round and cast
                // arrays are filled innermost first, because each call's result becomes the next
                // call's single argument.
                List<Object>[] castArgs = new List<Object>[1];
                List<Object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOp = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                List<Object>[] roundArgs = new List<Object>[1];
                List<Object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOp = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                List<Object>[] sumArgs = new List<Object>[1];
                List<Object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                // RT.Root anchors the path at the document root, giving
                // /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement
                // whatever the current context node is.
                List<Object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Predicate delegate over vlh, cached in omr after the first call.
                if ((FX_EXTENDED.ft.omr != null))
                {
                    predicate = FX_EXTENDED.ft.omr;
                }
                else
                {
                    predicate = new XFunc(FX_EXTENDED.ft.nps.vlh);
                    FX_EXTENDED.ft.omr = predicate;
                }
                // The one predicate slot makes the axis step keep only the
                // SpecifiedTradeAllowanceCharge children for which vlh returns true.
                predicatesRef[predicateIndex] = predicate;
                List<Object> charges = RT.Axis(settlementNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((FX_EXTENDED.ft.oms != null))
                {
                    amountSelector = FX_EXTENDED.ft.oms;
                }
                else
                {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vlj);
                    FX_EXTENDED.ft.oms = amountSelector;
                }
                // FilterStep maps each kept entry to its decimal ActualAmount through vlj. Under
                // XPath sum, an empty selection yields 0, so with no matching charges the bound
                // value is 0.
                sumArgsRef[sumIndex] = RT.FilterStep(charges, filterContext, amountSelector, null);
                roundArgsRef[roundIndex] = RT.Arith(mulOp, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsRef[castIndex] = RT.Arith(divOp, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                List<Object> value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((FX_EXTENDED.ft.onh != null))
                {
                    body = FX_EXTENDED.ft.onh;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vlk);
                    FX_EXTENDED.ft.onh = body;
                }
                // ForEach binds variableName to value and evaluates body (vlk) in the extended
                // context. The body's result is returned as this method's result.
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Charge predicate for vlg. An entry passes only when ChargeIndicator/Indicator equals
            /// true(), CategoryTradeTax/CategoryCode is "L", and the rate selected through vli
            /// equals $rate. Entries whose indicator is not true, such as allowances, never pass.
            /// </summary>
            internal List<Object> vlh(EvalContext context)
            {
                bool isCategoryCharge;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.Call(context, "true", new List<Object>[0]))))
                {
                    isCategoryCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("L")));
                }
                else
                {
                    isCategoryCharge = false;
                }
                bool rateMatches;
                // The rate comparison runs only for category "L" charges; any other entry yields
                // false without reading $rate.
                if (RT.EBV(RT.B(isCategoryCharge)))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((FX_EXTENDED.ft.omq != null))
                    {
                        rateSelector = FX_EXTENDED.ft.omq;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vli);
                        FX_EXTENDED.ft.omq = rateSelector;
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
            /// Rate selector for vlh: casts RateApplicablePercent to xs:decimal so it compares
            /// numerically with $rate.
            /// </summary>
            internal List<Object> vli(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Amount selector for vlg's sum: casts each matching charge's ActualAmount to
            /// xs:decimal.
            /// </summary>
            internal List<Object> vlj(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram")});
            }

            /// <summary>
            /// Binds $nbLineItemsini to the number of line items that pass vll, cast to xs:decimal
            /// (the form vlx adds and scales), then evaluates vln.
            /// </summary>
            internal List<Object> vlk(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "nbLineItemsini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                List<Object>[] castArgs = new List<Object>[1];
                List<Object>[] castArgsRef = castArgs;
                int castIndex = 0;
                EvalContext countContext = context;
                string countFunction = "count";
                List<Object>[] countArgs = new List<Object>[1];
                List<Object>[] countArgsRef = countArgs;
                int countIndex = 0;
                // The absolute path to SupplyChainTradeTransaction, whose
                // IncludedSupplyChainTradeLineItem children are counted.
                List<Object> transactionNodes = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm");
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "IncludedSupplyChainTradeLineItem";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if ((FX_EXTENDED.ft.omu != null))
                {
                    predicate = FX_EXTENDED.ft.omu;
                }
                else
                {
                    predicate = new XFunc(FX_EXTENDED.ft.nps.vll);
                    FX_EXTENDED.ft.omu = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // count runs over only the filtered children. For example, 5 line items of which 3
                // are detail lines with category "L" at $rate give 3.
                countArgsRef[countIndex] = RT.Axis(transactionNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
                List<Object> value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((FX_EXTENDED.ft.ong != null))
                {
                    body = FX_EXTENDED.ft.ong;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vln);
                    FX_EXTENDED.ft.ong = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Line item predicate for vlk. A line counts when its AssociatedDocumentLineDocument
            /// has no LineStatusReasonCode, or that code is "DETAIL". In addition,
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax must have CategoryCode "L" and a
            /// rate equal to $rate. Unlike vme, it does not compare exemption code or text.
            /// </summary>
            internal List<Object> vll(EvalContext context)
            {
                bool isDetailLine;
                // not(...) is true when the status code is absent, and that case goes straight to
                // true. The negated test therefore enters this branch only when a code exists, and
                // then the code must equal "DETAIL"; any other code excludes the line.
                if (!RT.EBV(RT.Call(context, "not", new List<Object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram")})))
                {
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram"), RT.S("DETAIL")));
                }
                else
                {
                    isDetailLine = true;
                }
                bool hasCategory;
                if (RT.EBV(RT.B(isDetailLine)))
                {
                    // The category check reaches through the line's settlement to
                    // ApplicableTradeTax, not the header-level CategoryTradeTax used for charges.
                    hasCategory = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram"), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("L")));
                }
                else
                {
                    hasCategory = false;
                }
                bool rateMatches;
                if (RT.EBV(RT.B(hasCategory)))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram"), context, "child", "name", "ApplicableTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((FX_EXTENDED.ft.omt != null))
                    {
                        rateSelector = FX_EXTENDED.ft.omt;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vlm);
                        FX_EXTENDED.ft.omt = rateSelector;
                    }
                    // vlm supplies the line tax's decimal rate for this comparison. The delegate
                    // is cached in omt.
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Rate selector for vll: casts the line tax's RateApplicablePercent to xs:decimal.
            /// </summary>
            internal List<Object> vlm(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Binds $nbAllowancesOrChargesini to the decimal count of header
            /// SpecifiedTradeAllowanceCharge entries that pass vlo, then evaluates vlq. vlo has no
            /// ChargeIndicator test, so allowances and charges both count, while vlg sums charges
            /// only.
            /// </summary>
            internal List<Object> vln(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "nbAllowancesOrChargesini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                List<Object>[] castArgs = new List<Object>[1];
                List<Object>[] castArgsRef = castArgs;
                int castIndex = 0;
                EvalContext countContext = context;
                string countFunction = "count";
                List<Object>[] countArgs = new List<Object>[1];
                List<Object>[] countArgsRef = countArgs;
                int countIndex = 0;
                List<Object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedTradeAllowanceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if ((FX_EXTENDED.ft.omw != null))
                {
                    predicate = FX_EXTENDED.ft.omw;
                }
                else
                {
                    predicate = new XFunc(FX_EXTENDED.ft.nps.vlo);
                    FX_EXTENDED.ft.omw = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // Counts the header allowance/charge children kept by vlo. For example, one
                // allowance and one charge at category "L" and $rate give 2.
                countArgsRef[countIndex] = RT.Axis(settlementNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
                List<Object> value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((FX_EXTENDED.ft.onf != null))
                {
                    body = FX_EXTENDED.ft.onf;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vlq);
                    FX_EXTENDED.ft.onf = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Predicate for vln: an entry passes when CategoryTradeTax/CategoryCode is "L" and its
            /// decimal rate from vlp equals $rate, whatever its charge indicator.
            /// </summary>
            internal List<Object> vlo(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("L"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((FX_EXTENDED.ft.omv != null))
                    {
                        rateSelector = FX_EXTENDED.ft.omv;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vlp);
                        FX_EXTENDED.ft.omv = rateSelector;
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
            /// Rate selector for vlo: casts RateApplicablePercent to xs:decimal.
            /// </summary>
            internal List<Object> vlp(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Binds $logisticChargeAmountini to the AppliedAmount total of the
            /// SpecifiedLogisticsServiceCharge entries that pass vlr, rounded to two decimals the
            /// same way as vlg, then evaluates vlu. For example, 4.995 gives 499.5, round gives
            /// 500, and the result is 5.00.
            /// </summary>
            internal List<Object> vlq(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "logisticChargeAmountini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                List<Object>[] castArgs = new List<Object>[1];
                List<Object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOp = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                List<Object>[] roundArgs = new List<Object>[1];
                List<Object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOp = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                List<Object>[] sumArgs = new List<Object>[1];
                List<Object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                List<Object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedLogisticsServiceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if ((FX_EXTENDED.ft.omy != null))
                {
                    predicate = FX_EXTENDED.ft.omy;
                }
                else
                {
                    predicate = new XFunc(FX_EXTENDED.ft.nps.vlr);
                    FX_EXTENDED.ft.omy = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // Logistics service charges carry their tax in AppliedTradeTax, which vlr checks,
                // not in CategoryTradeTax.
                List<Object> charges = RT.Axis(settlementNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((FX_EXTENDED.ft.omz != null))
                {
                    amountSelector = FX_EXTENDED.ft.omz;
                }
                else
                {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vlt);
                    FX_EXTENDED.ft.omz = amountSelector;
                }
                // vlt selects AppliedAmount here, not ActualAmount as for allowances and charges.
                sumArgsRef[sumIndex] = RT.FilterStep(charges, filterContext, amountSelector, null);
                roundArgsRef[roundIndex] = RT.Arith(mulOp, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsRef[castIndex] = RT.Arith(divOp, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                List<Object> value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((FX_EXTENDED.ft.ond != null))
                {
                    body = FX_EXTENDED.ft.ond;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vlu);
                    FX_EXTENDED.ft.ond = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Predicate for vlq: a logistics charge passes when AppliedTradeTax/CategoryCode is
            /// "L" and its rate from vls equals $rate.
            /// </summary>
            internal List<Object> vlr(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("L"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((FX_EXTENDED.ft.omx != null))
                    {
                        rateSelector = FX_EXTENDED.ft.omx;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vls);
                        FX_EXTENDED.ft.omx = rateSelector;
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
            /// Rate selector for vlr: casts AppliedTradeTax's RateApplicablePercent to xs:decimal.
            /// </summary>
            internal List<Object> vls(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Amount selector for vlq's sum: casts AppliedAmount to xs:decimal.
            /// </summary>
            internal List<Object> vlt(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram")});
            }

            /// <summary>
            /// Binds $nblogisticChargeini to the decimal count of logistics service charges that
            /// pass vlv, then evaluates vlx. vlv applies the same test as vlr but through its own
            /// cached delegates (onb, ona).
            /// </summary>
            internal List<Object> vlu(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "nblogisticChargeini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                List<Object>[] castArgs = new List<Object>[1];
                List<Object>[] castArgsRef = castArgs;
                int castIndex = 0;
                EvalContext countContext = context;
                string countFunction = "count";
                List<Object>[] countArgs = new List<Object>[1];
                List<Object>[] countArgsRef = countArgs;
                int countIndex = 0;
                List<Object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedLogisticsServiceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if ((FX_EXTENDED.ft.onb != null))
                {
                    predicate = FX_EXTENDED.ft.onb;
                }
                else
                {
                    predicate = new XFunc(FX_EXTENDED.ft.nps.vlv);
                    FX_EXTENDED.ft.onb = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // Counts the logistics charges kept by vlv. With none at this category and rate,
                // the count is 0 and adds nothing to vlx's tolerance.
                countArgsRef[countIndex] = RT.Axis(settlementNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
                List<Object> value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((FX_EXTENDED.ft.onc != null))
                {
                    body = FX_EXTENDED.ft.onc;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vlx);
                    FX_EXTENDED.ft.onc = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Predicate for vlu: AppliedTradeTax/CategoryCode must be "L" and the rate from vlw
            /// must equal $rate.
            /// </summary>
            internal List<Object> vlv(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("L"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((FX_EXTENDED.ft.ona != null))
                    {
                        rateSelector = FX_EXTENDED.ft.ona;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vlw);
                        FX_EXTENDED.ft.ona = rateSelector;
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
            /// Rate selector for vlv: casts RateApplicablePercent to xs:decimal.
            /// </summary>
            internal List<Object> vlw(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Final test: abs(basisAmount − calculatedAmountBT131ini + allowancesAmountBT92ini −
            /// chargesAmountBT99ini − logisticChargeAmountini) must not exceed 0.01 ×
            /// (nbLineItemsini + nbAllowancesOrChargesini + nblogisticChargeini). Every variable
            /// must be bound by an enclosing ForEach when this runs. For example, basis 100.00 with
            /// a line total of 100.03 and nothing else differs by 0.03. Three counted lines allow
            /// 0.03 and pass, while two allow 0.02 and fail. With all counts 0, only an exact match
            /// passes.
            /// </summary>
            internal List<Object> vlx(EvalContext context)
            {
                return RT.Cmp("<=", true, RT.Call(context, "abs", new List<Object>[] {
                                RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))));
            }

            /// <summary>
            /// Start of the second binding chain for the current node: binds $rate to its
            /// RateApplicablePercent as xs:decimal, then evaluates vlz. The predicates vld, vlh,
            /// vll, vlo, vlr, vlv and vme all read $rate, so they must be evaluated inside this
            /// binding.
            /// </summary>
            internal List<Object> vly(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "rate";
                List<Object> value = RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
                XFunc body;
                if ((FX_EXTENDED.ft.oot != null))
                {
                    body = FX_EXTENDED.ft.oot;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vlz);
                    FX_EXTENDED.ft.oot = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Binds $exempReasonText to the whitespace-normalized ExemptionReason of the current
            /// node, then evaluates vma. vld and vme compare normalized text against it.
            /// </summary>
            internal List<Object> vlz(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "exempReasonText";
                List<Object> value = RT.Call(context, "normalize-space", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram")});
                XFunc body;
                if ((FX_EXTENDED.ft.oos != null))
                {
                    body = FX_EXTENDED.ft.oos;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vma);
                    FX_EXTENDED.ft.oos = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Binds $exempReasonCode to the normalized ExemptionReasonCode, then evaluates vmb.
            /// Because it is nested inside vlz, both exemption variables are in scope for vme.
            /// </summary>
            internal List<Object> vma(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "exempReasonCode";
                List<Object> value = RT.Call(context, "normalize-space", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram")});
                XFunc body;
                if ((FX_EXTENDED.ft.oor != null))
                {
                    body = FX_EXTENDED.ft.oor;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vmb);
                    FX_EXTENDED.ft.oor = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Binds $basisAmount to the current node's BasisAmount as xs:decimal, then evaluates
            /// vmc. vlx later uses it as the starting term of its difference.
            /// </summary>
            internal List<Object> vmb(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "basisAmount";
                List<Object> value = RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram")});
                XFunc body;
                if ((FX_EXTENDED.ft.ooq != null))
                {
                    body = FX_EXTENDED.ft.ooq;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vmc);
                    FX_EXTENDED.ft.ooq = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Binds $calculatedAmountBT131 to the rounded total of LineTotalAmount across the line
            /// items that pass vmd and whose settlement passes vme, then evaluates vmh. Rounding
            /// matches vlg: xs:decimal(round(sum * 100) div 100).
            /// </summary>
            internal List<Object> vmc(EvalContext context)
            {
                EvalContext loopContext = context;
                string variableName = "calculatedAmountBT131";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                List<Object>[] castArgs = new List<Object>[1];
                List<Object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOp = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                List<Object>[] roundArgs = new List<Object>[1];
                List<Object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOp = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                List<Object>[] sumArgs = new List<Object>[1];
                List<Object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                List<Object> transactionNodes = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm");
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "IncludedSupplyChainTradeLineItem";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if ((FX_EXTENDED.ft.onq != null))
                {
                    predicate = FX_EXTENDED.ft.onq;
                }
                else
                {
                    predicate = new XFunc(FX_EXTENDED.ft.nps.vmd);
                    FX_EXTENDED.ft.onq = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // vmd keeps only detail lines: those with no status code, or with code "DETAIL".
                List<Object> lineItems = RT.Axis(transactionNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                EvalContext settlementContext = context;
                string settlementAxis = "child";
                string settlementNodeTest = "name";
                string settlementName = "SpecifiedLineTradeSettlement";
                string settlementPrefix = "ram";
                XFunc[] settlementPredicates = new XFunc[1];
                XFunc[] settlementPredicatesRef = settlementPredicates;
                int settlementIndex = 0;
                XFunc settlementPredicate;
                if ((FX_EXTENDED.ft.ons != null))
                {
                    settlementPredicate = FX_EXTENDED.ft.ons;
                }
                else
                {
                    settlementPredicate = new XFunc(FX_EXTENDED.ft.nps.vme);
                    FX_EXTENDED.ft.ons = settlementPredicate;
                }
                settlementPredicatesRef[settlementIndex] = settlementPredicate;
                // Two filters apply. A line is dropped by vmd, and a kept line's
                // SpecifiedLineTradeSettlement is dropped by vme when its tax category, rate or
                // exemption fields differ. Only the SpecifiedTradeSettlementLineMonetarySummation
                // children of the settlements that remain are summed.
                List<Object> summations = RT.Axis(RT.Axis(lineItems, settlementContext, settlementAxis, settlementNodeTest, settlementName, settlementPrefix, settlementPredicates), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram");
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((FX_EXTENDED.ft.ont != null))
                {
                    amountSelector = FX_EXTENDED.ft.ont;
                }
                else
                {
                    amountSelector = new XFunc(FX_EXTENDED.ft.nps.vmg);
                    FX_EXTENDED.ft.ont = amountSelector;
                }
                // vmg turns each summation into its decimal LineTotalAmount before summing.
                sumArgsRef[sumIndex] = RT.FilterStep(summations, filterContext, amountSelector, null);
                roundArgsRef[roundIndex] = RT.Arith(mulOp, RT.Call(sumContext, sumFunction, sumArgs), RT.I(100M));
                castArgsRef[castIndex] = RT.Arith(divOp, RT.Call(roundContext, roundFunction, roundArgs), RT.I(100M));
                // Example: line totals 33.333 and 33.333 sum to 66.666; times 100 gives 6666.6,
                // round gives 6667, and div 100 gives 66.67.
                List<Object> value = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((FX_EXTENDED.ft.oop != null))
                {
                    body = FX_EXTENDED.ft.oop;
                }
                else
                {
                    body = new XFunc(FX_EXTENDED.ft.nps.vmh);
                    FX_EXTENDED.ft.oop = body;
                }
                return RT.ForEach(loopContext, variableName, value, body);
            }

            /// <summary>
            /// Detail-line test used by vmc: true when the line has no LineStatusReasonCode, or
            /// when that code equals "DETAIL". It is the same first step as vll.
            /// </summary>
            internal List<Object> vmd(EvalContext context)
            {
                bool isDetailLine;
                if (!RT.EBV(RT.Call(context, "not", new List<Object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram")})))
                {
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram"), RT.S("DETAIL")));
                }
                else
                {
                    isDetailLine = true;
                }
                return RT.B(isDetailLine);
            }

            /// <summary>
            /// Settlement predicate for vmc. ApplicableTradeTax must have CategoryCode "L", a rate
            /// equal to $rate, and normalized ExemptionReasonCode and ExemptionReason equal to
            /// $exempReasonCode and $exempReasonText. Each test runs only after the previous one
            /// passed, so a category mismatch never reads the variables.
            /// </summary>
            internal List<Object> vme(EvalContext context)
            {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("L"))))
                {
                    string comparison = "=";
                    bool compareFlag = false;
                    List<Object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram");
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((FX_EXTENDED.ft.onr != null))
                    {
                        rateSelector = FX_EXTENDED.ft.onr;
                    }
                    else
                    {
                        rateSelector = new XFunc(FX_EXTENDED.ft.nps.vmf);
                        FX_EXTENDED.ft.onr = rateSelector;
                    }
                    rateMatches = RT.EBV(RT.Cmp(comparison, compareFlag, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));
                }
                else
                {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches)))
                {
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<Object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "ExemptionReasonCode", "ram")}), RT.Var(context, "exempReasonCode")));
                }
                else
                {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches)))
                {
                    // Both sides are normalized, so spacing differences alone do not make the
                    // exemption text unequal.
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<Object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "ExemptionReason", "ram")}), RT.Var(context, "exempReasonText")));
                }
                else
                {
                    reasonTextMatches = false;
                }
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Rate selector for vme: casts ApplicableTradeTax's RateApplicablePercent to
            /// xs:decimal.
            /// </summary>
            internal List<Object> vmf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")});
            }

            /// <summary>
            /// Amount selector for vmc's sum: casts LineTotalAmount to xs:decimal.
            /// </summary>
            internal List<Object> vmg(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<Object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram")});
            }
        }
    }
}
