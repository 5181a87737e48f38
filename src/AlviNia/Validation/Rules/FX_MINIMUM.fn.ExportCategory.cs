/*
 * Checks an invoice tree by summing the export-category ("G") line totals and header charges,
 * subtracting the "G" header allowances, and comparing the result with the BasisAmount beside the
 * context node. gte returns true only when that net total lies within one unit either side of
 * BasisAmount; it rebuilds the three sums for each bound, and it evaluates the upper bound only
 * after the lower bound holds. gtv, gtw and gua compute the same figures as a chain of ForEach
 * bindings (basisAmount, then lineAmount, then chargeAmount) and hand the innermost step to
 * eud.gud. The remaining methods are the predicates and value steps passed to RT.Axis and
 * RT.FilterStep. Each is wrapped in an XFunc that is created on first use, stored in a field and
 * reused on later calls.
 */
using System.Collections.Generic;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_MINIMUM : CompiledRuleSet
    {

        #region Functions
        internal sealed partial class fn
        {
            /// <summary>
            /// Returns a one-item boolean sequence that is true when BasisAmount - 1 &lt;= net
            /// &lt;= ... and net &lt; BasisAmount + 1. Here net is the rounded "G" line sum, plus
            /// the rounded "G" charge sum, minus the rounded "G" allowance sum. With BasisAmount
            /// 100 and net 100.50, both tests hold. With net 101.00 the upper test fails, because
            /// the upper comparison is strict.
            /// </summary>
            internal List<object> gte(EvalContext context)
            {
                // BasisAmount is read from the parent of the context node, not from a child of it,
                // so the rule expects to be evaluated on a sibling element of BasisAmount.
                var lowerBound = RT.Arith("-", RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One));

                var lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // gtf keeps only settlements whose ApplicableTradeTax has CategoryCode "G". Lines
                // in any other category drop out before their monetary summations are reached.
                var lineSummations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { fpa ?? (fpa = new XFunc(eud.gtf)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // gtg turns each LineTotalAmount into xs:decimal, so the sum below is decimal
                // arithmetic rather than string or double arithmetic.
                var lineTotals = RT.FilterStep(lineSummations, context, fpb ?? (fpb = new XFunc(eud.gtg)), null);
                // The sum is rounded to two decimal places by scaling it by 10 twice, rounding,
                // and dividing by 100. For example, 123.456 becomes 12345.6, then 12346, then
                // 123.46. An empty selection sums to 0.
                var lineAmount = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { lineTotals }), RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L)));

                var chargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // gth selects header SpecifiedTradeAllowanceCharge entries that are charges
                // (Indicator true) in category "G".
                var charges = RT.Axis(chargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fpc ?? (fpc = new XFunc(eud.gth)) });
                // gti reads only the first ActualAmount of each selected charge, because its
                // predicate is the number 1.
                var chargeAmounts = RT.FilterStep(charges, context, fpe ?? (fpe = new XFunc(eud.gti)), null);
                // The charge sum is rounded to two places in the same way as the line sum before
                // it is added.
                var withCharges = RT.Arith("+", lineAmount, RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { chargeAmounts }), RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L))));

                var allowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // gtk is the mirror of gth: it keeps entries whose Indicator equals false() and
                // whose CategoryTradeTax code is "G", which makes them allowances.
                var allowances = RT.Axis(allowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fpf ?? (fpf = new XFunc(eud.gtk)) });
                var allowanceAmounts = RT.FilterStep(allowances, context, fph ?? (fph = new XFunc(eud.gtl)), null);
                // This holds the allowance sum scaled by 100 but not yet rounded. The round and
                // the division by 100 are applied inside the comparison on the next test.
                var roundedAllowances = RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { allowanceAmounts }), RT.I(new decimal(10L))), RT.I(new decimal(10L)));

                bool can;
                // This is the lower half of the range test: BasisAmount - 1 must not exceed lines
                // + charges - allowances.
                if (RT.EBV(RT.Cmp("<=", false, lowerBound, RT.Arith("-", withCharges, RT.Arith("div", RT.Call(context, "round", new List<object>[] { roundedAllowances }), RT.I(new decimal(100L)))))))
                {
                    // The upper half repeats every path and sum from the lower half, using its own
                    // cached predicates, and compares against BasisAmount + 1.
                    var upperBound = RT.Arith("+", RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One));

                    var upperLineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                    var upperLineSummations = RT.Axis(RT.Axis(upperLineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { fpi ?? (fpi = new XFunc(eud.gtn)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                    var upperLineTotals = RT.FilterStep(upperLineSummations, context, fpj ?? (fpj = new XFunc(eud.gto)), null);
                    var upperLineAmount = RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { upperLineTotals }), RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L)));

                    var upperChargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    var upperCharges = RT.Axis(upperChargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fpk ?? (fpk = new XFunc(eud.gtp)) });
                    var upperChargeAmounts = RT.FilterStep(upperCharges, context, fpm ?? (fpm = new XFunc(eud.gtq)), null);
                    var upperWithCharges = RT.Arith("+", upperLineAmount, RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { upperChargeAmounts }), RT.I(new decimal(10L))), RT.I(new decimal(10L))) }), RT.I(new decimal(100L))));

                    var upperAllowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    var upperAllowances = RT.Axis(upperAllowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fpn ?? (fpn = new XFunc(eud.gts)) });
                    var upperAllowanceAmounts = RT.FilterStep(upperAllowances, context, fpp ?? (fpp = new XFunc(eud.gtt)), null);
                    var upperRoundedAllowances = RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new List<object>[] { upperAllowanceAmounts }), RT.I(new decimal(10L))), RT.I(new decimal(10L)));

                    // The upper test uses a strict ">", so a net total exactly equal to
                    // BasisAmount + 1 fails, while a total equal to BasisAmount - 1 passes the
                    // lower test.
                    can = RT.EBV(RT.Cmp(">", false, upperBound, RT.Arith("-", upperWithCharges, RT.Arith("div", RT.Call(context, "round", new List<object>[] { upperRoundedAllowances }), RT.I(new decimal(100L))))));
                }
                else
                {
                    // When the lower test fails, the upper expressions are never evaluated, in the
                    // same way as a short-circuited "and".
                    can = false;
                }

                return RT.B(can);
            }

            internal List<object> gtf(EvalContext context)
            {
                // A general "=" comparison succeeds if any CategoryCode under ApplicableTradeTax
                // equals "G". A settlement that carries several taxes is therefore kept when one
                // of them is "G".
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> gtg(EvalContext context)
            {
                // This casts the LineTotalAmount child of the current summation to xs:decimal, and
                // it serves as the value step for the line sum in gte.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }

            internal List<object> gth(EvalContext context)
            {
                bool isExportCharge;
                // The category is read only after Indicator has compared equal to true(); entries
                // with no Indicator element are treated as not being an export charge.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[] {}))))
                {
                    // This is reached only for charges. The entry counts when any CategoryCode
                    // under CategoryTradeTax equals "G".
                    isExportCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                }
                else
                {
                    isExportCharge = false;
                }

                return RT.B(isExportCharge);
            }

            internal List<object> gti(EvalContext context)
            {
                // The numeric predicate from gtj limits the selection to the first ActualAmount
                // before the cast. An entry with several amounts therefore contributes only its
                // first.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { fpd ?? (fpd = new XFunc(eud.gtj)) })});
            }

            internal List<object> gtj(EvalContext context)
            {
                // A constant 1 used as a step predicate. In XPath terms this selects position 1.
                return RT.I(decimal.One);
            }

            internal List<object> gtk(EvalContext context)
            {
                bool isExportAllowance;
                // This compares against false(), so only entries explicitly marked as allowances
                // pass. Entries without an Indicator element fail here, just as they fail the
                // true() test in gth.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[] {}))))
                {
                    isExportAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                }
                else
                {
                    isExportAllowance = false;
                }

                return RT.B(isExportAllowance);
            }

            internal List<object> gtl(EvalContext context)
            {
                // Like gti, this casts only the first ActualAmount, here of each allowance.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { fpg ?? (fpg = new XFunc(eud.gtm)) })});
            }

            internal List<object> gtm(EvalContext context)
            {
                return RT.I(decimal.One);
            }

            internal List<object> gtn(EvalContext context)
            {
                // This is the same "G" line-settlement test as gtf, kept separately for the
                // upper-bound half of gte.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> gto(EvalContext context)
            {
                // This is the same LineTotalAmount cast as gtg, used by the upper-bound line sum.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }

            internal List<object> gtp(EvalContext context)
            {
                bool isExportCharge;
                // This is the same charge test as gth, feeding the upper-bound charge sum.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[] {}))))
                {
                    isExportCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                }
                else
                {
                    isExportCharge = false;
                }

                return RT.B(isExportCharge);
            }

            internal List<object> gtq(EvalContext context)
            {
                // This takes the first ActualAmount of each upper-bound charge, with gtr supplying
                // the position-1 predicate.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { fpl ?? (fpl = new XFunc(eud.gtr)) })});
            }

            internal List<object> gtr(EvalContext context)
            {
                return RT.I(decimal.One);
            }

            internal List<object> gts(EvalContext context)
            {
                bool isExportAllowance;
                // This is the same allowance test as gtk, feeding the upper-bound allowance sum.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[] {}))))
                {
                    isExportAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                }
                else
                {
                    isExportAllowance = false;
                }

                return RT.B(isExportAllowance);
            }

            internal List<object> gtt(EvalContext context)
            {
                // This takes the first ActualAmount of each upper-bound allowance, with gtu
                // supplying the position-1 predicate.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { fpo ?? (fpo = new XFunc(eud.gtu)) })});
            }

            internal List<object> gtu(EvalContext context)
            {
                return RT.I(decimal.One);
            }

            internal List<object> gtv(EvalContext context)
            {
                // The cast is applied to ../BasisAmount. If that element is absent, the sequence
                // bound below holds no value.
                var basisAmount = RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null)});
                // This binds each value as "basisAmount" and evaluates gtw with that binding in
                // scope, so later steps can refer to it.
                return RT.ForEach(context, "basisAmount", basisAmount, fqp ?? (fqp = new XFunc(eud.gtw)));
            }

            internal List<object> gtw(EvalContext context)
            {
                var transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                // gtx filters line items by status before their settlements are read. Unlike gte,
                // this chain skips lines whose LineStatusReasonCode is anything other than
                // "DETAIL".
                var lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { fpr ?? (fpr = new XFunc(eud.gtx)) });
                var lineSummations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { fps ?? (fps = new XFunc(eud.gty)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // gtz casts each remaining LineTotalAmount to xs:decimal.
                var lineTotals = RT.FilterStep(lineSummations, context, fpt ?? (fpt = new XFunc(eud.gtz)), null);
                // Here the sum is rounded in one step (x 100, round, div 100) and cast back to
                // xs:decimal. For example, a sum of 10.005 gives 1000.5, then 1001, then 10.01.
                var lineAmount = RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { lineTotals }), RT.I(new decimal(100L))) }), RT.I(new decimal(100L))) });
                // This binds the rounded line sum as "lineAmount" and continues in gua.
                return RT.ForEach(context, "lineAmount", lineAmount, fqo ?? (fqo = new XFunc(eud.gua)));
            }

            internal List<object> gtx(EvalContext context)
            {
                bool isIncluded;
                // The double "not" means this branch runs only when the line has a
                // LineStatusReasonCode. Lines without one skip the comparison entirely.
                if (!RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})))
                {
                    // If the code is present, the line is included only when a code equals
                    // "DETAIL".
                    isIncluded = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else
                {
                    // A line with no status code always counts as included.
                    isIncluded = true;
                }
                return RT.B(isIncluded);
            }

            internal List<object> gty(EvalContext context)
            {
                // This is the "G" tax-category test on line settlements used by the gtw chain.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> gtz(EvalContext context)
            {
                // This is the decimal value step for line totals in the gtw chain.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }

            internal List<object> gua(EvalContext context)
            {
                // This recomputes the header settlement path from the document root, independent
                // of the current context node.
                var headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // gub uses the same charge test as gth: Indicator true and CategoryTradeTax code
                // "G".
                var charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { fpu ?? (fpu = new XFunc(eud.gub)) });
                // guc applies no position predicate. Every ActualAmount of a selected charge is
                // summed here, whereas gte reads only the first.
                var chargeAmounts = RT.FilterStep(charges, context, fpv ?? (fpv = new XFunc(eud.guc)), null);
                // The charge sum is rounded to two places and cast to xs:decimal, matching the
                // line amount in gtw.
                var chargeAmount = RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { chargeAmounts }), RT.I(new decimal(100L))) }), RT.I(new decimal(100L))) });
                // This binds the result as "chargeAmount" and passes control to eud.gud, where it
                // is available together with basisAmount and lineAmount.
                return RT.ForEach(context, "chargeAmount", chargeAmount, fqn ?? (fqn = new XFunc(eud.gud)));
            }

            internal List<object> gub(EvalContext context)
            {
                bool isExportCharge;
                // This is the charge filter for gua. An entry without an Indicator fails the
                // comparison and is not counted.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[] {}))))
                {
                    isExportCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("G")));
                }
                else
                {
                    isExportCharge = false;
                }

                return RT.B(isExportCharge);
            }

            internal List<object> guc(EvalContext context)
            {
                // This casts every ActualAmount child of the charge, in contrast to gti and gtq.
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
        }

        #endregion
    }
}
