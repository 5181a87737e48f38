/*
 * Computes AE tax totals and counts from a Cross Industry Invoice for the tax rate in $rate, using
 * a chain of nested variable bindings: upl, upp, BindChargesAmountInitial, upx,
 * BindLineItemCountInitial, uqd, BindAllowanceChargeCountInitial, then uqj. Each binder walks from
 * the document root to the header settlement or the transaction, keeps the elements its predicate
 * method accepts, reduces them to a rounded sum or a count, and binds that value with RT.ForEach
 * before handing control to the next binder. Three of the bound values come in pairs: one also
 * filtered on exemption reason code and text, and an "ini" twin filtered only on category and
 * rate. Predicate and projection delegates are created on first use and cached in static fields of
 * ft. $rate, $exempReasonCode and $exempReasonText are read but never bound here, so they must
 * already be in scope when upl runs.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Binds the rounded sum of AE allowances at the current rate to
            /// "allowancesAmountBT92ini", then continues into upp. Each Bind step
            /// below opens the scope for the next one, so a later step can see every variable bound
            /// before it. Reordering the chain changes which variables are in scope.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upl(EvalContext context)
            {
                // Each binder rebuilds this path from RT.Root rather than from the current item,
                // so its result does not depend on which node the caller was positioned on.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The predicate is applied to each SpecifiedTradeAllowanceCharge child. The cached
                // delegate in nqy is built only on the first call and reused after that.
                List<object> allowances = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nqy ?? (FX_EXTENDED.ft.nqy = new XFunc(FX_EXTENDED.ft.nps.IsAeAllowanceAtRate))
                });
                // Projects each kept allowance to its ActualAmount cast to xs:decimal. A
                // non-numeric amount is not skipped here; it fails in the cast.
                List<object> amounts = RT.FilterStep(allowances, context, FX_EXTENDED.ft.nqz ?? (FX_EXTENDED.ft.nqz = new XFunc(FX_EXTENDED.ft.nps.upo)), null);
                // The sum is multiplied by 100 so that round, which rounds to a whole number,
                // works at cent precision.
                List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
                // Dividing by 100 after rounding gives two decimal places. For example, amounts
                // 10.004 and 2.341 sum to 12.345; times 100 is 1234.5, round gives 1235, and div
                // 100 gives 12.35. XPath round takes halves toward positive infinity, so -1234.5
                // becomes -1234.
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(100m));
                // The rounded value is cast to xs:decimal and bound before upp runs. Whatever upp,
                // and through it the rest of the chain, returns becomes the result of upl.
                return RT.ForEach(context, "allowancesAmountBT92ini", RT.Call(context, "xs:decimal", new List<object>[] { rounded }), FX_EXTENDED.ft.nsi ?? (FX_EXTENDED.ft.nsi = new XFunc(FX_EXTENDED.ft.nps.upp)));
            }

            /// <summary>
            /// Accepts an allowance (ChargeIndicator false) whose CategoryTradeTax has category AE
            /// and whose RateApplicablePercent equals $rate. The C# &amp;&amp; short-circuits, so
            /// the rate lookup runs only for AE entries with a false indicator.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeAllowanceAtRate(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nqx ?? (FX_EXTENDED.ft.nqx = new XFunc(this.upn)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Casts the current CategoryTradeTax's RateApplicablePercent to xs:decimal.
            /// IsAeAllowanceAtRate compares this with $rate as a number, not as text, so "20.00"
            /// can match a decimal rate of 20.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upn(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Supplies the value that upl sums for each accepted allowance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upo(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
                });
            }

            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upp(EvalContext context)
            {
                // Same header settlement path as in upl, now evaluated with
                // allowancesAmountBT92ini in scope.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Keeps only charges that also match the two exemption fields. This makes
                // chargesAmountBT99 narrower than, or equal to, chargesAmountBT99ini bound in the
                // next step.
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nrb ?? (FX_EXTENDED.ft.nrb = new XFunc(FX_EXTENDED.ft.nps.IsAeChargeWithExemption))
                });
                // Projects each kept charge to its ActualAmount as xs:decimal, which ups supplies.
                List<object> amounts = RT.FilterStep(charges, context, FX_EXTENDED.ft.nrc ?? (FX_EXTENDED.ft.nrc = new XFunc(FX_EXTENDED.ft.nps.ups)), null);
                // Same cent scaling as in upl. With no matching charges the sum is 0, so the
                // variable becomes 0 rather than an empty value.
                List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(100m));
                // Binds chargesAmountBT99 and continues into BindChargesAmountInitial, which sees
                // this variable and every earlier one.
                return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", new List<object>[] { rounded }), FX_EXTENDED.ft.nsh ?? (FX_EXTENDED.ft.nsh = new XFunc(FX_EXTENDED.ft.nps.BindChargesAmountInitial)));
            }

            /// <summary>
            /// Accepts a charge (ChargeIndicator true) with category AE, a rate equal to $rate, and
            /// exemption code and reason text that match $exempReasonCode and $exempReasonText
            /// after normalize-space. Because of that normalisation, leading, trailing and repeated
            /// inner whitespace in the document does not prevent a match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeChargeWithExemption(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nra ?? (FX_EXTENDED.ft.nra = new XFunc(this.upr)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Rate projection used by IsAeChargeWithExemption. It is the same cast as upn, kept in
            /// its own delegate field, nra.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upr(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Amount projection for the exemption-filtered charges summed in upp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> ups(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
                });
            }

            /// <summary>
            /// Binds "chargesAmountBT99ini" to the rounded sum of AE charges at $rate, ignoring the
            /// exemption fields, then continues into upx.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> BindChargesAmountInitial(EvalContext context)
            {
                // Starts from the root again so that this charge total is independent of the
                // filtering done in upp.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Uses IsAeChargeAtRate, which has no exemption checks. Every charge counted in
                // chargesAmountBT99 is therefore also counted here.
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nre ?? (FX_EXTENDED.ft.nre = new XFunc(FX_EXTENDED.ft.nps.IsAeChargeAtRate))
                });
                // Projects each accepted charge to its ActualAmount as xs:decimal.
                List<object> amounts = RT.FilterStep(charges, context, FX_EXTENDED.ft.nrf ?? (FX_EXTENDED.ft.nrf = new XFunc(FX_EXTENDED.ft.nps.ChargeActualAmountInitial)), null);
                // Scaled by 100, rounded, then divided by 100, exactly as for the other totals.
                // This keeps both charge variables at the same two-decimal precision, so they can
                // be compared directly.
                List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m));
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(100m));
                // Binds the initial charge total and passes control to upx.
                return RT.ForEach(context, "chargesAmountBT99ini", RT.Call(context, "xs:decimal", new List<object>[] { rounded }), FX_EXTENDED.ft.nsg ?? (FX_EXTENDED.ft.nsg = new XFunc(FX_EXTENDED.ft.nps.upx)));
            }

            /// <summary>
            /// Accepts charges with ChargeIndicator true, category AE and a rate equal to $rate.
            /// Unlike IsAeChargeWithExemption, it ignores ExemptionReasonCode and ExemptionReason.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeChargeAtRate(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nrd ?? (FX_EXTENDED.ft.nrd = new XFunc(this.ChargeTaxRateInitial)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Rate cast for IsAeChargeAtRate, cached in nrd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> ChargeTaxRateInitial(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Amount cast for the charges summed in BindChargesAmountInitial.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> ChargeActualAmountInitial(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)
                });
            }

            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upx(EvalContext context)
            {
                // Line items are children of SupplyChainTradeTransaction, so this path stops one
                // level above the header settlement.
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // Keeps only the line items that IsAeLineWithExemption accepts.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nrh ?? (FX_EXTENDED.ft.nrh = new XFunc(FX_EXTENDED.ft.nps.IsAeLineWithExemption))
                });
                // A count rather than a sum. No line amount is read here.
                List<object> count = RT.Call(context, "count", new List<object>[] { lineItems });
                // The count is cast to xs:decimal before binding nbLineItems, so it has the same
                // numeric type as the amount totals. Control then passes to
                // BindLineItemCountInitial.
                return RT.ForEach(context, "nbLineItems", RT.Call(context, "xs:decimal", new List<object>[] { count }), FX_EXTENDED.ft.nsf ?? (FX_EXTENDED.ft.nsf = new XFunc(FX_EXTENDED.ft.nps.BindLineItemCountInitial)));
            }

            /// <summary>
            /// A line qualifies if it has no LineStatusReasonCode or the code equals "DETAIL". Its
            /// line tax must also have category AE, a rate equal to $rate, and exemption code and
            /// reason equal to $exempReasonCode and $exempReasonText after normalize-space. The
            /// parentheses around the status test matter: without them, || would bind more loosely
            /// than the following &amp;&amp; terms.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeLineWithExemption(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, FX_EXTENDED.ft.nrg ?? (FX_EXTENDED.ft.nrg = new XFunc(this.upz)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Casts the line's ApplicableTradeTax rate to xs:decimal for comparison with $rate in
            /// IsAeLineWithExemption.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> upz(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Binds "nbLineItemsini" to the number of AE lines at $rate, ignoring the exemption
            /// fields, then continues into uqd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> BindLineItemCountInitial(EvalContext context)
            {
                // Same transaction path as upx, evaluated again with nbLineItems now in scope.
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // Uses IsAeLineAtRate, which has no exemption checks. Any line counted in
                // nbLineItems is also counted here, so nbLineItemsini is at least nbLineItems.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nrj ?? (FX_EXTENDED.ft.nrj = new XFunc(FX_EXTENDED.ft.nps.IsAeLineAtRate))
                });
                List<object> count = RT.Call(context, "count", new List<object>[] { lineItems });
                // Binds the initial line count and continues into uqd.
                return RT.ForEach(context, "nbLineItemsini", RT.Call(context, "xs:decimal", new List<object>[] { count }), FX_EXTENDED.ft.nse ?? (FX_EXTENDED.ft.nse = new XFunc(FX_EXTENDED.ft.nps.uqd)));
            }

            /// <summary>
            /// Same status, category and rate tests as IsAeLineWithExemption, without the two
            /// exemption comparisons. A line with a status code other than "DETAIL" is rejected
            /// before any tax field is read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeLineAtRate(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Call(context, "not", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)
                })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, FX_EXTENDED.ft.nri ?? (FX_EXTENDED.ft.nri = new XFunc(this.LineTaxRateInitial)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Rate cast for IsAeLineAtRate, cached in nri.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> LineTaxRateInitial(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> uqd(EvalContext context)
            {
                // Back at the header settlement, this time to count allowances and charges
                // together.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // IsAeAllowanceChargeWithExemption does not test ChargeIndicator, so allowances
                // and charges that pass its filter are both counted.
                List<object> allowanceCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nrl ?? (FX_EXTENDED.ft.nrl = new XFunc(FX_EXTENDED.ft.nps.IsAeAllowanceChargeWithExemption))
                });
                // Example: one AE allowance and two AE charges at $rate with matching exemption
                // fields give a count of 3.
                List<object> count = RT.Call(context, "count", new List<object>[] { allowanceCharges });
                // Binds nbAllowancesOrCharges and continues into BindAllowanceChargeCountInitial.
                return RT.ForEach(context, "nbAllowancesOrCharges", RT.Call(context, "xs:decimal", new List<object>[] { count }), FX_EXTENDED.ft.nsd ?? (FX_EXTENDED.ft.nsd = new XFunc(FX_EXTENDED.ft.nps.BindAllowanceChargeCountInitial)));
            }

            /// <summary>
            /// Requires category AE, a rate equal to $rate, and both normalised exemption fields to
            /// equal $exempReasonCode and $exempReasonText. It places no condition on whether the
            /// entry is an allowance or a charge.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeAllowanceChargeWithExemption(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nrk ?? (FX_EXTENDED.ft.nrk = new XFunc(this.uqf)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)
                }), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)
                }), RT.Var(context, "exempReasonText"))));
            }

            /// <summary>
            /// Rate cast for IsAeAllowanceChargeWithExemption, cached in nrk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> uqf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }

            /// <summary>
            /// Counts header allowances and charges by category and rate only, giving the ini twin
            /// of nbAllowancesOrCharges.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> BindAllowanceChargeCountInitial(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // IsAeAllowanceChargeAtRate also ignores ChargeIndicator, so this count includes
                // both kinds of entry.
                List<object> allowanceCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
                {
                    FX_EXTENDED.ft.nrn ?? (FX_EXTENDED.ft.nrn = new XFunc(FX_EXTENDED.ft.nps.IsAeAllowanceChargeAtRate))
                });
                // This count is greater than or equal to nbAllowancesOrCharges, because its filter
                // drops only the exemption checks.
                List<object> count = RT.Call(context, "count", new List<object>[] { allowanceCharges });
                // Binds nbAllowancesOrChargesini and continues into uqj. At that point every
                // variable bound by this chain, from allowancesAmountBT92ini onward, is in scope.
                return RT.ForEach(context, "nbAllowancesOrChargesini", RT.Call(context, "xs:decimal", new List<object>[] { count }), FX_EXTENDED.ft.nsc ?? (FX_EXTENDED.ft.nsc = new XFunc(FX_EXTENDED.ft.nps.uqj)));
            }

            /// <summary>
            /// Two conditions only: CategoryCode equals "AE", and RateApplicablePercent cast to
            /// decimal equals $rate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> IsAeAllowanceChargeAtRate(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, FX_EXTENDED.ft.nrm ?? (FX_EXTENDED.ft.nrm = new XFunc(this.AllowanceChargeTaxRateInitial)), null), RT.Var(context, "rate"))));
            }

            /// <summary>
            /// Rate cast for IsAeAllowanceChargeAtRate, cached in nrm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> AllowanceChargeTaxRateInitial(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)
                });
            }
        }
    }
}
