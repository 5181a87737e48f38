/*
 * Computes a zero-rated tax breakdown check as a set of compiled XPath steps over an invoice tree.
 * gli selects header ApplicableTradeTax entries with category Z and type VAT. A chain starting at
 * gll binds rate, exemption text and code, basis amount, line sums and allowance sums in turn,
 * each step handing its variables on to the next through RT.ForEach. A second chain (gla, glc,
 * glf, glh) binds counts and amounts for category O allowances and logistics charges and ends in a
 * tolerance comparison. The predicate methods read variables bound earlier in these chains from
 * the EvalContext, and each delegate is built on first use and cached in a field.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules {
    
    
    /// <summary>
    ///Einhaltung der MINIMUM Regeln
    ///</summary>
    internal partial class FX_MINIMUM : CompiledRuleSet {
        internal sealed partial class fn {
            /// <summary>
            /// Predicate on a line item: true when its line settlement tax has category O and its
            /// normalized ExemptionReasonCode and ExemptionReason equal the bound exempReasonCode
            /// and exempReasonText. Each comparison is general, so it holds if any of several tax
            /// children matches, and normalize-space turns an absent element into an empty string,
            /// which matches an empty bound value.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gkz(EvalContext c328) {
                bool codeMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c328), c328, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c328, "child", "name", "ApplicableTradeTax", "ram", null), c328, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c328, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(c328), c328, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c328, "child", "name", "ApplicableTradeTax", "ram", null), c328, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c328, "exempReasonCode")));
                // The && short-circuits, so the reason text is read only when the category and
                // code already match.
                bool allMatch = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c328, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(c328), c328, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c328, "child", "name", "ApplicableTradeTax", "ram", null), c328, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c328, "exempReasonText")));
                return RT.B(allMatch);
            }

            /// <summary>
            /// Counts the header allowances and charges whose tax is category O with matching
            /// exemption code and text, binds the count as nbAllowancesOrCharges and continues with
            /// glc. In glh each counted entry widens the tolerance by 0.01.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gla(EvalContext c320) {
                global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c320), c320, "child", "name", "CrossIndustryInvoice", "rsm", null), c320, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c320, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The predicate delegate is created on the first call and cached in fgp, so later
                // calls reuse the same instance.
                XFunc[] predicates = new XFunc[] { fgp ?? (fgp = new XFunc(eud.glb)) };
                global::System.Collections.Generic.List<object> count = RT.Call(c320, "count", new global::System.Collections.Generic.List<object>[]{RT.Axis(settlement, c320, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", predicates)});
                global::System.Collections.Generic.List<object> value = RT.Call(c320, "xs:decimal", new global::System.Collections.Generic.List<object>[]{count});
                return RT.ForEach(c320, "nbAllowancesOrCharges", value, fgv ?? (fgv = new XFunc(eud.glc)));
            }

            /// <summary>
            /// Predicate for gla on a SpecifiedTradeAllowanceCharge. It tests CategoryTradeTax for
            /// category O plus matching exemption code and text, in the same short-circuit order as
            /// gkz, and it does not look at ChargeIndicator.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glb(EvalContext c327) {
                bool codeMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c327), c327, "child", "name", "CategoryTradeTax", "ram", null), c327, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c327, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c327), c327, "child", "name", "CategoryTradeTax", "ram", null), c327, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c327, "exempReasonCode")));
                bool allMatch = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c327, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c327), c327, "child", "name", "CategoryTradeTax", "ram", null), c327, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c327, "exempReasonText")));
                return RT.B(allMatch);
            }

            /// <summary>
            /// Sums AppliedAmount over logistics service charges whose AppliedTradeTax is category
            /// O with matching exemption, rounds the sum to cents and binds logisticChargeAmount
            /// before glf. Example: amounts 3.333 and 1.001 sum to 4.334; times 100 that is 433.4,
            /// round gives 433, and div 100 gives 4.33.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glc(EvalContext c321) {
                global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c321), c321, "child", "name", "CrossIndustryInvoice", "rsm", null), c321, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c321, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc[] predicates = new XFunc[] { fgq ?? (fgq = new XFunc(eud.gld)) };
                global::System.Collections.Generic.List<object> charges = RT.Axis(settlement, c321, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", predicates);
                // FilterStep maps each selected charge to its AppliedAmount as a decimal through
                // gle. With no matching charges the XPath sum of the empty sequence is 0.
                global::System.Collections.Generic.List<object> amounts = RT.FilterStep(charges, c321, fgr ?? (fgr = new XFunc(eud.gle)), null);
                // Scaling by 100 before round and dividing after it rounds to two decimals rather
                // than to whole units.
                global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(c321, "sum", new global::System.Collections.Generic.List<object>[]{amounts}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(c321, "round", new global::System.Collections.Generic.List<object>[]{scaled}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> value = RT.Call(c321, "xs:decimal", new global::System.Collections.Generic.List<object>[]{rounded});
                return RT.ForEach(c321, "logisticChargeAmount", value, fgu ?? (fgu = new XFunc(eud.glf)));
            }

            /// <summary>
            /// Predicate for glc over SpecifiedLogisticsServiceCharge. It tests AppliedTradeTax
            /// rather than CategoryTradeTax for category O plus matching exemption code and text,
            /// the same test glg makes.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gld(EvalContext c325) {
                bool codeMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c325), c325, "child", "name", "AppliedTradeTax", "ram", null), c325, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c325, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c325), c325, "child", "name", "AppliedTradeTax", "ram", null), c325, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c325, "exempReasonCode")));
                bool allMatch = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c325, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c325), c325, "child", "name", "AppliedTradeTax", "ram", null), c325, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c325, "exempReasonText")));
                return RT.B(allMatch);
            }

            /// <summary>
            /// Step function for glc that yields the charge's AppliedAmount as an xs:decimal for
            /// summing.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gle(EvalContext c326) {
                return RT.Call(c326, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c326), c326, "child", "name", "AppliedAmount", "ram", null)});
            }

            /// <summary>
            /// Counts the same category O logistics charges that glc summed, using the equivalent
            /// predicate glg. It binds the count as nblogisticCharge and continues into glh, where
            /// all the bound values meet.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glf(EvalContext c322) {
                global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c322), c322, "child", "name", "CrossIndustryInvoice", "rsm", null), c322, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c322, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc[] predicates = new XFunc[] { fgs ?? (fgs = new XFunc(eud.glg)) };
                global::System.Collections.Generic.List<object> count = RT.Call(c322, "count", new global::System.Collections.Generic.List<object>[]{RT.Axis(settlement, c322, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", predicates)});
                global::System.Collections.Generic.List<object> value = RT.Call(c322, "xs:decimal", new global::System.Collections.Generic.List<object>[]{count});
                return RT.ForEach(c322, "nblogisticCharge", value, fgt ?? (fgt = new XFunc(eud.glh)));
            }

            /// <summary>
            /// Same test as gld, held as a separate delegate cached in fgs.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glg(EvalContext c324) {
                bool codeMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c324), c324, "child", "name", "AppliedTradeTax", "ram", null), c324, "child", "name", "CategoryCode", "ram", null), RT.S("O")))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c324, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c324), c324, "child", "name", "AppliedTradeTax", "ram", null), c324, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c324, "exempReasonCode")));
                bool allMatch = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c324, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c324), c324, "child", "name", "AppliedTradeTax", "ram", null), c324, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c324, "exempReasonText")));
                return RT.B(allMatch);
            }

            internal global::System.Collections.Generic.List<object> glh(EvalContext c323) {
                // The nesting order matters: calculatedAmountBT131 is subtracted before
                // allowancesAmountBT92 is added. So allowances raise the difference, while line
                // sums, charges and logistics charges lower it.
                global::System.Collections.Generic.List<object> difference = RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c323, "basisAmount"), RT.Var(c323, "calculatedAmountBT131")), RT.Var(c323, "allowancesAmountBT92")), RT.Var(c323, "chargesAmountBT99")), RT.Var(c323, "logisticChargeAmount"));
                // decimal(1, 0, 0, false, 2) is 1 with scale 2, that is 0.01, multiplied by
                // nbLineItems + nbAllowancesOrCharges + nblogisticCharge. Counts 3, 1 and 0 give
                // 0.04; with all three at 0 the tolerance is 0 and only an exact match passes.
                global::System.Collections.Generic.List<object> tolerance = RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(c323, "nbLineItems"), RT.Var(c323, "nbAllowancesOrCharges")), RT.Var(c323, "nblogisticCharge")));
                return RT.Cmp("<=", true, RT.Call(c323, "abs", new global::System.Collections.Generic.List<object>[]{difference}), tolerance);
            }

            /// <summary>
            /// Selects the header tax breakdowns to check: ApplicableTradeTax children of every
            /// ApplicableHeaderTradeSettlement in the document, kept only when both predicates
            /// hold.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gli(EvalContext c335) {
                // descendant-or-self::node() from the root finds settlements at any depth, unlike
                // the fixed CrossIndustryInvoice path that the other steps use.
                global::System.Collections.Generic.List<object> settlements = RT.Axis(RT.Axis(RT.Root(c335), c335, "descendant-or-self", "kind", "node", "", null), c335, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The predicates apply in order: glj keeps category Z, then glk keeps the VAT
                // type.
                XFunc[] predicates = new XFunc[] { fhe ?? (fhe = new XFunc(eud.glj)), fhf ?? (fhf = new XFunc(eud.glk)) };
                // The union with an empty sequence adds no nodes, so the result is the filtered
                // tax set.
                return RT.Union(new global::System.Collections.Generic.List<object>[]{RT.Axis(settlements, c335, "child", "name", "ApplicableTradeTax", "ram", predicates), RT.Empty()});
            }

            internal global::System.Collections.Generic.List<object> glj(EvalContext c336) {
                // This is a general comparison, so it is true if any CategoryCode child equals Z
                // and false when there is none.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c336), c336, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }

            /// <summary>
            /// TypeCode is upper-cased first, so vat or Vat also pass.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glk(EvalContext c337) {
                return RT.Cmp("=", false, RT.Call(c337, "upper-case", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c337), c337, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }

            /// <summary>
            /// Starts the per-breakdown chain: binds rate from RateApplicablePercent as a decimal
            /// and continues with glm. The rate is later compared as a decimal with line and
            /// allowance rates, so 0 and 0.00 count as equal.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gll(EvalContext c338) {
                global::System.Collections.Generic.List<object> value = RT.Call(c338, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c338), c338, "child", "name", "RateApplicablePercent", "ram", null)});
                return RT.ForEach(c338, "rate", value, fji ?? (fji = new XFunc(eud.glm)));
            }

            /// <summary>
            /// Binds exempReasonText with its whitespace collapsed. An ExemptionReason that differs
            /// only in spacing still matches line values, which are normalized the same way.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glm(EvalContext c339) {
                global::System.Collections.Generic.List<object> value = RT.Call(c339, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c339), c339, "child", "name", "ExemptionReason", "ram", null)});
                return RT.ForEach(c339, "exempReasonText", value, fjh ?? (fjh = new XFunc(eud.gln)));
            }

            /// <summary>
            /// Binds exempReasonCode, normalized the same way, and hands on to glo.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gln(EvalContext c340) {
                global::System.Collections.Generic.List<object> value = RT.Call(c340, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c340), c340, "child", "name", "ExemptionReasonCode", "ram", null)});
                return RT.ForEach(c340, "exempReasonCode", value, fjg ?? (fjg = new XFunc(eud.glo)));
            }

            /// <summary>
            /// Binds basisAmount, the breakdown's declared BasisAmount, which glh compares with the
            /// recomputed sums.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glo(EvalContext c341) {
                global::System.Collections.Generic.List<object> value = RT.Call(c341, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c341), c341, "child", "name", "BasisAmount", "ram", null)});
                return RT.ForEach(c341, "basisAmount", value, fjf ?? (fjf = new XFunc(eud.glp)));
            }

            /// <summary>
            /// Computes calculatedAmountBT131: the sum of LineTotalAmount, rounded to cents, over
            /// line items whose settlement tax matches this breakdown on category, rate, exemption
            /// code and text (glq). It then continues with glt.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glp(EvalContext c342) {
                global::System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(c342), c342, "child", "name", "CrossIndustryInvoice", "rsm", null), c342, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c342, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                XFunc[] predicates = new XFunc[] { fhi ?? (fhi = new XFunc(eud.glq)) };
                // The predicate sits on SpecifiedLineTradeSettlement, so a line counts only when
                // its own settlement matches; the monetary summation under that settlement is then
                // read.
                global::System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, c342, "child", "name", "SpecifiedLineTradeSettlement", "ram", predicates), c342, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                global::System.Collections.Generic.List<object> amounts = RT.FilterStep(summations, c342, fhj ?? (fhj = new XFunc(eud.gls)), null);
                global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(c342, "sum", new global::System.Collections.Generic.List<object>[]{amounts}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(c342, "round", new global::System.Collections.Generic.List<object>[]{scaled}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> value = RT.Call(c342, "xs:decimal", new global::System.Collections.Generic.List<object>[]{rounded});
                return RT.ForEach(c342, "calculatedAmountBT131", value, fje ?? (fje = new XFunc(eud.glt)));
            }

            /// <summary>
            /// Each clause runs only if the one before it held: category Z, then rate equal to the
            /// bound rate, then code, then text.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glq(EvalContext c390) {
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c390), c390, "child", "name", "ApplicableTradeTax", "ram", null), c390, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c390), c390, "child", "name", "ApplicableTradeTax", "ram", null), c390, fhh ?? (fhh = new XFunc(eud.glr)), null), RT.Var(c390, "rate")));
                bool codeMatches = RT.EBV(RT.B(rateMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c390, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c390), c390, "child", "name", "ApplicableTradeTax", "ram", null), c390, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c390, "exempReasonCode")));
                bool allMatch = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c390, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c390), c390, "child", "name", "ApplicableTradeTax", "ram", null), c390, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c390, "exempReasonText")));
                return RT.B(allMatch);
            }

            /// <summary>
            /// Rate as a decimal for glq's comparison.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glr(EvalContext c391) {
                return RT.Call(c391, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c391), c391, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// LineTotalAmount as a decimal for summing in glp.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gls(EvalContext c392) {
                return RT.Call(c392, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c392), c392, "child", "name", "LineTotalAmount", "ram", null)});
            }

            /// <summary>
            /// Computes calculatedAmountBT131ini the way glp does, but with the looser predicate
            /// glu, which checks only category Z and rate. Lines with a different exemption reason
            /// are therefore included here. It then continues with glx.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glt(EvalContext c343) {
                global::System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(c343), c343, "child", "name", "CrossIndustryInvoice", "rsm", null), c343, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c343, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                XFunc[] predicates = new XFunc[] { fhl ?? (fhl = new XFunc(eud.glu)) };
                global::System.Collections.Generic.List<object> summations = RT.Axis(RT.Axis(lineItems, c343, "child", "name", "SpecifiedLineTradeSettlement", "ram", predicates), c343, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                global::System.Collections.Generic.List<object> amounts = RT.FilterStep(summations, c343, fhm ?? (fhm = new XFunc(eud.glw)), null);
                global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(c343, "sum", new global::System.Collections.Generic.List<object>[]{amounts}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(c343, "round", new global::System.Collections.Generic.List<object>[]{scaled}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> value = RT.Call(c343, "xs:decimal", new global::System.Collections.Generic.List<object>[]{rounded});
                return RT.ForEach(c343, "calculatedAmountBT131ini", value, fjd ?? (fjd = new XFunc(eud.glx)));
            }

            internal global::System.Collections.Generic.List<object> glu(EvalContext c387) {
                // Category and rate must match here; exemption code and text are not checked.
                bool rateMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c387), c387, "child", "name", "ApplicableTradeTax", "ram", null), c387, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c387), c387, "child", "name", "ApplicableTradeTax", "ram", null), c387, fhk ?? (fhk = new XFunc(eud.glv)), null), RT.Var(c387, "rate")));
                return RT.B(rateMatches);
            }

            /// <summary>
            /// Rate as a decimal for glu's comparison.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glv(EvalContext c388) {
                return RT.Call(c388, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c388), c388, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// LineTotalAmount as a decimal for summing in glt.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glw(EvalContext c389) {
                return RT.Call(c389, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c389), c389, "child", "name", "LineTotalAmount", "ram", null)});
            }

            /// <summary>
            /// Computes allowancesAmountBT92: header SpecifiedTradeAllowanceCharge entries chosen
            /// by gly are mapped by gma, summed and rounded to cents like the line sums, and the
            /// chain continues with gmb.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glx(EvalContext c344) {
                global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c344), c344, "child", "name", "CrossIndustryInvoice", "rsm", null), c344, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c344, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                XFunc[] predicates = new XFunc[] { fho ?? (fho = new XFunc(eud.gly)) };
                global::System.Collections.Generic.List<object> allowances = RT.Axis(settlement, c344, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", predicates);
                global::System.Collections.Generic.List<object> amounts = RT.FilterStep(allowances, c344, fhp ?? (fhp = new XFunc(eud.gma)), null);
                global::System.Collections.Generic.List<object> scaled = RT.Arith("*", RT.Call(c344, "sum", new global::System.Collections.Generic.List<object>[]{amounts}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> rounded = RT.Arith("div", RT.Call(c344, "round", new global::System.Collections.Generic.List<object>[]{scaled}), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> value = RT.Call(c344, "xs:decimal", new global::System.Collections.Generic.List<object>[]{rounded});
                return RT.ForEach(c344, "allowancesAmountBT92", value, fjc ?? (fjc = new XFunc(eud.gmb)));
            }

            /// <summary>
            /// Allowance predicate. Indicator under ChargeIndicator must equal false(), then
            /// category Z, rate, exemption code and text must match, each tested only if the
            /// previous test held.
            /// </summary>
            internal global::System.Collections.Generic.List<object> gly(EvalContext c384) {
                bool categoryMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c384), c384, "child", "name", "ChargeIndicator", "ram", null), c384, "child", "name", "Indicator", "udt", null), RT.Call(c384, "false", new global::System.Collections.Generic.List<object>[0])))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c384), c384, "child", "name", "CategoryTradeTax", "ram", null), c384, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                bool rateMatches = RT.EBV(RT.B(categoryMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c384), c384, "child", "name", "CategoryTradeTax", "ram", null), c384, fhn ?? (fhn = new XFunc(eud.glz)), null), RT.Var(c384, "rate")));
                bool codeMatches = RT.EBV(RT.B(rateMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c384, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c384), c384, "child", "name", "CategoryTradeTax", "ram", null), c384, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c384, "exempReasonCode")));
                bool allMatch = RT.EBV(RT.B(codeMatches))
                    && RT.EBV(RT.Cmp("=", false, RT.Call(c384, "normalize-space", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c384), c384, "child", "name", "CategoryTradeTax", "ram", null), c384, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c384, "exempReasonText")));
                return RT.B(allMatch);
            }

            /// <summary>
            /// Rate as a decimal for gly's comparison.
            /// </summary>
            internal global::System.Collections.Generic.List<object> glz(EvalContext c385) {
                return RT.Call(c385, "xs:decimal", new global::System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c385), c385, "child", "name", "RateApplicablePercent", "ram", null)});
            }
        }

    }

}

#pragma warning restore 1591
