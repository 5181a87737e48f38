/*
 * Computes, for one tax breakdown node, the figures that a consistency check compares: summed line
 * totals, header allowances and header charges that share category "G", the breakdown's rate and
 * its exemption code and text, plus counts of the matching line items and allowance-or-charge
 * entries. gbx starts a chain of nested RT.ForEach calls, each binding one variable and passing
 * control to the next method, so later predicates can read $rate, $exempReasonCode and
 * $exempReasonText. The XFunc fields hold delegates to eud's methods, created on first use and
 * then reused. gbt and gbw form a separate chain that counts matching logistic service charges and
 * tests a residue against a tolerance that grows with the number of entries.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    using System.Xml.XPath;


    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            /// <summary>
            /// Binds $nblogisticChargeini to the number of header logistic service charges that
            /// pass gbu, then evaluates gbw with that binding in scope.
            /// </summary>
            internal List<object> gbt(EvalContext context)
            {
                // The path starts at the document root, so the charges selected do not depend on
                // where the context node sits.
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The delegate is built on the first call and stored in the field, so later
                // evaluations reuse one XFunc instead of allocating a new one each time.
                if (exf == null)
                    exf = new XFunc(eud.gbu);
                // gbu acts as a step predicate, so only charges for which it returns true are
                // kept.
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { exf });
                List<object> count = RT.Call(context, "count", new List<object>[] { charges });
                // The integer count is cast to xs:decimal, so gbw multiplies a decimal: two
                // matching charges give 2, which adds 0.02 to gbw's tolerance.
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[] { count });
                if (exg == null)
                    exg = new XFunc(eud.gbw);
                // ForEach binds the single decimal count and evaluates gbw once with it in scope.
                return RT.ForEach(context, "nblogisticChargeini", value, exg);
            }
            /// <summary>
            /// Predicate for a logistic service charge: true when its AppliedTradeTax has category
            /// "G" and a rate equal to $rate. Unlike the other predicates here, it does not compare
            /// exemption codes or reasons.
            /// </summary>
            internal List<object> gbu(EvalContext context)
            {
                bool matches;
                // The rate is compared only after the category test passes; any other category
                // gives false straight away.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    if (exd == null)
                        exd = new XFunc(eud.gbv);
                    // Each AppliedTradeTax is mapped through gbv to its rate as a decimal before
                    // comparing with $rate, so "20" and "20.00" compare as the same decimal.
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, exd, null), RT.Var(context, "rate")));
                }
                else
                    matches = false;
                // RT.B wraps the boolean so the predicate returns the same List<object> shape as
                // every other XFunc.
                return RT.B(matches);
            }
            /// <summary>
            /// Maps one AppliedTradeTax to its RateApplicablePercent cast to xs:decimal, for gbu's
            /// rate comparison.
            /// </summary>
            internal List<object> gbv(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            /// <summary>
            /// Tests abs(basisAmount - calculatedAmountBT131ini + allowancesAmountBT92ini -
            /// chargesAmountBT99ini - logisticChargeAmountini) &lt;= 0.01 * (nbLineItemsini +
            /// nbAllowancesOrChargesini + nblogisticChargeini); the decimal constant is 1 scaled by
            /// two places, so 0.01. Example: basis 100, line total 90, allowances 5, charges 12 and
            /// logistic 3 give abs(0) = 0 &lt;= 0.01 * (2 + 1 + 1) = 0.04, so the result is true,
            /// while a residue of 0.05 would fail. The ini-suffixed names differ from those bound
            /// by gcb, gcf, gcj, gcn and gcq.
            /// </summary>
            internal List<object> gbw(EvalContext context) => RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[]{RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, (byte)2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))));
            /// <summary>
            /// Starts the breakdown chain by binding $rate to the context node's
            /// RateApplicablePercent as a decimal and continuing in gby, so every nested method and
            /// predicate sees the same $rate.
            /// </summary>
            internal List<object> gbx(EvalContext context)
            {
                List<object> rate = RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
                if (eyx == null)
                    eyx = new XFunc(eud.gby);
                return RT.ForEach(context, "rate", rate, eyx);
            }
            /// <summary>
            /// Binds $exempReasonText to the normalised ExemptionReason of the same context node,
            /// then continues in gbz.
            /// </summary>
            internal List<object> gby(EvalContext context)
            {
                // normalize-space trims and collapses whitespace and turns a missing
                // ExemptionReason into the empty string, so a breakdown without a reason matches
                // entries that also lack one.
                List<object> reasonText = RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
                if (eyw == null)
                    eyw = new XFunc(eud.gbz);
                return RT.ForEach(context, "exempReasonText", reasonText, eyw);
            }
            /// <summary>
            /// Binds $exempReasonCode from ExemptionReasonCode in the same way and continues in
            /// gca; the predicates below compare their own normalised codes to this value.
            /// </summary>
            internal List<object> gbz(EvalContext context)
            {
                List<object> reasonCode = RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
                if (eyv == null)
                    eyv = new XFunc(eud.gca);
                return RT.ForEach(context, "exempReasonCode", reasonCode, eyv);
            }
            /// <summary>
            /// Binds $basisAmount to the context node's BasisAmount as a decimal; it stays in scope
            /// through the remaining chain and is the first operand of gbw's formula.
            /// </summary>
            internal List<object> gca(EvalContext context)
            {
                List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                if (eyu == null)
                    eyu = new XFunc(eud.gcb);
                return RT.ForEach(context, "basisAmount", basisAmount, eyu);
            }
            /// <summary>
            /// Sums LineTotalAmount over line items whose line tax matches the bound rate, category
            /// and exemption values, rounds the sum to two decimals, binds it as
            /// $calculatedAmountBT131 and continues in gcf.
            /// </summary>
            internal List<object> gcb(EvalContext context)
            {
                // Line items are taken from the document root, so every line item is considered
                // regardless of the node gbx was evaluated on.
                List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                if (exw == null)
                    exw = new XFunc(eud.gcc);
                // gcc filters the SpecifiedLineTradeSettlement step, so a line whose tax does not
                // match yields no summation node and adds nothing to the sum.
                List<object> summations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { exw }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                if (exx == null)
                    exx = new XFunc(eud.gce);
                // Maps each monetary summation through gce to its LineTotalAmount as a decimal.
                List<object> amounts = RT.FilterStep(summations, context, exx, null);
                // Scaling by 100 before round makes rounding happen at the second decimal place;
                // an empty selection sums to 0 and gives 0.
                List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(new decimal(100L)));
                // Dividing by 100 restores the scale: a sum of 12.345 becomes 1234.5, rounds to
                // 1235 and ends as 12.35.
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(new decimal(100L)));
                List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                if (eyt == null)
                    eyt = new XFunc(eud.gcf);
                return RT.ForEach(context, "calculatedAmountBT131", total, eyt);
            }
            /// <summary>
            /// Predicate on a line's SpecifiedLineTradeSettlement. The tests run in order (category
            /// "G" with matching rate, then exemption code, then exemption text), and each later
            /// test runs only if the earlier ones passed.
            /// </summary>
            internal List<object> gcc(EvalContext context)
            {
                bool matches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    if (exv == null)
                        exv = new XFunc(eud.gcd);
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, exv, null), RT.Var(context, "rate")));
                }
                else
                    matches = false;
                // Both sides are normalised, so codes that differ only in leading, trailing or
                // repeated spaces still compare equal.
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }
            /// <summary>
            /// Maps a line ApplicableTradeTax to its rate as a decimal for gcc's comparison with
            /// $rate.
            /// </summary>
            internal List<object> gcd(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            /// <summary>
            /// Maps a line monetary summation to its LineTotalAmount as a decimal; gcb sums these
            /// values.
            /// </summary>
            internal List<object> gce(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            /// <summary>
            /// Applies gcb's sum-and-round to header allowance entries chosen by gcg, using their
            /// ActualAmount, and binds the result as $allowancesAmountBT92 before gcj runs.
            /// </summary>
            internal List<object> gcf(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if (exz == null)
                    exz = new XFunc(eud.gcg);
                List<object> allowances = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { exz });
                if (eya == null)
                    eya = new XFunc(eud.gci);
                // Each kept entry is mapped through gci to its ActualAmount as a decimal before
                // summing and rounding to two places.
                List<object> amounts = RT.FilterStep(allowances, context, eya, null);
                List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(new decimal(100L)));
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(new decimal(100L)));
                List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                if (eys == null)
                    eys = new XFunc(eud.gcj);
                return RT.ForEach(context, "allowancesAmountBT92", total, eys);
            }
            /// <summary>
            /// Predicate on a header SpecifiedTradeAllowanceCharge: indicator, then category "G",
            /// then rate, exemption code and exemption text from CategoryTradeTax, each evaluated
            /// only while the previous ones held.
            /// </summary>
            internal List<object> gcg(EvalContext context)
            {
                bool matches;
                // Only entries whose indicator equals false() are treated as allowances. Entries
                // flagged true are left to gck, so no entry is summed on both sides.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0]))))
                    matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                else
                    matches = false;
                // The category test is folded into the first branch, so this block runs only for
                // allowances already known to be in category "G".
                if (matches)
                {
                    List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    if (exy == null)
                        exy = new XFunc(eud.gch);
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, exy, null), RT.Var(context, "rate")));
                }
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }
            /// <summary>
            /// Maps a CategoryTradeTax to its rate as a decimal for gcg.
            /// </summary>
            internal List<object> gch(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            /// <summary>
            /// Maps an allowance entry to its ActualAmount as a decimal; gcf sums these.
            /// </summary>
            internal List<object> gci(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            /// <summary>
            /// Mirrors gcf for charge entries chosen by gck, summing ActualAmount through gcm with
            /// the same two-decimal rounding, then binds $chargesAmountBT99 and continues in gcn.
            /// </summary>
            internal List<object> gcj(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if (eyc == null)
                    eyc = new XFunc(eud.gck);
                List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { eyc });
                if (eyd == null)
                    eyd = new XFunc(eud.gcm);
                List<object> amounts = RT.FilterStep(charges, context, eyd, null);
                List<object> scaled = RT.Arith("*", RT.Call(context, "sum", new List<object>[] { amounts }), RT.I(new decimal(100L)));
                List<object> rounded = RT.Arith("div", RT.Call(context, "round", new List<object>[] { scaled }), RT.I(new decimal(100L)));
                List<object> total = RT.Call(context, "xs:decimal", new List<object>[] { rounded });
                if (eyr == null)
                    eyr = new XFunc(eud.gcn);
                return RT.ForEach(context, "chargesAmountBT99", total, eyr);
            }
            /// <summary>
            /// Predicate for header charge entries with the same category, rate, exemption code and
            /// exemption text checks as gcg, gated on the opposite indicator value.
            /// </summary>
            internal List<object> gck(EvalContext context)
            {
                bool matches;
                // The indicator must equal true() here. This mirrors gcg, keeping
                // charges and allowances disjoint.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))))
                    matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                else
                    matches = false;
                if (matches)
                {
                    List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    if (eyb == null)
                        eyb = new XFunc(eud.gcl);
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, eyb, null), RT.Var(context, "rate")));
                }
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }
            /// <summary>
            /// Maps a CategoryTradeTax to its rate as a decimal for gck.
            /// </summary>
            internal List<object> gcl(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            /// <summary>
            /// Maps a charge entry to its ActualAmount as a decimal; gcj sums these.
            /// </summary>
            internal List<object> gcm(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            /// <summary>
            /// Counts line items whose line tax passes gco, casts the count to a decimal, binds it
            /// as $nbLineItems and continues in gcq.
            /// </summary>
            internal List<object> gcn(EvalContext context)
            {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                if (eyf == null)
                    eyf = new XFunc(eud.gco);
                // gco filters the line item itself rather than its settlement as gcb does, so it
                // reaches the tax through SpecifiedLineTradeSettlement.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { eyf });
                // count of an empty selection is 0, not an empty sequence, so a breakdown with no
                // matching lines still gets a numeric value.
                List<object> count = RT.Call(context, "count", new List<object>[] { lineItems });
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[] { count });
                if (eyq == null)
                    eyq = new XFunc(eud.gcq);
                return RT.ForEach(context, "nbLineItems", value, eyq);
            }
            /// <summary>
            /// Line-item predicate with the same tests as gcc, each path starting one level higher.
            /// If one of the two changes, the other must change with it, or the count in gcn and
            /// the sum in gcb would cover different lines.
            /// </summary>
            internal List<object> gco(EvalContext context)
            {
                bool matches;
                // Category "G" must hold before the rate is looked up through gcp.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    List<object> taxes = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    if (eye == null)
                        eye = new XFunc(eud.gcp);
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, eye, null), RT.Var(context, "rate")));
                }
                else
                    matches = false;
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }
            /// <summary>
            /// Maps a line ApplicableTradeTax to its rate as a decimal for gco.
            /// </summary>
            internal List<object> gcp(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            /// <summary>
            /// Counts header allowance-or-charge entries that pass gcr, binds the decimal count as
            /// $nbAllowancesOrCharges and continues in gct with every variable bound so far in
            /// scope.
            /// </summary>
            internal List<object> gcq(EvalContext context)
            {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if (eyh == null)
                    eyh = new XFunc(eud.gcr);
                // Because gcr ignores the indicator, this count includes entries from both the
                // allowance and the charge sums. An entry counted here appears in one of those
                // sums only if its indicator compares equal to false() or true().
                List<object> allowancesOrCharges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { eyh });
                List<object> count = RT.Call(context, "count", new List<object>[] { allowancesOrCharges });
                List<object> value = RT.Call(context, "xs:decimal", new List<object>[] { count });
                if (eyp == null)
                    eyp = new XFunc(eud.gct);
                return RT.ForEach(context, "nbAllowancesOrCharges", value, eyp);
            }
            /// <summary>
            /// Returns RT.B of the final flag; a failure at any step means the entry is not counted
            /// by gcq.
            /// </summary>
            internal List<object> gcr(EvalContext context)
            {
                bool matches;
                // This uses the same category-then-rate filter as gcg, but without
                // the indicator test.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    List<object> taxes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    if (eyg == null)
                        eyg = new XFunc(eud.gcs);
                    matches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, context, eyg, null), RT.Var(context, "rate")));
                }
                else
                    matches = false;
                // The code and text are compared only after category and rate match, in the same
                // order as the other predicates.
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                if (matches)
                    matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                return RT.B(matches);
            }
            /// <summary>
            /// Maps a CategoryTradeTax to its rate as a decimal for gcr.
            /// </summary>
            internal List<object> gcs(EvalContext context) => RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
        }
    }
}
