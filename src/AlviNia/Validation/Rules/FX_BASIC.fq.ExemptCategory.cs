/*
 * Evaluates XPath-style tests for validation rules over an invoice tree. Each method takes an
 * EvalContext whose current node is the item under test, and returns a single-item result list
 * built through RT. The largest method, mfm, sums the line totals, charges and allowances whose
 * tax category code is "E", rounding each sum to two decimals. It then checks the net against the
 * parent's BasisAmount within a band of one unit either side. The smaller methods are predicates
 * and value selectors that mfm and mgf pass to RT.Axis and RT.FilterStep as XFunc delegates, each
 * built on first use and cached in a field so repeated evaluations share one instance.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Xsl;
    using System.Xml.XPath;

    internal partial class FX_BASIC : CompiledRuleSet {
        internal sealed partial class fq {
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfm(EvalContext context) {
                // BasisAmount is read from the parent of the current node, not the node itself. If
                // the parent has no BasisAmount, in XPath terms the arithmetic yields an empty
                // sequence and the comparison below is false, so the method returns false.
                System.Collections.Generic.List<object> lowerBasis = RT.Arith("-", RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One));

                // Walks down from the document root by fixed child names with their rsm/ram
                // prefixes, so a document whose top element is not CrossIndustryInvoice
                // contributes no lines.
                System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // Built once from jpd.mfn and kept in kff; later evaluations reuse the cached
                // delegate.
                XFunc lineIsExempt = kff ?? (kff = new XFunc(jpd.mfn));
                // The mfn predicate filters SpecifiedLineTradeSettlement, so only lines whose
                // settlement carries a CategoryCode "E" tax contribute their monetary summation.
                System.Collections.Generic.List<object> lineSummations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { lineIsExempt }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                XFunc lineTotal = kfg ?? (kfg = new XFunc(jpd.mfo));
                // mfo turns each summation's LineTotalAmount into a decimal. Summing an empty
                // selection gives 0, so with no exempt lines this part adds nothing.
                System.Collections.Generic.List<object> lineSum = RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { RT.FilterStep(lineSummations, context, lineTotal, null) });
                // Multiplying by 10 twice, rounding, then dividing by 100 rounds to two decimal
                // places: 12.344 becomes 1234.4, rounds to 1234, and gives 12.34.
                System.Collections.Generic.List<object> lineRounded = RT.Arith("*", RT.Arith("*", lineSum, RT.I(10m)), RT.I(10m));
                System.Collections.Generic.List<object> lineTotals = RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] { lineRounded }), RT.I(100m));

                // Charges and allowances are both SpecifiedTradeAllowanceCharge entries under the
                // header settlement; the predicates mfp and mfs tell them apart by
                // ChargeIndicator.
                System.Collections.Generic.List<object> chargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc chargeIsExempt = kfh ?? (kfh = new XFunc(jpd.mfp));
                // Only entries for which mfp yields true are kept, so allowances in the same list
                // are left out here.
                System.Collections.Generic.List<object> exemptCharges = RT.Axis(chargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeIsExempt });
                XFunc chargeAmount = kfj ?? (kfj = new XFunc(jpd.mfq));
                // mfq reads only the first ActualAmount of each charge, so a charge holding
                // several amounts counts once.
                System.Collections.Generic.List<object> chargeSum = RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { RT.FilterStep(exemptCharges, context, chargeAmount, null) });
                System.Collections.Generic.List<object> chargeRounded = RT.Arith("*", RT.Arith("*", chargeSum, RT.I(10m)), RT.I(10m));
                // Charges are rounded on their own before being added, so the total is a sum of
                // separately rounded parts rather than one rounded grand total.
                System.Collections.Generic.List<object> linesAndCharges = RT.Arith("+", lineTotals, RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] { chargeRounded }), RT.I(100m)));

                System.Collections.Generic.List<object> allowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc allowanceIsExempt = kfk ?? (kfk = new XFunc(jpd.mfs));
                // mfs keeps the allowance entries, the ones whose indicator equals false(), with
                // category "E".
                System.Collections.Generic.List<object> exemptAllowances = RT.Axis(allowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { allowanceIsExempt });
                XFunc allowanceAmount = kfm ?? (kfm = new XFunc(jpd.mft));
                System.Collections.Generic.List<object> allowanceSum = RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { RT.FilterStep(exemptAllowances, context, allowanceAmount, null) });
                System.Collections.Generic.List<object> allowanceRounded = RT.Arith("*", RT.Arith("*", allowanceSum, RT.I(10m)), RT.I(10m));
                // Allowances reduce the expected value; they are selected by mfs, read by mft, and
                // rounded like the other two parts.
                System.Collections.Generic.List<object> expected = RT.Arith("-", linesAndCharges, RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] { allowanceRounded }), RT.I(100m)));

                bool withinRange;
                // When the lower bound already fails, the whole upper-bound path is skipped and
                // the result is false.
                if (RT.EBV(RT.Cmp("<=", false, lowerBasis, expected))) {
                    // The upper bound adds one to the same parent BasisAmount, making the accepted
                    // band two units wide, inclusive at the lower end and exclusive at the upper
                    // end.
                    System.Collections.Generic.List<object> upperBasis = RT.Arith("+", RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One));

                    // Recomputes the expected value from scratch with the second set of delegates
                    // (mfv to mgb), which match the first set but are cached in their own fields.
                    System.Collections.Generic.List<object> upperLineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                    XFunc upperLineIsExempt = kfn ?? (kfn = new XFunc(jpd.mfv));
                    System.Collections.Generic.List<object> upperLineSummations = RT.Axis(RT.Axis(upperLineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { upperLineIsExempt }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                    XFunc upperLineTotal = kfo ?? (kfo = new XFunc(jpd.mfw));
                    System.Collections.Generic.List<object> upperLineSum = RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { RT.FilterStep(upperLineSummations, context, upperLineTotal, null) });
                    System.Collections.Generic.List<object> upperLineRounded = RT.Arith("*", RT.Arith("*", upperLineSum, RT.I(10m)), RT.I(10m));
                    System.Collections.Generic.List<object> upperLineTotals = RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] { upperLineRounded }), RT.I(100m));

                    System.Collections.Generic.List<object> upperChargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    XFunc upperChargeIsExempt = kfp ?? (kfp = new XFunc(jpd.mfx));
                    System.Collections.Generic.List<object> upperExemptCharges = RT.Axis(upperChargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { upperChargeIsExempt });
                    XFunc upperChargeAmount = kfr ?? (kfr = new XFunc(jpd.mfy));
                    System.Collections.Generic.List<object> upperChargeSum = RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { RT.FilterStep(upperExemptCharges, context, upperChargeAmount, null) });
                    System.Collections.Generic.List<object> upperChargeRounded = RT.Arith("*", RT.Arith("*", upperChargeSum, RT.I(10m)), RT.I(10m));
                    System.Collections.Generic.List<object> upperLinesAndCharges = RT.Arith("+", upperLineTotals, RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] { upperChargeRounded }), RT.I(100m)));

                    System.Collections.Generic.List<object> upperAllowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    XFunc upperAllowanceIsExempt = kfs ?? (kfs = new XFunc(jpd.mga));
                    System.Collections.Generic.List<object> upperExemptAllowances = RT.Axis(upperAllowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { upperAllowanceIsExempt });
                    XFunc upperAllowanceAmount = kfu ?? (kfu = new XFunc(jpd.mgb));
                    System.Collections.Generic.List<object> upperAllowanceSum = RT.Call(context, "sum", new System.Collections.Generic.List<object>[] { RT.FilterStep(upperExemptAllowances, context, upperAllowanceAmount, null) });
                    System.Collections.Generic.List<object> upperAllowanceRounded = RT.Arith("*", RT.Arith("*", upperAllowanceSum, RT.I(10m)), RT.I(10m));
                    System.Collections.Generic.List<object> upperExpected = RT.Arith("-", upperLinesAndCharges, RT.Arith("div", RT.Call(context, "round", new System.Collections.Generic.List<object>[] { upperAllowanceRounded }), RT.I(100m)));

                    // Strict greater-than: an expected value of exactly BasisAmount + 1 fails,
                    // while exactly BasisAmount - 1 passed the test above.
                    withinRange = RT.EBV(RT.Cmp(">", false, upperBasis, upperExpected));
                } else {
                    withinRange = false;
                }
                // The bool is wrapped back into a result list so callers receive the same shape as
                // from the other methods.
                return RT.B(withinRange);
            }
            /// <summary>
            /// Line predicate: as an XPath general comparison, it is true when any CategoryCode
            /// under any ApplicableTradeTax child of the current node equals "E", and false when
            /// there is none.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfn(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            /// <summary>
            /// Value step for each line summation; it casts LineTotalAmount to xs:decimal so the
            /// later sum adds numbers rather than text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfo(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
            }
            /// <summary>
            /// Charge predicate: an entry qualifies only when its ChargeIndicator/Indicator equals
            /// true() and its CategoryTradeTax has CategoryCode "E".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfp(EvalContext context) {
                bool isExemptCharge;
                // The category is checked only after the indicator matches. Entries whose
                // indicator is false, or that have no indicator, are rejected before their tax
                // category is looked at.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0])))) {
                    isExemptCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
                } else {
                    isExemptCharge = false;
                }
                return RT.B(isExemptCharge);
            }
            /// <summary>
            /// Value step for each qualifying charge; it selects ActualAmount with the numeric
            /// predicate from mfr and casts the result to xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfq(EvalContext context) {
                XFunc first = kfi ?? (kfi = new XFunc(jpd.mfr));
                System.Collections.Generic.List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { first });
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] { amount });
            }
            /// <summary>
            /// Returns the number 1; used as a predicate it acts positionally in XPath terms,
            /// keeping only the first ActualAmount child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfr(EvalContext context) {
                return RT.I(decimal.One);
            }
            /// <summary>
            /// Allowance counterpart of mfp: it accepts entries whose indicator equals false() and
            /// whose CategoryTradeTax CategoryCode is "E".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfs(EvalContext context) {
                bool isExemptAllowance;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0])))) {
                    isExemptAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
                } else {
                    isExemptAllowance = false;
                }
                return RT.B(isExemptAllowance);
            }
            /// <summary>
            /// Same first-ActualAmount decimal read as mfq, applied to allowances, with its own
            /// cached predicate in kfl.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mft(EvalContext context) {
                XFunc first = kfl ?? (kfl = new XFunc(jpd.mfu));
                System.Collections.Generic.List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { first });
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] { amount });
            }
            /// <summary>
            /// Positional predicate 1 for mft.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfu(EvalContext context) {
                return RT.I(decimal.One);
            }
            /// <summary>
            /// Same test as mfn, used by the upper-bound half of mfm through kfn.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfv(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            /// <summary>
            /// Same LineTotalAmount decimal read as mfo, used by the upper-bound half.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfw(EvalContext context) {
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
            }
            /// <summary>
            /// Same charge test as mfp, used by the upper-bound half through kfp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfx(EvalContext context) {
                bool isExemptCharge;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new System.Collections.Generic.List<object>[0])))) {
                    isExemptCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
                } else {
                    isExemptCharge = false;
                }
                return RT.B(isExemptCharge);
            }
            /// <summary>
            /// Same first-ActualAmount read as mfq, with its predicate cached in kfq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfy(EvalContext context) {
                XFunc first = kfq ?? (kfq = new XFunc(jpd.mfz));
                System.Collections.Generic.List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { first });
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] { amount });
            }
            /// <summary>
            /// Positional predicate 1 for mfy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mfz(EvalContext context) {
                return RT.I(decimal.One);
            }
            /// <summary>
            /// Same allowance test as mfs, used by the upper-bound half through kfs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mga(EvalContext context) {
                bool isExemptAllowance;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new System.Collections.Generic.List<object>[0])))) {
                    isExemptAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
                } else {
                    isExemptAllowance = false;
                }
                return RT.B(isExemptAllowance);
            }
            /// <summary>
            /// Same first-ActualAmount read as mft, with its predicate cached in kft.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mgb(EvalContext context) {
                XFunc first = kft ?? (kft = new XFunc(jpd.mgc));
                System.Collections.Generic.List<object> amount = RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", new XFunc[] { first });
                return RT.Call(context, "xs:decimal", new System.Collections.Generic.List<object>[] { amount });
            }
            /// <summary>
            /// Positional predicate 1 for mgb.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mgc(EvalContext context) {
                return RT.I(decimal.One);
            }
            /// <summary>
            /// True when the parent of the current node has a CalculatedAmount equal to zero. A
            /// missing CalculatedAmount gives false, and with several, any one equal to zero is
            /// enough.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mgd(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(decimal.Zero));
            }
            /// <summary>
            /// True when the parent of the current node has at least one ExemptionReason or
            /// ExemptionReasonCode child; either one alone is enough.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mge(EvalContext context) {
                bool hasReason;
                // The effective boolean value of a node selection is true whenever it is
                // non-empty, so an ExemptionReason element that is present but has no text still
                // counts.
                if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null))) {
                    // Reached only when ExemptionReason is absent; the code child then decides the
                    // result.
                    hasReason = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null));
                } else {
                    hasReason = true;
                }
                return RT.B(hasReason);
            }
            /// <summary>
            /// Selects every header ApplicableTradeTax CategoryCode equal to "G". It starts with
            /// descendant-or-self, so a SupplyChainTradeTransaction at any depth is searched, not
            /// only one directly under the top element.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mgf(EvalContext context) {
                // The two-slot array feeds RT.Union. The second slot is an empty sequence, so the
                // union holds only the CategoryCode matches.
                System.Collections.Generic.List<object>[] parts = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object> headerTaxes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
                XFunc isExportCategory = kfy ?? (kfy = new XFunc(jpd.mgg));
                // The mgg predicate runs once per CategoryCode node, with that node as the context
                // item.
                parts[0] = RT.Axis(headerTaxes, context, "child", "name", "CategoryCode", "ram", new XFunc[] { isExportCategory });
                parts[1] = RT.Empty();
                return RT.Union(parts);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> mgg(EvalContext context) {
                // Compares the current CategoryCode node itself, the context item, with "G".
                return RT.Cmp("=", false, RT.Dot(context), RT.S("G"));
            }
        }
    }
}
