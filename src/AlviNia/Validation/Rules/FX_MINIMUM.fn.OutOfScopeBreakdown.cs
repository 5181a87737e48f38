/*
 * Builds a chain of tax category "O" figures from a CrossIndustryInvoice document: the line net
 * total, the header allowance total and the header charge total, then the number of such lines and
 * of header allowance-charge entries. Each computing method works out one sum or count and hands
 * it to RT.ForEach under a variable name, together with the next method in the chain. So the
 * values are produced in a fixed order: calculatedAmountBT131, calculatedAmountBT131ini,
 * allowancesAmountBT92, allowancesAmountBT92ini, chargesAmountBT99, chargesAmountBT99ini,
 * nbLineItems, nbLineItemsini and nbAllowancesOrCharges. Each plain/ini pair differs only in its
 * filter. The plain form also needs the exemption reason code and text to match the
 * exempReasonCode and exempReasonText variables, while the ini form needs category "O" alone. The
 * small predicate and value methods are passed as XFunc delegates, built on first use and kept in
 * fields for reuse.
 */
#pragma warning disable
namespace AlviNia.Validation.Rules
{
    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            /// <summary>
            /// Starts the chain: sums LineTotalAmount over every qualifying line and rounds the
            /// total to two decimals, then returns whatever the rest of the chain, entered through
            /// gie, returns.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gib(EvalContext context)
            {
                // The path runs from the document root through CrossIndustryInvoice and
                // SupplyChainTradeTransaction to every line item; if the root element has another
                // name the list is empty, and the sum below comes out as 0.
                System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // Only line settlements that pass gic are kept, so lines in
                // category O with a different reason code or reason text add nothing to
                // calculatedAmountBT131.
                System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { fdv ?? (fdv = new XFunc(FX_MINIMUM.fn.eud.gic)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // gid runs once per summation node and turns its LineTotalAmount into a decimal,
                // so lineTotals holds numbers, one per qualifying line, rather than nodes.
                System.Collections.Generic.List<object> lineTotals = RT.FilterStep(summations, context, fdw ?? (fdw = new XFunc(FX_MINIMUM.fn.eud.gid)), null);
                // Rounds to two places by scaling. A sum of 12.344 becomes 1234.4, which rounds to
                // 1234 and divides back to 12.34. The outer xs:decimal keeps the result a decimal,
                // and with no qualifying lines the sum of the empty list is 0.
                System.Collections.Generic.List<object> amount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { lineTotals }), RT.I(100m))}), RT.I(100m))});
                // The delegate for gie is created on the first call and cached in ffe. The
                // method's result is whatever RT.ForEach returns after running gie with the amount
                // under the name calculatedAmountBT131.
                return RT.ForEach(context, "calculatedAmountBT131", amount, ffe ?? (ffe = new XFunc(FX_MINIMUM.fn.eud.gie)));
            }
            
            /// <summary>
            /// Predicate for one SpecifiedLineTradeSettlement node. It is true only when its
            /// ApplicableTradeTax has category "O", an exemption reason code equal to
            /// exempReasonCode and an exemption reason equal to exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gic(EvalContext context)
            {
                // C# && short-circuits, so the reason code is read and normalized only after the
                // category check has passed. normalize-space strips leading and trailing
                // whitespace and collapses inner runs before the compare, so padding in the
                // document does not stop a match.
                bool hasExemptCode = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                // Passing hasExemptCode back through RT.B and RT.EBV gives the same boolean, so
                // the three conditions form one chain in which any false step makes the result
                // false.
                bool hasExemptReason = RT.EBV(RT.B(hasExemptCode))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(hasExemptReason);
            }
            
            /// <summary>
            /// Value step used by gib: the context is a line monetary summation, and the result is
            /// its LineTotalAmount cast to xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gid(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Performs the same computation as gib with the looser line filter gif, so
            /// calculatedAmountBT131ini totals every category "O" line whatever its exemption code
            /// or text. Control then passes on to gih.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gie(EvalContext context)
            {
                System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // gif takes the place of gic here, so each line settlement is tested on its tax
                // category only.
                System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { fdx ?? (fdx = new XFunc(FX_MINIMUM.fn.eud.gif)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                System.Collections.Generic.List<object> lineTotals = RT.FilterStep(summations, context, fdy ?? (fdy = new XFunc(FX_MINIMUM.fn.eud.gig)), null);
                System.Collections.Generic.List<object> amount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { lineTotals }), RT.I(100m))}), RT.I(100m))});
                // Continues the chain into gih with this amount named calculatedAmountBT131ini.
                return RT.ForEach(context, "calculatedAmountBT131ini", amount, ffd ?? (ffd = new XFunc(FX_MINIMUM.fn.eud.gih)));
            }
            
            /// <summary>
            /// Predicate for a line settlement that compares only the CategoryCode under
            /// ApplicableTradeTax with "O"; exemption code and reason text are not read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gif(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Value step for gie that turns a summation's LineTotalAmount into a decimal, exactly
            /// as gid does.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gig(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Moves from the line items to the document header. It sums ActualAmount over the
            /// header SpecifiedTradeAllowanceCharge entries that pass gii, rounds to two places as
            /// gib does, and continues with gik.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gih(EvalContext context)
            {
                System.Collections.Generic.List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // gii keeps only allowances (ChargeIndicator false) in category "O" with a
                // matching exemption code and text; every other entry under the same header
                // element is dropped before any amount is read.
                System.Collections.Generic.List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fdz ?? (fdz = new XFunc(FX_MINIMUM.fn.eud.gii)) });
                // gij turns each kept entry into its ActualAmount as a decimal.
                System.Collections.Generic.List<object> actualAmounts = RT.FilterStep(allowances, context, fea ?? (fea = new XFunc(FX_MINIMUM.fn.eud.gij)), null);
                // Uses the same scale, round and divide as gib: a total of 5.126 becomes 512.6,
                // rounds to 513 and ends as 5.13.
                System.Collections.Generic.List<object> amount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { actualAmounts }), RT.I(100m))}), RT.I(100m))});
                // The value is bound as allowancesAmountBT92 when RT.ForEach runs gik.
                return RT.ForEach(context, "allowancesAmountBT92", amount, ffc ?? (ffc = new XFunc(FX_MINIMUM.fn.eud.gik)));
            }
            
            /// <summary>
            /// Predicate for a header allowance-charge entry. It needs ChargeIndicator/Indicator
            /// equal to false() and CategoryTradeTax category "O", then the normalized exemption
            /// reason code and reason text must equal exempReasonCode and exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gii(EvalContext context)
            {
                // The indicator is compared with the boolean result of the false function, not
                // with a string literal; the category check runs only after the indicator test has
                // passed.
                bool isOutOfScopeAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                // Each later step depends on the previous flag, so code and reason text are read
                // only for category "O" allowances.
                bool hasExemptCode = RT.EBV(RT.B(isOutOfScopeAllowance))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                bool hasExemptReason = RT.EBV(RT.B(hasExemptCode))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(hasExemptReason);
            }
            
            /// <summary>
            /// Value step for gih: the ActualAmount of one allowance entry as a decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gij(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Computes the same header allowance sum as gih, but filters it with gil, so
            /// allowancesAmountBT92ini covers every category "O" allowance whatever its exemption
            /// code or text. It then continues with gin.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gik(EvalContext context)
            {
                System.Collections.Generic.List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                System.Collections.Generic.List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { feb ?? (feb = new XFunc(FX_MINIMUM.fn.eud.gil)) });
                System.Collections.Generic.List<object> actualAmounts = RT.FilterStep(allowances, context, fec ?? (fec = new XFunc(FX_MINIMUM.fn.eud.gim)), null);
                System.Collections.Generic.List<object> amount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { actualAmounts }), RT.I(100m))}), RT.I(100m))});
                // Binds allowancesAmountBT92ini and continues into gin.
                return RT.ForEach(context, "allowancesAmountBT92ini", amount, ffb ?? (ffb = new XFunc(FX_MINIMUM.fn.eud.gin)));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gil(EvalContext context)
            {
                // Unlike gii, this test stops after the indicator and
                // category checks.
                bool isOutOfScopeAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                return RT.B(isOutOfScopeAllowance);
            }
            
            /// <summary>
            /// Value step for gik that reads ActualAmount as a decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gim(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Computes the header charge total. It works like gih, but gio requires
            /// ChargeIndicator true; the result is rounded to two places and passed on as
            /// chargesAmountBT99 to giq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gin(EvalContext context)
            {
                System.Collections.Generic.List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Reads the same SpecifiedTradeAllowanceCharge elements as gih, but gio's
                // indicator test against true keeps charges instead of allowances.
                System.Collections.Generic.List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fed ?? (fed = new XFunc(FX_MINIMUM.fn.eud.gio)) });
                System.Collections.Generic.List<object> actualAmounts = RT.FilterStep(charges, context, fee ?? (fee = new XFunc(FX_MINIMUM.fn.eud.gip)), null);
                System.Collections.Generic.List<object> amount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { actualAmounts }), RT.I(100m))}), RT.I(100m))});
                return RT.ForEach(context, "chargesAmountBT99", amount, ffa ?? (ffa = new XFunc(FX_MINIMUM.fn.eud.giq)));
            }
            
            /// <summary>
            /// Predicate that mirrors gii with the indicator compared to true(): it matches a
            /// charge in category "O" whose normalized exemption code and reason equal
            /// exempReasonCode and exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gio(EvalContext context)
            {
                bool isOutOfScopeCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                bool hasExemptCode = RT.EBV(RT.B(isOutOfScopeCharge))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                bool hasExemptReason = RT.EBV(RT.B(hasExemptCode))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(hasExemptReason);
            }
            
            /// <summary>
            /// Value step for gin: the ActualAmount of one charge as a decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gip(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Computes the charge total with only the indicator and category filter, gir, binds it
            /// as chargesAmountBT99ini and continues with git.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> giq(EvalContext context)
            {
                System.Collections.Generic.List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                System.Collections.Generic.List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fef ?? (fef = new XFunc(FX_MINIMUM.fn.eud.gir)) });
                System.Collections.Generic.List<object> actualAmounts = RT.FilterStep(charges, context, feg ?? (feg = new XFunc(FX_MINIMUM.fn.eud.gis)), null);
                System.Collections.Generic.List<object> amount = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] {
                                RT.Arith("*", RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { actualAmounts }), RT.I(100m))}), RT.I(100m))});
                return RT.ForEach(context, "chargesAmountBT99ini", amount, fez ?? (fez = new XFunc(FX_MINIMUM.fn.eud.git)));
            }
            
            /// <summary>
            /// Predicate for header charges that stops after the indicator (true) and category "O"
            /// checks, so exemption details play no part.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gir(EvalContext context)
            {
                bool isOutOfScopeCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                return RT.B(isOutOfScopeCharge);
            }
            
            /// <summary>
            /// Value step for giq that reads ActualAmount as a decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gis(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Switches from sums to counts: counts the line items that pass giu and passes the
            /// count on to giv as nbLineItems. Unlike the sums, nothing here is rounded.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> git(EvalContext context)
            {
                System.Collections.Generic.List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                System.Collections.Generic.List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { feh ?? (feh = new XFunc(FX_MINIMUM.fn.eud.giu)) });
                // The count is cast to xs:decimal, so three qualifying lines give nbLineItems the
                // decimal 3, and no qualifying lines give 0.
                System.Collections.Generic.List<object> count = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Call(context, "count", new System.Collections.Generic.List<object>[] { lineItems })});
                return RT.ForEach(context, "nbLineItems", count, fey ?? (fey = new XFunc(FX_MINIMUM.fn.eud.giv)));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> giu(EvalContext context)
            {
                // Here the context node is the line item itself rather than its settlement, so the
                // path starts one step higher, at SpecifiedLineTradeSettlement. The conditions are
                // otherwise the same as in gic.
                bool hasExemptCode = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                bool hasExemptReason = RT.EBV(RT.B(hasExemptCode))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(hasExemptReason);
            }
            
            /// <summary>
            /// Counts the line items whose settlement has category "O" alone (giw), names the count
            /// nbLineItemsini and continues with gix.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> giv(EvalContext context)
            {
                System.Collections.Generic.List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                System.Collections.Generic.List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { fei ?? (fei = new XFunc(FX_MINIMUM.fn.eud.giw)) });
                System.Collections.Generic.List<object> count = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Call(context, "count", new System.Collections.Generic.List<object>[] { lineItems })});
                return RT.ForEach(context, "nbLineItemsini", count, fex ?? (fex = new XFunc(FX_MINIMUM.fn.eud.gix)));
            }
            
            /// <summary>
            /// Line-item predicate for giv. It reaches the tax category through
            /// SpecifiedLineTradeSettlement because the context node is the line item, and it does
            /// not check exemption code or text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> giw(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Counts the header SpecifiedTradeAllowanceCharge entries that pass giz, read from the
            /// same header list that gih and gin use, then hands the count on as
            /// nbAllowancesOrCharges.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> gix(EvalContext context)
            {
                System.Collections.Generic.List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                System.Collections.Generic.List<object> allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fej ?? (fej = new XFunc(FX_MINIMUM.fn.eud.giz)) });
                System.Collections.Generic.List<object> count = RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Call(context, "count", new System.Collections.Generic.List<object>[] { allowancesOrCharges })});
                // The chain continues in gja with the count named nbAllowancesOrCharges, and this
                // method returns whatever that call yields.
                return RT.ForEach(context, "nbAllowancesOrCharges", count, few ?? (few = new XFunc(FX_MINIMUM.fn.eud.gja)));
            }
        }
    }
}
