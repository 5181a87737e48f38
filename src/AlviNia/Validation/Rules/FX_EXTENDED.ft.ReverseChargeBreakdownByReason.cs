/*
 * Evaluates XPath-style expressions over a CrossIndustryInvoice document, using the RT helpers to
 * walk child axes by element name and namespace prefix. The filters select tax entries whose
 * category code is "AE" and whose decimal rate, whitespace-normalized exemption reason code and
 * reason text equal the context variables rate, exempReasonCode and exempReasonText, so those
 * three must already be bound before any filter runs. usp applies that test to the current node's
 * ApplicableTradeTax. The rest form one nested chain starting at uss: each link computes a figure
 * from the document root, binds it through RT.ForEach and evaluates the next link inside that
 * binding, so allowancesAmountBT92, chargesAmountBT99, nbLineItems, nbAllowancesOrCharges,
 * logisticChargeAmount and nblogisticCharge are in scope by the time utn runs. Each predicate or
 * projection is wrapped in an XFunc that is built on first use and then kept in a field.
 */
using System.Collections.Generic;

#pragma warning disable 1591
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Tests the current node: true only when its ApplicableTradeTax has category "AE" and
            /// its rate, reason code and reason text all equal the bound variables. RT.B wraps the
            /// outcome as a boolean result sequence.
            /// </summary>
            internal List<object> usp(EvalContext context)
            {
                // The rate comes from ReverseChargeHeaderTaxRate, evaluated for the
                // ApplicableTradeTax nodes, so the comparison is made on decimals: "20.00" in the
                // document and a rate of 20 compare equal. The XFunc is created only when the
                // field is still null and is reused on every later evaluation.
                bool rateMatches =
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, nub ?? (nub = new XFunc(nps.ReverseChargeHeaderTaxRate)), null), RT.Var(context, "rate")));
                // This comparison runs only when category and rate already matched.
                // normalize-space trims the ends and collapses inner whitespace runs, so " abc
                // def " compares as "abc def".
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                // The reason text is compared in the same normalized way as the code, so
                // differences in spacing alone do not make the check fail.
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Projection used by usp. It casts the RateApplicablePercent child of one
            /// ApplicableTradeTax node to xs:decimal so the rate comparison is numeric.
            /// </summary>
            internal List<object> ReverseChargeHeaderTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Casts the LineTotalAmount child of the current node to xs:decimal, so it can take
            /// part in numeric arithmetic or comparison.
            /// </summary>
            internal List<object> usr(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
            }

            /// <summary>
            /// First link of the chain. It sums the ActualAmount of header allowance entries that
            /// pass ReverseChargeAllowanceFilter, rounds the sum to two decimals, binds it and
            /// returns whatever ReverseChargeChargesTotal yields in that scope.
            /// </summary>
            internal List<object> uss(EvalContext context)
            {
                // The path starts at RT.Root, so the result depends only on the document and not
                // on which node is current.
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The XFunc array is this step's predicate list: a SpecifiedTradeAllowanceCharge
                // child is kept only when ReverseChargeAllowanceFilter yields true with that entry
                // as the current node.
                List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nuf ?? (nuf = new XFunc(nps.ReverseChargeAllowanceFilter)) });
                // Maps each kept entry to its ActualAmount as xs:decimal, giving the sequence that
                // sum adds up.
                List<object> amounts = RT.FilterStep(allowances, context, nug ?? (nug = new XFunc(nps.ReverseChargeAllowanceAmount)), null);
                // Rounds to two decimals by scaling, rounding and scaling back. For example,
                // amounts 10.004 and 0.002 sum to 10.006, which becomes 1000.6, rounds to 1001 and
                // ends as 10.01. An empty selection sums to 0, so the bound total is 0.
                List<object> total = RT.Call(context, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
                // Binds allowancesAmountBT92 to the single computed value and evaluates
                // ReverseChargeChargesTotal with it in scope. The name is the key under which the
                // value is looked up in the context.
                return RT.ForEach(context, "allowancesAmountBT92", total, nuz ?? (nuz = new XFunc(nps.ReverseChargeChargesTotal)));
            }

            /// <summary>
            /// Predicate for uss. It keeps an entry whose ChargeIndicator/Indicator equals false()
            /// and whose CategoryTradeTax has category "AE", with rate, reason code and reason text
            /// matching the bound variables.
            /// </summary>
            internal List<object> ReverseChargeAllowanceFilter(EvalContext context)
            {
                // The indicator and category tests both come first. Because && short-circuits, the
                // rate and reason comparisons are skipped for entries that have already failed.
                bool isReverseChargeAllowance =
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")));
                // The rate is read through ReverseChargeAllowanceTaxRate on CategoryTradeTax, so
                // it is compared as a decimal, not as text.
                bool rateMatches = isReverseChargeAllowance
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, nue ?? (nue = new XFunc(nps.ReverseChargeAllowanceTaxRate)), null), RT.Var(context, "rate")));
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Casts the RateApplicablePercent of one CategoryTradeTax node to xs:decimal for the
            /// comparison in ReverseChargeAllowanceFilter.
            /// </summary>
            internal List<object> ReverseChargeAllowanceTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Casts an allowance entry's ActualAmount to xs:decimal so it can be summed in uss.
            /// </summary>
            internal List<object> ReverseChargeAllowanceAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
            }

            /// <summary>
            /// Second link, running inside the allowancesAmountBT92 binding. It totals the header
            /// charge entries in the same way uss totals allowances, binds chargesAmountBT99 and
            /// evaluates ReverseChargeLineItemCount.
            /// </summary>
            internal List<object> ReverseChargeChargesTotal(EvalContext context)
            {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Selects the same SpecifiedTradeAllowanceCharge elements as uss but through
                // ReverseChargeChargeFilter, so each entry lands in only one of the two totals,
                // depending on its indicator.
                List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nui ?? (nui = new XFunc(nps.ReverseChargeChargeFilter)) });
                List<object> amounts = RT.FilterStep(charges, context, nuj ?? (nuj = new XFunc(nps.ReverseChargeChargeAmount)), null);
                // Uses the same two-decimal rounding as uss. For example, 5.554 becomes 555.4,
                // rounds to 555 and ends as 5.55.
                List<object> total = RT.Call(context, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
                // Binds chargesAmountBT99, so the next link sees both money totals.
                return RT.ForEach(context, "chargesAmountBT99", total, nuy ?? (nuy = new XFunc(nps.ReverseChargeLineItemCount)));
            }

            /// <summary>
            /// Identical to ReverseChargeAllowanceFilter except that Indicator must equal true(),
            /// which selects charges instead of allowances.
            /// </summary>
            internal List<object> ReverseChargeChargeFilter(EvalContext context)
            {
                bool isReverseChargeCharge =
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")));
                bool rateMatches = isReverseChargeCharge
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, nuh ?? (nuh = new XFunc(nps.ReverseChargeChargeTaxRate)), null), RT.Var(context, "rate")));
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Casts the RateApplicablePercent of a charge's CategoryTradeTax to xs:decimal for
            /// ReverseChargeChargeFilter.
            /// </summary>
            internal List<object> ReverseChargeChargeTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Casts a charge's ActualAmount to xs:decimal for the sum in
            /// ReverseChargeChargesTotal.
            /// </summary>
            internal List<object> ReverseChargeChargeAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
            }

            /// <summary>
            /// Third link. It counts the line items that pass ReverseChargeLineItemFilter, binds
            /// the count as nbLineItems and evaluates ReverseChargeAllowanceChargeCount.
            /// </summary>
            internal List<object> ReverseChargeLineItemCount(EvalContext context)
            {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // Only direct IncludedSupplyChainTradeLineItem children of
                // SupplyChainTradeTransaction are examined, because the child axis does not
                // descend further.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { nul ?? (nul = new XFunc(nps.ReverseChargeLineItemFilter)) });
                // count yields an integer, and the cast keeps the same value as a decimal. The
                // result is 0 when no line item matches.
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { lineItems }) });
                // Binds nbLineItems alongside the two totals bound earlier in the chain.
                return RT.ForEach(context, "nbLineItems", count, nux ?? (nux = new XFunc(nps.ReverseChargeAllowanceChargeCount)));
            }

            /// <summary>
            /// Keeps detail lines whose line-level ApplicableTradeTax, found under
            /// SpecifiedLineTradeSettlement, passes the same category, rate and reason tests the
            /// header-level filters apply.
            /// </summary>
            internal List<object> ReverseChargeLineItemFilter(EvalContext context)
            {
                // A line with no LineStatusReasonCode counts as a detail line, and so does one
                // whose code is "DETAIL". Any other code excludes the line before its tax is
                // looked at.
                bool isDetailLine =
                    RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                // The tax is read one level deeper than in the header filters, via
                // SpecifiedLineTradeSettlement.
                bool isReverseCharge = isDetailLine
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")));
                // The line rate is converted by ReverseChargeLineItemTaxRate, so "7.0" and 7
                // compare equal.
                bool rateMatches = isReverseCharge
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, nuk ?? (nuk = new XFunc(nps.ReverseChargeLineItemTaxRate)), null), RT.Var(context, "rate")));
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Casts the RateApplicablePercent of a line-level ApplicableTradeTax to xs:decimal for
            /// ReverseChargeLineItemFilter.
            /// </summary>
            internal List<object> ReverseChargeLineItemTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Fourth link. It counts the header SpecifiedTradeAllowanceCharge entries that pass
            /// ReverseChargeAllowanceChargeFilter, binds nbAllowancesOrCharges and evaluates
            /// ReverseChargeLogisticChargeTotal.
            /// </summary>
            internal List<object> ReverseChargeAllowanceChargeCount(EvalContext context)
            {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nuo ?? (nuo = new XFunc(nps.ReverseChargeAllowanceChargeFilter)) });
                // The count is 0 when no entry matches, and it is cast to decimal like
                // nbLineItems.
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { allowancesOrCharges }) });
                return RT.ForEach(context, "nbAllowancesOrCharges", count, nuw ?? (nuw = new XFunc(nps.ReverseChargeLogisticChargeTotal)));
            }

            /// <summary>
            /// Applies the same category, rate and reason tests as the allowance and charge filters
            /// but has no ChargeIndicator test. Allowances and charges are therefore counted
            /// together: one matching allowance and two matching charges give 3.
            /// </summary>
            internal List<object> ReverseChargeAllowanceChargeFilter(EvalContext context)
            {
                bool rateMatches =
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, nun ?? (nun = new XFunc(nps.ReverseChargeAllowanceChargeTaxRate)), null), RT.Var(context, "rate")));
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Casts the RateApplicablePercent of CategoryTradeTax to xs:decimal for
            /// ReverseChargeAllowanceChargeFilter.
            /// </summary>
            internal List<object> ReverseChargeAllowanceChargeTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Fifth link. It totals the AppliedAmount of SpecifiedLogisticsServiceCharge entries
            /// that pass ReverseChargeLogisticChargeFilter, rounds the total to two decimals, binds
            /// logisticChargeAmount and evaluates ReverseChargeLogisticChargeCount.
            /// </summary>
            internal List<object> ReverseChargeLogisticChargeTotal(EvalContext context)
            {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Logistics charges carry their tax under AppliedTradeTax rather than
                // CategoryTradeTax, so they use their own filter and amount projection.
                List<object> logisticCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { nuq ?? (nuq = new XFunc(nps.ReverseChargeLogisticChargeFilter)) });
                // Maps each kept logistics charge to its AppliedAmount as a decimal.
                List<object> amounts = RT.FilterStep(logisticCharges, context, nur ?? (nur = new XFunc(nps.ReverseChargeLogisticChargeAmount)), null);
                List<object> total = RT.Call(context, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(context, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
                // Uses the same rounding as the other totals before binding, so 3.333 and 3.333
                // sum to 6.666, which becomes 666.6, rounds to 667 and ends as 6.67.
                return RT.ForEach(context, "logisticChargeAmount", total, nuv ?? (nuv = new XFunc(nps.ReverseChargeLogisticChargeCount)));
            }

            /// <summary>
            /// Applies the "AE", rate and reason tests to AppliedTradeTax. There is no indicator
            /// test, because the element name alone selects logistics service charges.
            /// </summary>
            internal List<object> ReverseChargeLogisticChargeFilter(EvalContext context)
            {
                bool rateMatches =
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, nup ?? (nup = new XFunc(nps.ReverseChargeLogisticChargeTaxRate)), null), RT.Var(context, "rate")));
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Casts the RateApplicablePercent of an AppliedTradeTax node to xs:decimal for
            /// ReverseChargeLogisticChargeFilter.
            /// </summary>
            internal List<object> ReverseChargeLogisticChargeTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Reads AppliedAmount, not the ActualAmount used for allowances and charges.
            /// </summary>
            internal List<object> ReverseChargeLogisticChargeAmount(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Last link here. It counts the logistics charges that pass
            /// ReverseChargeCountedLogisticChargeFilter, binds nblogisticCharge and evaluates utn
            /// with all six chain variables in scope.
            /// </summary>
            internal List<object> ReverseChargeLogisticChargeCount(EvalContext context)
            {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // This filter runs the same tests as ReverseChargeLogisticChargeFilter, so the
                // count covers the same entries whose amounts were summed into
                // logisticChargeAmount.
                List<object> logisticCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { nut ?? (nut = new XFunc(nps.ReverseChargeCountedLogisticChargeFilter)) });
                List<object> count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { logisticCharges }) });
                return RT.ForEach(context, "nblogisticCharge", count, nuu ?? (nuu = new XFunc(nps.utn)));
            }

            /// <summary>
            /// Predicate for ReverseChargeLogisticChargeCount. It checks category "AE", then the
            /// decimal rate, then the normalized reason code and text of AppliedTradeTax, stopping
            /// at the first mismatch.
            /// </summary>
            internal List<object> ReverseChargeCountedLogisticChargeFilter(EvalContext context)
            {
                bool rateMatches =
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, nus ?? (nus = new XFunc(nps.ReverseChargeCountedLogisticChargeTaxRate)), null), RT.Var(context, "rate")));
                bool reasonCodeMatches = rateMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")));
                bool reasonTextMatches = reasonCodeMatches
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(reasonTextMatches);
            }

            /// <summary>
            /// Casts the RateApplicablePercent of AppliedTradeTax to xs:decimal for
            /// ReverseChargeCountedLogisticChargeFilter.
            /// </summary>
            internal List<object> ReverseChargeCountedLogisticChargeTaxRate(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
        }
    }
}
#pragma warning restore 1591
