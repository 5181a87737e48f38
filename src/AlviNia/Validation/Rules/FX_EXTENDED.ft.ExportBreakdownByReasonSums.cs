/*
 * Evaluates steps of an XPath-style check over a CrossIndustryInvoice document, comparing a tax
 * breakdown's BasisAmount with sums of matching line totals, allowances or charges and logistics
 * charges. Each method receives an EvalContext, navigates with RT.Axis and filters with predicate
 * delegates. It then either returns a boolean sequence for use as a predicate, or binds one
 * variable with RT.ForEach and hands control to the next method. The chain vdm, vdn, vdo, vdp,
 * vdq, vdv binds rate, exempReasonText, exempReasonCode, basisAmount, calculatedAmountBT131 and
 * calculatedAmountBT131ini in that order, and later predicates read those bindings through RT.Var.
 * A second chain vcy, vdb, vdf counts and sums header items and ends in the tolerance test vdi.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        sealed internal partial class ft
        {
            /// <summary>
            /// Predicate over a trade line item: true only when the line is a detail line and its
            /// line tax has category G and the same rate, exemption reason code and exemption
            /// reason text as the current rate, exempReasonCode and exempReasonText bindings.
            /// </summary>
            internal List<object> vcw(EvalContext context)
            {
                // A line is a detail line when it has no LineStatusReasonCode at all or the code
                // equals DETAIL; the not() branch means a missing status never excludes a line.
                bool isDetailLine = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                // Comparisons use "=" on sequences, so a line with several ApplicableTradeTax
                // children passes a test if any one of them matches. The rate test converts each
                // RateApplicablePercent through vcx before comparing with the decimal rate
                // variable, so 20 and 20.00 compare equal. Because the terms are joined with &&,
                // later comparisons are skipped once one fails.
                bool matches = isDetailLine
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, oef ?? (oef = new XFunc(nps.vcx)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Step used by vcw's rate filter: converts the context tax's RateApplicablePercent to
            /// xs:decimal so the comparison with the rate variable is numeric rather than textual.
            /// </summary>
            internal List<object> vcx(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Counts header SpecifiedTradeAllowanceCharge entries whose CategoryTradeTax matches
            /// the current rate and exemption bindings, binds the count as nbAllowancesOrCharges
            /// and continues with vdb inside that binding.
            /// </summary>
            internal List<object> vcy(EvalContext context)
            {
                var headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // vcz is applied as a predicate to each allowance or charge, keeping only those
                // with category G and a matching rate and exemption.
                var allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oei ?? (oei = new XFunc(nps.vcz)) });
                // The count is converted to xs:decimal so it can be added to the other counts and
                // multiplied by the 0.01 tolerance in vdi; with no matching entries it is 0.
                var count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { allowancesOrCharges }) });
                return RT.ForEach(context, "nbAllowancesOrCharges", count, oeq ?? (oeq = new XFunc(nps.vdb)));
            }

            /// <summary>
            /// Predicate for an allowance or charge. All four conditions are checked against its
            /// CategoryTradeTax in the same order as for line taxes in vcw, so an entry counts only
            /// when category, rate, reason code and reason text all agree.
            /// </summary>
            internal List<object> vcz(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, oeh ?? (oeh = new XFunc(nps.vda)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Rate extraction for vcz's filter, the same conversion as vcx but applied to a
            /// CategoryTradeTax.
            /// </summary>
            internal List<object> vda(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Sums the AppliedAmount of matching logistics service charges, rounds the sum to two
            /// decimals, binds it as logisticChargeAmount and continues with vdf.
            /// </summary>
            internal List<object> vdb(EvalContext context)
            {
                var headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                var logisticCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { oek ?? (oek = new XFunc(nps.vdc)) });
                // vde turns each AppliedAmount into a decimal. The sum of an empty selection is 0,
                // so when no charge matches, logisticChargeAmount is 0.
                var appliedAmounts = RT.FilterStep(logisticCharges, context, oel ?? (oel = new XFunc(nps.vde)), null);
                // Rounding to cents: a sum of 12.345 becomes 1234.5, round gives 1235, and
                // dividing by 100 gives 12.35.
                var rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { appliedAmounts }), RT.I(100m)) }), RT.I(100m));
                var amount = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                // vdf runs inside this binding, so the final test in vdi sees logisticChargeAmount
                // together with the counts bound by the outer steps.
                return RT.ForEach(context, "logisticChargeAmount", amount, oep ?? (oep = new XFunc(nps.vdf)));
            }

            /// <summary>
            /// Predicate for a logistics service charge, tested on its AppliedTradeTax. Its
            /// conditions are the same as vdg's, so the sum in vdb and the count in vdf cover the
            /// same set of charges.
            /// </summary>
            internal List<object> vdc(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, oej ?? (oej = new XFunc(nps.vdd)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Rate extraction for vdc's filter.
            /// </summary>
            internal List<object> vdd(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Converts AppliedAmount to decimal so that sum adds numbers rather than strings.
            /// </summary>
            internal List<object> vde(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Counts the same logistics charges that vdb summed, binds the count as
            /// nblogisticCharge and continues with vdi.
            /// </summary>
            internal List<object> vdf(EvalContext context)
            {
                var headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // vdg repeats vdc's conditions. Changing one without the other makes the summed
                // amount and the counted items refer to different charges.
                var logisticCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { oen ?? (oen = new XFunc(nps.vdg)) });
                var count = RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { logisticCharges }) });
                return RT.ForEach(context, "nblogisticCharge", count, oeo ?? (oeo = new XFunc(nps.vdi)));
            }

            /// <summary>
            /// Predicate with the same conditions as vdc, used here for counting rather than
            /// summing.
            /// </summary>
            internal List<object> vdg(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, oem ?? (oem = new XFunc(nps.vdh)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Rate extraction for vdg's filter.
            /// </summary>
            internal List<object> vdh(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Final comparison of the chain: the gap between the breakdown's basis and the
            /// recomputed sums must stay within 0.01 per counted item.
            /// </summary>
            internal List<object> vdi(EvalContext context)
            {
                // Computes abs((((basisAmount - calculatedAmountBT131) + allowancesAmountBT92) -
                // chargesAmountBT99) - logisticChargeAmount) and compares it with 0.01 ×
                // (nbLineItems + nbAllowancesOrCharges + nblogisticCharge). Example: a basis of
                // 100, a line sum of 90, allowances of 5, charges of 15 and no logistics charges
                // give 0, which passes. With 3 lines, 1 allowance and no logistics charge the
                // tolerance is 0.04. allowancesAmountBT92, chargesAmountBT99 and nbLineItems are
                // not bound by these methods, so they must already be in scope.
                return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount")) }), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))));
            }

            /// <summary>
            /// Selects the tax breakdowns to check: ApplicableTradeTax children of any
            /// ApplicableHeaderTradeSettlement whose category is K and whose type is VAT.
            /// </summary>
            internal List<object> vdj(EvalContext context)
            {
                // descendant-or-self from the root finds ApplicableHeaderTradeSettlement at any
                // depth, unlike the fixed root path used by the other methods.
                var headerSettlement = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The predicates are applied in order, vdk then vdl, and a tax must pass both.
                var taxes = RT.Axis(headerSettlement, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { ofa ?? (ofa = new XFunc(nps.vdk)), ofb ?? (ofb = new XFunc(nps.vdl)) });
                // The union with an empty sequence adds no nodes, so the result is just the
                // selected taxes.
                return RT.Union(new List<object>[] { taxes, RT.Empty() });
            }

            internal List<object> vdk(EvalContext context)
            {
                // This is a general comparison, so a tax with several CategoryCode children passes
                // if any one of them equals K.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }

            internal List<object> vdl(EvalContext context)
            {
                // upper-case makes the type test case-insensitive: vat, Vat and VAT all pass.
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null) }), RT.S("VAT"));
            }

            /// <summary>
            /// Starts the per-breakdown binding chain by binding rate to the decimal
            /// RateApplicablePercent of the selected tax, then continues with vdn.
            /// </summary>
            internal List<object> vdm(EvalContext context)
            {
                var rate = RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
                return RT.ForEach(context, "rate", rate, ohh ?? (ohh = new XFunc(nps.vdn)));
            }

            internal List<object> vdn(EvalContext context)
            {
                // normalize-space trims and collapses runs of whitespace. A reason text that
                // differs only in spacing therefore still matches the line, allowance and charge
                // values, which are normalized the same way.
                var reasonText = RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null) });
                return RT.ForEach(context, "exempReasonText", reasonText, ohg ?? (ohg = new XFunc(nps.vdo)));
            }

            internal List<object> vdo(EvalContext context)
            {
                // The reason code is normalized the same way and bound as exempReasonCode before
                // vdp runs, so all three match keys are in scope for the filters used in vdq.
                var reasonCode = RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null) });
                return RT.ForEach(context, "exempReasonCode", reasonCode, ohf ?? (ohf = new XFunc(nps.vdp)));
            }

            internal List<object> vdp(EvalContext context)
            {
                // BasisAmount of the tax breakdown; this is the figure vdi checks against the
                // computed sums.
                var basisAmount = RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null) });
                return RT.ForEach(context, "basisAmount", basisAmount, ohe ?? (ohe = new XFunc(nps.vdq)));
            }

            /// <summary>
            /// Sums LineTotalAmount over the detail lines whose line tax matches the current
            /// breakdown, rounds the sum to two decimals, binds it as calculatedAmountBT131 and
            /// continues with vdv.
            /// </summary>
            internal List<object> vdq(EvalContext context)
            {
                var transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // vdr keeps detail lines only; vds then keeps the settlements whose tax has
                // category K and the current rate, reason code and reason text.
                var lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ofd ?? (ofd = new XFunc(nps.vdr)) });
                var lineSettlements = RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { ofg ?? (ofg = new XFunc(nps.vds)) });
                var summations = RT.Axis(lineSettlements, context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // vdu converts each LineTotalAmount to decimal so the sum is numeric.
                var lineTotals = RT.FilterStep(summations, context, ofh ?? (ofh = new XFunc(nps.vdu)), null);
                // Same rounding to cents as in vdb: two line totals of 33.333 sum to 66.666, times
                // 100 gives 6666.6, rounding gives 6667, and the result is 66.67.
                var rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { lineTotals }), RT.I(100m)) }), RT.I(100m));
                var amount = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                return RT.ForEach(context, "calculatedAmountBT131", amount, ohd ?? (ohd = new XFunc(nps.vdv)));
            }

            /// <summary>
            /// Predicate over a line item with the same detail-line test as vcw but without the tax
            /// conditions, which vds applies at the settlement level.
            /// </summary>
            internal List<object> vdr(EvalContext context)
            {
                bool isDetailLine = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                return RT.B(isDetailLine);
            }

            /// <summary>
            /// Predicate over a line settlement: category K with a matching rate, exemption reason
            /// code and exemption reason text.
            /// </summary>
            internal List<object> vds(EvalContext context)
            {
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ofe ?? (ofe = new XFunc(nps.vdt)), null), RT.Var(context, "rate")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }

            /// <summary>
            /// Rate extraction for vds's filter.
            /// </summary>
            internal List<object> vdt(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Converts LineTotalAmount to decimal for summation.
            /// </summary>
            internal List<object> vdu(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
            }

            /// <summary>
            /// Repeats the line-total sum from vdq, using the filters vdw, vdx and vdz in place of
            /// vdr, vds and vdu. It binds the result as calculatedAmountBT131ini and hands control
            /// to vea, where both computed amounts remain in scope.
            /// </summary>
            internal List<object> vdv(EvalContext context)
            {
                var transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                var lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ofi ?? (ofi = new XFunc(nps.vdw)) });
                var lineSettlements = RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { ofk ?? (ofk = new XFunc(nps.vdx)) });
                var summations = RT.Axis(lineSettlements, context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                var lineTotals = RT.FilterStep(summations, context, ofl ?? (ofl = new XFunc(nps.vdz)), null);
                // Same rounding to two decimals as in vdq, so both amounts share one precision.
                var rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { lineTotals }), RT.I(100m)) }), RT.I(100m));
                var amount = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                return RT.ForEach(context, "calculatedAmountBT131ini", amount, ohc ?? (ohc = new XFunc(nps.vea)));
            }
        }
    }
}
