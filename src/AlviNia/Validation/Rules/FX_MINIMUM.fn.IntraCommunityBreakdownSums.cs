/*
 * Works out, for an XML invoice, the amounts and counts tied to tax category 'K' at the rate held
 * in $rate, and binds each one to a variable. The sums cover header allowances, header charges and
 * logistics service charges. The counts cover line items and header allowances or charges. Each
 * binding method evaluates one value with the RT helpers, then passes a delegate to the next
 * binding method to RT.ForEach as the body, so every earlier variable is in scope for everything
 * after it. The chain runs gdu, gdy, gec, geg, gej, gem, geq, geu and ends in gey. The predicate
 * methods filter nodes by category code and by rate, and some also compare the
 * whitespace-normalized exemption reason code and text with $exempReasonCode and $exempReasonText;
 * the bindings whose names end in "ini" leave those exemption tests out. The predicate and mapping
 * delegates are built on first use and kept in fields such as ezm, so later evaluations reuse
 * them.
 */
namespace AlviNia.Validation.Rules
{
    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            /// <summary>
            /// Outermost binding of the chain. It sets $allowancesAmountBT92ini to the rounded
            /// total of header allowance/charge amounts whose indicator is false and whose tax is
            /// category 'K' at $rate. It then evaluates gdy with that variable bound, so what it
            /// returns is whatever the rest of the chain, ending in gey, produces.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gdu(EvalContext context)
            {
                // The path goes from the document root through CrossIndustryInvoice,
                // SupplyChainTradeTransaction and ApplicableHeaderTradeSettlement to every
                // SpecifiedTradeAllowanceCharge, keeps the nodes for which gdv holds, maps each
                // kept node to a decimal with gdx and sums the results. round(x * 100) div 100
                // rounds the sum to two decimals: 12.344 becomes 1234.4, rounds to 1234 and
                // divides back to 12.34. When no node matches, the sum of the empty sequence is 0,
                // so the variable is 0 rather than empty. The ?? assignments build each delegate
                // only on the first call and reuse it afterwards.
                return RT.ForEach(
                    context, "allowancesAmountBT92ini", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Arith("div", 
                                    RT.Call(context, "round", 
                                        new System.Collections.Generic.List<object>[] {
                                                RT.Arith("*", 
                                                    RT.Call(
                                                        context, 
                                                        "sum", 
                                                        new System.Collections.Generic.List<object>[] {
                                                                RT.FilterStep(
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                                                context, 
                                                                                "child", "name", "SupplyChainTradeTransaction", "rsm", 
                                                                                null), 
                                                                            context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", 
                                                                            null), 
                                                                        context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                                        new XFunc[] { ezm ?? (ezm = new XFunc(eud.gdv)) }), 
                                                                    context, 
                                                                    ezn ?? (ezn = new XFunc(eud.gdx)), null)}), 
                                                    RT.I(100))}), 
                                    RT.I(100))}), 
                    faw ?? (faw = new XFunc(eud.gdy)));
            }

            /// <summary>
            /// Predicate evaluated with one SpecifiedTradeAllowanceCharge as the context item. It
            /// yields true only when all three tests pass: ChargeIndicator/Indicator equals
            /// false(), CategoryTradeTax/CategoryCode equals the string 'K', and the decimal
            /// RateApplicablePercent of CategoryTradeTax equals $rate. The C# &amp;&amp; stops at
            /// the first failing test, so the later paths are not evaluated for that node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gdv(EvalContext context)
            {
                // This predicate compares no exemption reason fields, so a node passes whatever
                // its exemption code or text holds. Its indicator test uses false(), while gdz and
                // ged use true(), which keeps this total apart from the two charge totals. $rate
                // is read from the evaluation context by name; no binding in this file provides
                // it.
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", 
                            false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), 
                                context, "child", "name", "Indicator", "udt", null), 
                            RT.Call(context, "false", new System.Collections.Generic.List<object>[0]))) 
                                && RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) 
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                                context, 
                                                ezl ?? (ezl = new XFunc(eud.gdw)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Step that gdv applies to each CategoryTradeTax child. It casts RateApplicablePercent
            /// to xs:decimal so the test against $rate compares numbers, not text, and a stored
            /// value of 20.00 equals a decimal rate of 20.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gdw(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Mapping step for the $allowancesAmountBT92ini sum. It turns each node kept by gdv
            /// into the xs:decimal value of its ActualAmount child, and sum in gdu adds these
            /// values.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gdx(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Second binding. It sets $chargesAmountBT99 to the rounded total of header
            /// SpecifiedTradeAllowanceCharge amounts that pass gdz, then evaluates gec with both
            /// variables in scope.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gdy(EvalContext context)
            {
                // Path, summation and two-decimal rounding are the same as in gdu; only the
                // predicate differs, since gdz adds the exemption reason tests. For example,
                // amounts 10.005 and 5.001 sum to 15.006, times 100 is 1500.6, round gives 1501,
                // and the variable becomes 15.01.
                return RT.ForEach(
                    context, "chargesAmountBT99", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Arith("div", 
                                    RT.Call(context, "round", 
                                        new System.Collections.Generic.List<object>[] {
                                                RT.Arith("*", 
                                                    RT.Call(
                                                        context, 
                                                        "sum", 
                                                        new System.Collections.Generic.List<object>[] {
                                                                RT.FilterStep(
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                                                context, 
                                                                                "child", "name", "SupplyChainTradeTransaction", "rsm", 
                                                                                null), 
                                                                            context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", 
                                                                            null), 
                                                                        context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                                        new XFunc[] { ezp ?? (ezp = new XFunc(eud.gdz)) }), 
                                                                    context, 
                                                                    ezq ?? (ezq = new XFunc(eud.geb)), null)}), 
                                                    RT.I(100))}), 
                                    RT.I(100))}), 
                    fav ?? (fav = new XFunc(eud.gec)));
            }

            /// <summary>
            /// Strictest predicate on header allowance/charge nodes. ChargeIndicator/Indicator must
            /// equal true(), the category must be 'K', the decimal rate must equal $rate, and the
            /// normalize-space values of CategoryTradeTax/ExemptionReasonCode and
            /// CategoryTradeTax/ExemptionReason must equal $exempReasonCode and $exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gdz(EvalContext context)
            {
                // normalize-space strips leading and trailing whitespace and collapses inner runs
                // to one space before the comparison, so an element holding "  reverse   charge "
                // matches a variable holding "reverse charge". The two exemption variables, like
                // $rate, come from the context by name.
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(
                                    RT.Dot(context), 
                                    context, "child", "name", "ChargeIndicator", "ram", null), 
                                context, "child", "name", "Indicator", "udt", null), 
                            RT.Call(context, "true", new System.Collections.Generic.List<object>[0]))) 
                                && RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) 
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                                context, 
                                                ezo ?? (ezo = new XFunc(eud.gea)), null), RT.Var(context, "rate"))) 
                                                    && RT.EBV(
                                                        RT.Cmp("=", false, 
                                                            RT.Call(context, "normalize-space", 
                                                                new System.Collections.Generic.List<object>[] {
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Dot(context), 
                                                                                context, 
                                                                                "child", "name", "CategoryTradeTax", 
                                                                                "ram", null), 
                                                                            context, 
                                                                            "child", "name", "ExemptionReasonCode", "ram", 
                                                                            null)}), RT.Var(context, "exempReasonCode"))) 
                                                                                && RT.EBV(
                                                                                    RT.Cmp("=", false, 
                                                                                        RT.Call(context, "normalize-space", 
                                                                                            new System.Collections.Generic.List<object>[] {
                                                                                                    RT.Axis(
                                                                                                        RT.Axis(
                                                                                                            RT.Dot(context), 
                                                                                                            context, 
                                                                                                            "child", "name", "CategoryTradeTax", 
                                                                                                            "ram", null), 
                                                                                                        context, 
                                                                                                        "child", "name", "ExemptionReason", "ram", 
                                                                                                        null)}), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Same RateApplicablePercent-to-decimal cast as gdw, used for the rate test in gdz and
            /// cached in the field ezo.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gea(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Mapping step for the $chargesAmountBT99 sum: the xs:decimal value of ActualAmount
            /// for each charge that passes gdz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> geb(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Third binding. It sets $chargesAmountBT99ini to the rounded header charge total
            /// selected by ged, then evaluates geg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gec(EvalContext context)
            {
                // ged tests the indicator, category and rate but none of the exemption fields.
                // Every charge counted in $chargesAmountBT99 is therefore also counted here,
                // together with any category 'K' charges at $rate whose exemption code or text
                // differs. The same round(x * 100) div 100 step gives two decimals.
                return RT.ForEach(
                    context, "chargesAmountBT99ini", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Arith("div", 
                                    RT.Call(context, "round", 
                                        new System.Collections.Generic.List<object>[] {
                                                RT.Arith("*", 
                                                    RT.Call(
                                                        context, 
                                                        "sum", 
                                                        new System.Collections.Generic.List<object>[] {
                                                                RT.FilterStep(
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                                                context, 
                                                                                "child", "name", "SupplyChainTradeTransaction", "rsm", 
                                                                                null), 
                                                                            context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", 
                                                                            null), 
                                                                        context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                                        new XFunc[] { ezs ?? (ezs = new XFunc(eud.ged)) }), 
                                                                    context, 
                                                                    ezt ?? (ezt = new XFunc(eud.gef)), null)}), 
                                                    RT.I(100))}), 
                                    RT.I(100))}), 
                    fau ?? (fau = new XFunc(eud.geg)));
            }

            /// <summary>
            /// Predicate for the $chargesAmountBT99ini total. Indicator equal to true(), category
            /// 'K' and rate equal to $rate must all hold; ExemptionReasonCode and ExemptionReason
            /// are not read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> ged(EvalContext context)
            {
                // As in gdv, the C# && skips the category and rate paths once the indicator test
                // fails for a node.
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), 
                                context, "child", "name", "Indicator", "udt", null), 
                            RT.Call(context, "true", new System.Collections.Generic.List<object>[0]))) 
                                && RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) 
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                                context, 
                                                ezr ?? (ezr = new XFunc(eud.gee)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Casts RateApplicablePercent of the context CategoryTradeTax to xs:decimal for the
            /// rate test in ged.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gee(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Mapping step for the $chargesAmountBT99ini sum: ActualAmount as xs:decimal for each
            /// charge kept by ged.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gef(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Fourth binding. It sets $nbLineItems to the number of
            /// IncludedSupplyChainTradeLineItem elements that pass geh, then evaluates gej.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> geg(EvalContext context)
            {
                // Line items are read directly under SupplyChainTradeTransaction, not under
                // ApplicableHeaderTradeSettlement as in the allowance paths. count returns an
                // integer, which is cast to xs:decimal: three matching lines give 3, and no match
                // gives 0.
                return RT.ForEach(
                    context, "nbLineItems", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", 
                                    new System.Collections.Generic.List<object>[] {
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                    context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                context, 
                                                "child", "name", "IncludedSupplyChainTradeLineItem", "ram", 
                                                new XFunc[] { ezv ?? (ezv = new XFunc(eud.geh)) })})}), 
                    fat ?? (fat = new XFunc(eud.gej)));
            }

            /// <summary>
            /// Line-item predicate, evaluated with one IncludedSupplyChainTradeLineItem as the
            /// context item. It reaches tax data through
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax instead of CategoryTradeTax. It
            /// requires CategoryCode 'K', a decimal RateApplicablePercent equal to $rate, and
            /// normalized ExemptionReasonCode and ExemptionReason equal to $exempReasonCode and
            /// $exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> geh(EvalContext context)
            {
                // Each test rebuilds the SpecifiedLineTradeSettlement/ApplicableTradeTax path from
                // the context item, so one test does not depend on another, and && ends the
                // evaluation at the first test that fails.
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Dot(context), 
                                        context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), 
                                    context, "child", "name", "ApplicableTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) 
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(
                                                    RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), 
                                                    context, "child", "name", "ApplicableTradeTax", "ram", null), 
                                                context, ezu ?? (ezu = new XFunc(eud.gei)), null), 
                                            RT.Var(context, "rate"))) 
                                                && RT.EBV(
                                                    RT.Cmp("=", false, 
                                                        RT.Call(context, "normalize-space", 
                                                            new System.Collections.Generic.List<object>[] {
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Dot(context), 
                                                                                context, 
                                                                                "child", "name", "SpecifiedLineTradeSettlement", 
                                                                                "ram", null), context, 
                                                                            "child", "name", "ApplicableTradeTax", "ram", null), 
                                                                        context, 
                                                                        "child", "name", "ExemptionReasonCode", "ram", 
                                                                        null)}), RT.Var(context, "exempReasonCode"))) 
                                                                            && RT.EBV(
                                                                                RT.Cmp("=", false, 
                                                                                    RT.Call(context, "normalize-space", 
                                                                                        new System.Collections.Generic.List<object>[] {
                                                                                                RT.Axis(
                                                                                                    RT.Axis(
                                                                                                        RT.Axis(
                                                                                                            RT.Dot(context), 
                                                                                                            context, 
                                                                                                            "child", "name", "SpecifiedLineTradeSettlement", 
                                                                                                            "ram", null), 
                                                                                                        context, 
                                                                                                        "child", "name", "ApplicableTradeTax", 
                                                                                                        "ram", null), 
                                                                                                    context, 
                                                                                                    "child", "name", "ExemptionReason", 
                                                                                                    "ram", null)}), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Casts the RateApplicablePercent of a line's ApplicableTradeTax to xs:decimal for the
            /// rate test in geh.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gei(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Fifth binding. It sets $nbLineItemsini to the number of line items with category 'K'
            /// at $rate, whatever their exemption fields hold (predicate gek), then evaluates gem.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gej(EvalContext context)
            {
                // Same path and decimal count as geg. Every line counted in $nbLineItems also
                // passes gek, so this count is at least as large as that one.
                return RT.ForEach(
                    context, "nbLineItemsini", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", 
                                    new System.Collections.Generic.List<object>[] {
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                    context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                context, 
                                                "child", "name", "IncludedSupplyChainTradeLineItem", "ram", 
                                                new XFunc[] { ezx ?? (ezx = new XFunc(eud.gek)) })})}), 
                    fas ?? (fas = new XFunc(eud.gem)));
            }

            /// <summary>
            /// Looser line-item predicate: only CategoryCode equal to 'K' and the decimal rate
            /// equal to $rate under SpecifiedLineTradeSettlement/ApplicableTradeTax are tested.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gek(EvalContext context)
            {
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Dot(context), 
                                        context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), 
                                    context, "child", "name", "ApplicableTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) 
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(
                                                    RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), 
                                                    context, "child", "name", "ApplicableTradeTax", "ram", null), 
                                                context, ezw ?? (ezw = new XFunc(eud.gel)), null), 
                                            RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Decimal cast of a line's RateApplicablePercent for the rate test in gek.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gel(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Sixth binding. It sets $nbAllowancesOrCharges to the number of header
            /// SpecifiedTradeAllowanceCharge nodes that pass geo, then evaluates geq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gem(EvalContext context)
            {
                // No indicator is tested on this path, so allowances and charges are counted
                // together: one matching allowance and two matching charges give 3. The count is
                // cast to xs:decimal like the line counts.
                return RT.ForEach(
                    context, "nbAllowancesOrCharges", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", 
                                    new System.Collections.Generic.List<object>[] {
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                    context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                context, 
                                                "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                new XFunc[] { ezz ?? (ezz = new XFunc(eud.geo)) })})}), 
                    far ?? (far = new XFunc(eud.geq)));
            }

            /// <summary>
            /// Predicate on one header allowance/charge node: category 'K', decimal rate equal to
            /// $rate, and normalized ExemptionReasonCode and ExemptionReason equal to
            /// $exempReasonCode and $exempReasonText. ChargeIndicator is not examined, so a node
            /// passes whichever kind it is.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> geo(EvalContext context)
            {
                // The tests are joined with &&, so they stop at the first failure, and the
                // exemption tests read the same CategoryTradeTax child that the category and rate
                // tests read.
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) 
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                                context, 
                                                ezy ?? (ezy = new XFunc(eud.gep)), null), RT.Var(context, "rate"))) 
                                                    && RT.EBV(
                                                        RT.Cmp("=", false, 
                                                            RT.Call(context, "normalize-space", 
                                                                new System.Collections.Generic.List<object>[] {
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Dot(context), 
                                                                                context, 
                                                                                "child", "name", "CategoryTradeTax", 
                                                                                "ram", null), 
                                                                            context, 
                                                                            "child", "name", "ExemptionReasonCode", "ram", 
                                                                            null)}), RT.Var(context, "exempReasonCode"))) 
                                                                                && RT.EBV(
                                                                                    RT.Cmp("=", false, 
                                                                                        RT.Call(context, "normalize-space", 
                                                                                            new System.Collections.Generic.List<object>[] {
                                                                                                    RT.Axis(
                                                                                                        RT.Axis(
                                                                                                            RT.Dot(context), 
                                                                                                            context, 
                                                                                                            "child", "name", "CategoryTradeTax", 
                                                                                                            "ram", null), 
                                                                                                        context, 
                                                                                                        "child", "name", "ExemptionReason", "ram", 
                                                                                                        null)}), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Decimal cast of RateApplicablePercent for the rate test in geo.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gep(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Seventh binding. It sets $nbAllowancesOrChargesini to the number of header
            /// allowance/charge nodes that pass ger, which tests only category and rate, then
            /// evaluates geu.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> geq(EvalContext context)
            {
                // As with the other "ini" bindings, every node counted in $nbAllowancesOrCharges
                // also passes ger, so this count is never smaller than that one.
                return RT.ForEach(
                    context, "nbAllowancesOrChargesini", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Call(context, "count", 
                                    new System.Collections.Generic.List<object>[] {
                                            RT.Axis(
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                    context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                context, 
                                                "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                                                new XFunc[] { fab ?? (fab = new XFunc(eud.ger)) })})}), 
                    faq ?? (faq = new XFunc(eud.geu)));
            }

            /// <summary>
            /// Predicate for $nbAllowancesOrChargesini: the CategoryTradeTax/CategoryCode equals
            /// 'K' and the decimal RateApplicablePercent equals $rate; the indicator and exemption
            /// fields are ignored.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> ger(EvalContext context)
            {
                return RT.B(
                    RT.EBV(
                        RT.Cmp("=", false, 
                            RT.Axis(
                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
                                    && RT.EBV(
                                        RT.Cmp("=", false, 
                                            RT.FilterStep(
                                                RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), 
                                                context, 
                                                faa ?? (faa = new XFunc(eud.ges)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Decimal cast of RateApplicablePercent for the rate test in ger.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> ges(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", 
                    new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Last binding in this file. It sets $logisticChargeAmount from the
            /// SpecifiedLogisticsServiceCharge nodes under ApplicableHeaderTradeSettlement that gev
            /// keeps, with each value produced by gex. It then evaluates gey, which runs with all
            /// eight variables of this chain in scope.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> geu(EvalContext context)
            {
                // Rounding follows the same round(x * 100) div 100 pattern as the other amounts,
                // so one value of 7.5 gives 750, which round leaves as 750, and the result is 7.5.
                // An empty selection sums to 0.
                return RT.ForEach(
                    context, "logisticChargeAmount", 
                    RT.Call(context, "xs:decimal", 
                        new System.Collections.Generic.List<object>[] {
                                RT.Arith("div", 
                                    RT.Call(context, "round", 
                                        new System.Collections.Generic.List<object>[] {
                                                RT.Arith("*", 
                                                    RT.Call(
                                                        context, 
                                                        "sum", 
                                                        new System.Collections.Generic.List<object>[] {
                                                                RT.FilterStep(
                                                                    RT.Axis(
                                                                        RT.Axis(
                                                                            RT.Axis(
                                                                                RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                                                                context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                                                            context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                                                                        context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", 
                                                                        new XFunc[] { fad ?? (fad = new XFunc(eud.gev)) }), 
                                                                    context, 
                                                                    fae ?? (fae = new XFunc(eud.gex)), null)}), 
                                                    RT.I(100))}), 
                                    RT.I(100))}), 
                    fap ?? (fap = new XFunc(eud.gey)));
            }
        }
    }
}
