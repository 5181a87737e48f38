/*
 * Checks, over a Cross Industry Invoice tree, that a header tax breakdown of category Z matches
 * the zero-rated amounts it should cover. Each method is one step of a compiled path expression.
 * RT.Axis walks child elements by local name and prefix, filtered by predicate delegates.
 * RT.FilterStep maps each node through a value delegate. RT.ForEach binds a named variable and
 * runs the next step with it. One chain (gno, gnp, gnq, gnr, gns, gnw) binds the breakdown's rate,
 * exemption text and code, basis, line total and allowance total; another (gmz, gnd, gnh, gnk)
 * binds the logistics sums and counts and ends in gnn's tolerance test. Predicates read $rate,
 * $exempReasonCode and $exempReasonText from ctx, so they only work inside the ForEach scopes that
 * bind them.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    
    
    internal partial class FX_MINIMUM : CompiledRuleSet {
        
        internal sealed partial class fn {
            
            /// <summary>
            /// Binds $logisticChargeAmount: the header logistics service charges whose tax matches
            /// category Z, the current $rate and both exemption values (the gna test), then their
            /// AppliedAmount values summed and rounded to two decimals. The rest of the check
            /// continues in gnd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gmz(EvalContext ctx) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // The predicate delegate is built on first use and cached in the field, so later
                // evaluations reuse the same instance.
                List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                    fii ?? (fii = new XFunc(FX_MINIMUM.fn.eud.gna))});
                // Maps each selected charge to its AppliedAmount as xs:decimal; a charge without
                // that element adds nothing to the sum.
                List<object> amounts = RT.FilterStep(charges, ctx, fij ?? (fij = new XFunc(FX_MINIMUM.fn.eud.gnc)), null);
                // Rounds to cents by scaling: a sum of 10.006 becomes 1000.6, rounds to 1001, and
                // divides back to 10.01; no matching charges gives a sum of 0.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m))});
                // Binds the rounded total and evaluates gnd once for each item of the value.
                return RT.ForEach(ctx, "logisticChargeAmount", value, fiu ?? (fiu = new XFunc(FX_MINIMUM.fn.eud.gnd)));
            }
            
            /// <summary>
            /// Predicate for a logistics charge. It is true only when its AppliedTradeTax has
            /// category code "Z", a RateApplicablePercent equal to $rate, and whitespace-normalized
            /// ExemptionReasonCode and ExemptionReason equal to $exempReasonCode and
            /// $exempReasonText.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gna(EvalContext ctx) {
                bool zeroRated;
                // The category test runs first, so the rate is read as a decimal only for charges
                // already marked Z.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))) {
                    List<object> tax = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null);
                    // Converts each AppliedTradeTax rate through gnb before comparing it with
                    // $rate, so "0" and "0.00" compare equal as decimals.
                    zeroRated = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tax, ctx, fih ?? (fih = new XFunc(FX_MINIMUM.fn.eud.gnb)), null), RT.Var(ctx, "rate")));
                }
                else {
                    zeroRated = false;
                }
                bool codeMatches;
                // Each later test runs only if the earlier one passed, so a failed step leaves
                // every later flag false without reading more elements.
                if (RT.EBV(RT.B(zeroRated))) {
                    // normalize-space trims and collapses internal whitespace, so a code padded
                    // with spaces or line breaks still matches the bound value.
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(ctx, "exempReasonCode")));
                }
                else {
                    codeMatches = false;
                }
                bool reasonMatches;
                if (RT.EBV(RT.B(codeMatches))) {
                    // The exemption text is compared in the same normalized form that gnp used
                    // when it bound $exempReasonText.
                    reasonMatches = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(ctx, "exempReasonText")));
                }
                else {
                    reasonMatches = false;
                }
                return RT.B(reasonMatches);
            }
            
            /// <summary>
            /// Value step for gna's rate filter: reads RateApplicablePercent of the tax node in
            /// focus as xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnb(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Value step for gmz: reads the logistics charge's AppliedAmount as xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnc(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $logisticChargeAmountini, the looser total. It keeps logistics charges that
            /// are only category Z at $rate (gne), with no exemption check, and rounds it to two
            /// decimals as gmz does.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnd(EvalContext ctx) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Uses gne rather than gna, so charges with another exemption code or text still
                // count here.
                List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                    fil ?? (fil = new XFunc(FX_MINIMUM.fn.eud.gne))});
                List<object> amounts = RT.FilterStep(charges, ctx, fim ?? (fim = new XFunc(FX_MINIMUM.fn.eud.gng)), null);
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m))});
                // Continues to gnh with both the strict and the loose logistics totals in scope.
                return RT.ForEach(ctx, "logisticChargeAmountini", value, fit ?? (fit = new XFunc(FX_MINIMUM.fn.eud.gnh)));
            }
            
            /// <summary>
            /// Looser predicate for a logistics charge: its AppliedTradeTax has category "Z" and a
            /// decimal rate equal to $rate; exemption elements are ignored.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gne(EvalContext ctx) {
                bool zeroRated;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))) {
                    List<object> tax = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null);
                    zeroRated = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tax, ctx, fik ?? (fik = new XFunc(FX_MINIMUM.fn.eud.gnf)), null), RT.Var(ctx, "rate")));
                }
                else {
                    zeroRated = false;
                }
                return RT.B(zeroRated);
            }
            
            /// <summary>
            /// Rate value step for gne's filter, read as xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnf(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Value step for gnd: the charge's AppliedAmount as xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gng(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $nblogisticCharge, the number of logistics charges passing the strict gni test
            /// (the same conditions as gna). gnn uses it to scale the rounding tolerance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnh(EvalContext ctx) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                    fio ?? (fio = new XFunc(FX_MINIMUM.fn.eud.gni))});
                // count of an empty selection is 0, so the count is bound even when no charge
                // qualifies.
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[] {
                    RT.Call(ctx, "count", new List<object>[] { charges })});
                // Moves on to gnk, which binds the matching count for the looser selection.
                return RT.ForEach(ctx, "nblogisticCharge", value, fis ?? (fis = new XFunc(FX_MINIMUM.fn.eud.gnk)));
            }
            
            /// <summary>
            /// Same four-part test as gna (category Z, rate, exemption code, exemption text), used
            /// here to select charges for counting.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gni(EvalContext ctx) {
                bool zeroRated;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))) {
                    List<object> tax = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null);
                    zeroRated = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tax, ctx, fin ?? (fin = new XFunc(FX_MINIMUM.fn.eud.gnj)), null), RT.Var(ctx, "rate")));
                }
                else {
                    zeroRated = false;
                }
                bool codeMatches;
                if (RT.EBV(RT.B(zeroRated))) {
                    codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(ctx, "exempReasonCode")));
                }
                else {
                    codeMatches = false;
                }
                bool reasonMatches;
                if (RT.EBV(RT.B(codeMatches))) {
                    reasonMatches = RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "normalize-space", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(ctx, "exempReasonText")));
                }
                else {
                    reasonMatches = false;
                }
                return RT.B(reasonMatches);
            }
            
            /// <summary>
            /// Rate value step for gni's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnj(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Binds $nblogisticChargeini, the count of charges that are category Z at $rate
            /// without any exemption check. It pairs with $logisticChargeAmountini in gnn's second
            /// comparison.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnk(EvalContext ctx) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {
                    fiq ?? (fiq = new XFunc(FX_MINIMUM.fn.eud.gnl))});
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[] {
                    RT.Call(ctx, "count", new List<object>[] { charges })});
                // gnn is the innermost step; every logistics variable it reads is bound once this
                // ForEach runs.
                return RT.ForEach(ctx, "nblogisticChargeini", value, fir ?? (fir = new XFunc(FX_MINIMUM.fn.eud.gnn)));
            }
            
            /// <summary>
            /// Same category and rate test as gne, used to select charges for the loose count.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnl(EvalContext ctx) {
                bool zeroRated;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))) {
                    List<object> tax = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "AppliedTradeTax", "ram", null);
                    zeroRated = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tax, ctx, fip ?? (fip = new XFunc(FX_MINIMUM.fn.eud.gnm)), null), RT.Var(ctx, "rate")));
                }
                else {
                    zeroRated = false;
                }
                return RT.B(zeroRated);
            }
            
            /// <summary>
            /// Rate value step for gnl's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnm(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Final test. The value basis − line total + allowances − charges − logistics must lie
            /// within 0.01 per counted item. Example: basis 100.00, line total 95.00, allowances
            /// 2.00, charges 3.00, logistics 4.02 gives −0.02. With 3 lines, 1 allowance or charge
            /// and 1 logistics charge the limit is 0.05, so the test passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnn(EvalContext ctx) {
                bool withinTolerance;
                // The strict figures (exemption-matched logistics) are tried first; if they pass,
                // the result is true and the ini figures are never evaluated.
                if (!RT.EBV(RT.Cmp("<=", true, RT.Call(ctx, "abs", new System.Collections.Generic.List<object>[] {
                                RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131")), RT.Var(ctx, "allowancesAmountBT92")), RT.Var(ctx, "chargesAmountBT99")), RT.Var(ctx, "logisticChargeAmount"))}), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItems"), RT.Var(ctx, "nbAllowancesOrCharges")), RT.Var(ctx, "nblogisticCharge")))))) {
                    // Only after the strict comparison fails is the same formula rerun on the ini
                    // variables. The result rests on this second comparison alone.
                    withinTolerance = RT.EBV(RT.Cmp("<=", true, RT.Call(ctx, "abs", new System.Collections.Generic.List<object>[] {
                                RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(ctx, "basisAmount"), RT.Var(ctx, "calculatedAmountBT131ini")), RT.Var(ctx, "allowancesAmountBT92ini")), RT.Var(ctx, "chargesAmountBT99ini")), RT.Var(ctx, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(ctx, "nbLineItemsini"), RT.Var(ctx, "nbAllowancesOrChargesini")), RT.Var(ctx, "nblogisticChargeini")))));
                }
                else {
                    // A passing strict comparison makes the whole test true.
                    withinTolerance = true;
                }
                return RT.B(withinTolerance);
            }
            
            /// <summary>
            /// Entry step for a header tax breakdown in focus: binds $rate from its
            /// RateApplicablePercent as xs:decimal, then continues with gnp. Every rate comparison
            /// in this file compares against this value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gno(EvalContext ctx) {
                List<object> rate = RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
                // The rate is bound before the exemption values and amounts, because every filter
                // further down compares against $rate.
                return RT.ForEach(ctx, "rate", rate, fkq ?? (fkq = new XFunc(FX_MINIMUM.fn.eud.gnp)));
            }
            
            /// <summary>
            /// Binds $exempReasonText to the breakdown's ExemptionReason with whitespace
            /// normalized, then continues with gnq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnp(EvalContext ctx) {
                List<object> reasonText = RT.Call(ctx, "normalize-space", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReason", "ram", null)});
                return RT.ForEach(ctx, "exempReasonText", reasonText, fkp ?? (fkp = new XFunc(FX_MINIMUM.fn.eud.gnq)));
            }
            
            /// <summary>
            /// Binds $exempReasonCode to the breakdown's whitespace-normalized ExemptionReasonCode,
            /// then continues with gnr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnq(EvalContext ctx) {
                List<object> reasonCode = RT.Call(ctx, "normalize-space", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReasonCode", "ram", null)});
                return RT.ForEach(ctx, "exempReasonCode", reasonCode, fko ?? (fko = new XFunc(FX_MINIMUM.fn.eud.gnr)));
            }
            
            /// <summary>
            /// Binds $basisAmount, the breakdown's BasisAmount as xs:decimal. It is the left-hand
            /// figure of gnn's balance, from which the other totals are subtracted or added.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnr(EvalContext ctx) {
                List<object> basisAmount = RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount", "ram", null)});
                return RT.ForEach(ctx, "basisAmount", basisAmount, fkn ?? (fkn = new XFunc(FX_MINIMUM.fn.eud.gns)));
            }
            
            /// <summary>
            /// Binds $calculatedAmountBT131ini. It covers every invoice line whose line settlement
            /// has an ApplicableTradeTax of category Z at $rate (gnt), sums those lines'
            /// LineTotalAmount values and rounds the sum to two decimals.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gns(EvalContext ctx) {
                List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // The predicate filters the SpecifiedLineTradeSettlement nodes, so only summations
                // under a matching line settlement are reached.
                List<object> summations = RT.Axis(RT.Axis(lineItems, ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {
                    fjl ?? (fjl = new XFunc(FX_MINIMUM.fn.eud.gnt))}), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                // Maps each monetary summation to its LineTotalAmount as xs:decimal before
                // summing.
                List<object> amounts = RT.FilterStep(summations, ctx, fjm ?? (fjm = new XFunc(FX_MINIMUM.fn.eud.gnv)), null);
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m))});
                // Continues to gnw with the line total in scope.
                return RT.ForEach(ctx, "calculatedAmountBT131ini", value, fkm ?? (fkm = new XFunc(FX_MINIMUM.fn.eud.gnw)));
            }
            
            /// <summary>
            /// Line-level predicate: the settlement's ApplicableTradeTax has category "Z" and a
            /// decimal rate equal to $rate. Unlike the logistics tests, it ignores exemption
            /// elements.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnt(EvalContext ctx) {
                bool zeroRated;
                // Line settlements use ApplicableTradeTax where logistics charges use
                // AppliedTradeTax, so this path differs from gna's even though the test is the
                // same.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))) {
                    List<object> tax = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null);
                    zeroRated = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tax, ctx, fjk ?? (fjk = new XFunc(FX_MINIMUM.fn.eud.gnu)), null), RT.Var(ctx, "rate")));
                }
                else {
                    zeroRated = false;
                }
                return RT.B(zeroRated);
            }
            
            /// <summary>
            /// Rate value step for gnt's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnu(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Value step for gns: LineTotalAmount of the summation node as xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnv(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $allowancesAmountBT92ini, the rounded sum of ActualAmount over header
            /// allowance/charge entries selected by gnx. Those entries are allowances (not charges)
            /// taxed at category Z with rate $rate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnw(EvalContext ctx) {
                List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Only SpecifiedTradeAllowanceCharge entries directly under the header settlement
                // are considered.
                List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                    fjo ?? (fjo = new XFunc(FX_MINIMUM.fn.eud.gnx))});
                List<object> amounts = RT.FilterStep(allowances, ctx, fjp ?? (fjp = new XFunc(FX_MINIMUM.fn.eud.gnz)), null);
                List<object> value = RT.Call(ctx, "xs:decimal", new List<object>[] {
                    RT.Arith("div", RT.Call(ctx, "round", new List<object>[] {
                        RT.Arith("*", RT.Call(ctx, "sum", new List<object>[] { amounts }), RT.I(100m))}), RT.I(100m))});
                // Binds the allowance total and continues with goa.
                return RT.ForEach(ctx, "allowancesAmountBT92ini", value, fkl ?? (fkl = new XFunc(FX_MINIMUM.fn.eud.goa)));
            }
            
            /// <summary>
            /// Predicate for a header allowance/charge entry, checked in three steps. Its
            /// ChargeIndicator must equal false(), its CategoryTradeTax category must be "Z", and
            /// its decimal rate must equal $rate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnx(EvalContext ctx) {
                bool zeroRatedAllowance;
                // Comparing the Indicator element with false() keeps allowances and drops charges.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.Call(ctx, "false", new System.Collections.Generic.List<object>[0])))) {
                    // The category test runs only for allowances, so charges never reach it.
                    zeroRatedAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                }
                else {
                    zeroRatedAllowance = false;
                }
                bool rateMatches;
                if (RT.EBV(RT.B(zeroRatedAllowance))) {
                    List<object> tax = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null);
                    // Rate comparison as in the other predicates, with the rate read from
                    // CategoryTradeTax through gny.
                    rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tax, ctx, fjn ?? (fjn = new XFunc(FX_MINIMUM.fn.eud.gny)), null), RT.Var(ctx, "rate")));
                }
                else {
                    rateMatches = false;
                }
                return RT.B(rateMatches);
            }
            
            /// <summary>
            /// Rate value step for gnx's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gny(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Value step for gnw: the entry's ActualAmount as xs:decimal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> gnz(EvalContext ctx) {
                return RT.Call(ctx, "xs:decimal", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null)});
            }
        }
    }
}
