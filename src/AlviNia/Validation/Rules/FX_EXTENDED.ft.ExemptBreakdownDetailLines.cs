/*
 * Checks one exempt tax breakdown (category code "E") of a cross-industry invoice by building and
 * evaluating nested XPath-style expressions. uvw starts the chain of bindings shown here. Each
 * binding method computes one value, either from the current node or by walking down from the
 * invoice root, and binds it under a variable name with RT.ForEach. Control then passes to the
 * next method, so later predicates such as uvq, uwc, uwg and uwk can read $rate, $exempReasonCode
 * and $exempReasonText. Sums are rounded to two decimals, and uvv compares the breakdown against
 * them within 0.01 per counted line, allowance and logistics charge. Every predicate and selector
 * delegate is created on first use and stored in a field such as nwo or nws, and that stored
 * instance is reused afterwards.
 */
namespace AlviNia.Validation.Rules {
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {
            
            /// <summary>
            /// Predicate over a node carrying AppliedTradeTax children. It is true only when
            /// AppliedTradeTax/CategoryCode equals "E" and the decimal value of
            /// AppliedTradeTax/RateApplicablePercent equals $rate. It has the same logic as uvt but
            /// keeps its own cached rate selector in nwo. The current node is whatever node the
            /// caller filters, and $rate must already be bound, as uvw does.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvm(EvalContext context) {
                bool matchesRate;
                // The category test comes first. When the node is not exempt, the rate branch
                // never runs and $rate is never read for it.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
                    string comparison = "=";
                    bool isValueComparison = false;
                    global::System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    // Lazy delegate cache: the first call wraps uvn in an XFunc and stores it in
                    // nwo, and every later call takes the stored one. If nwo is cleared, the next
                    // call simply builds a new wrapper.
                    if ((nwo != null)) {
                        rateSelector = nwo;}
                    else {
                        rateSelector = new XFunc(nps.uvn);
                        nwo = rateSelector;}
                    // The comparison flag is false, which the code names isValueComparison, so
                    // this reads as an XPath general "=". That comparison is true if any filtered
                    // rate equals $rate. For example, AppliedTradeTax rates 0 and 20 compared with
                    // a $rate of 0 give true.
                    matchesRate = RT.EBV(RT.Cmp(comparison, isValueComparison, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));}
                else {
                    matchesRate = false;}
                return RT.B(matchesRate);}
            
            /// <summary>
            /// Rate selector for uvm: it casts RateApplicablePercent to xs:decimal so the
            /// comparison is numeric. "20" and "20.00" both become 20 and compare equal.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvn(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});}
            
            /// <summary>
            /// Selector that casts an AppliedAmount child to xs:decimal. It has the same form as
            /// the other amount selectors here, which read LineTotalAmount and ActualAmount.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvo(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});}
            
            /// <summary>
            /// Binds $nblogisticCharge and continues with uvs. The bound value is the number of
            /// SpecifiedLogisticsServiceCharge nodes under the header settlement that pass uvq,
            /// meaning same exempt category, same rate and same reason code and text. count always
            /// returns one number, so the body runs once even when nothing matches, with the value
            /// 0. The count is cast to xs:decimal before it is added into the tolerance sum in uvv.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvp(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "nblogisticCharge";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                global::System.Collections.Generic.List<object>[] castArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] castArgsRef = castArgs;
                int castIndex = 0;
                EvalContext countContext = context;
                string countFunction = "count";
                global::System.Collections.Generic.List<object>[] countArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] countArgsRef = countArgs;
                int countIndex = 0;
                // This is an absolute path from the document root through CrossIndustryInvoice and
                // SupplyChainTradeTransaction (rsm prefix) to ApplicableHeaderTradeSettlement (ram
                // prefix). The result therefore does not depend on which node is current.
                global::System.Collections.Generic.List<object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedLogisticsServiceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Cached predicate for the charge step; the first call builds it from uvq and
                // stores it in nws.
                if ((nws != null)) {
                    predicate = nws;}
                else {
                    predicate = new XFunc(nps.uvq);
                    nws = predicate;}
                // The arguments are filled inside out: the predicate goes into its array before
                // the axis step that uses it. The filtered node list then feeds count, and the
                // count feeds the decimal cast.
                predicatesRef[predicateIndex] = predicate;
                countArgsRef[countIndex] = RT.Axis(settlementNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
                global::System.Collections.Generic.List<object> chargeCount = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                // The body delegate is cached in nww. It runs uvs with $nblogisticCharge in scope.
                if ((nww != null)) {
                    body = nww;}
                else {
                    body = new XFunc(nps.uvs);
                    nww = body;}
                return RT.ForEach(forContext, variableName, chargeCount, body);}
            
            /// <summary>
            /// Stricter predicate for logistics charges. AppliedTradeTax/CategoryCode must be "E",
            /// the decimal rate must equal $rate, and the whitespace-normalised ExemptionReasonCode
            /// and ExemptionReason must equal $exempReasonCode and $exempReasonText. Each test runs
            /// only if the one before it passed, so a failed category check returns false without
            /// reading any variable. uvw, uvx and uvy must have bound all three variables before
            /// this is evaluated.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvq(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
                    string comparison = "=";
                    bool isValueComparison = false;
                    global::System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((nwr != null)) {
                        rateSelector = nwr;}
                    else {
                        rateSelector = new XFunc(nps.uvr);
                        nwr = rateSelector;}
                    matchesRate = RT.EBV(RT.Cmp(comparison, isValueComparison, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));}
                else {
                    matchesRate = false;}
                bool matchesReasonCode;
                if (RT.EBV(RT.B(matchesRate))) {
                    // normalize-space trims the text and collapses inner runs of whitespace, so "
                    // Exempt   goods " becomes "Exempt goods" before comparing. A missing
                    // ExemptionReasonCode normalises to the empty string, so it matches only when
                    // $exempReasonCode is empty too.
                    matchesReasonCode = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));}
                else {
                    matchesReasonCode = false;}
                bool matchesReasonText;
                if (RT.EBV(RT.B(matchesReasonCode))) {
                    // Same normalisation for the free-text reason. A charge whose reason text
                    // differs only in spacing from the tax breakdown still counts as matching.
                    matchesReasonText = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));}
                else {
                    matchesReasonText = false;}
                return RT.B(matchesReasonText);}
            
            /// <summary>
            /// Rate selector used by uvq; it casts RateApplicablePercent to xs:decimal for the
            /// comparison with $rate.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvr(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});}
            
            /// <summary>
            /// Binds $nblogisticChargeini and continues with uvv. The value is counted the same way
            /// as in uvp, but the predicate is uvt, which checks only the exempt category and rate
            /// and ignores the reason code and text. Because uvq adds conditions on top of uvt over
            /// the same node set, $nblogisticChargeini is never smaller than $nblogisticCharge. For
            /// example, two exempt charges at the right rate, one with a different reason, give 1
            /// and 2.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvs(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "nblogisticChargeini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                global::System.Collections.Generic.List<object>[] castArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] castArgsRef = castArgs;
                int castIndex = 0;
                EvalContext countContext = context;
                string countFunction = "count";
                global::System.Collections.Generic.List<object>[] countArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] countArgsRef = countArgs;
                int countIndex = 0;
                global::System.Collections.Generic.List<object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext axisContext = context;
                string axisName = "child";
                string nodeTest = "name";
                string localName = "SpecifiedLogisticsServiceCharge";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // The predicate delegate for uvt is cached in nwu; it is separate from the nws
                // cache that uvp uses.
                if ((nwu != null)) {
                    predicate = nwu;}
                else {
                    predicate = new XFunc(nps.uvt);
                    nwu = predicate;}
                predicatesRef[predicateIndex] = predicate;
                countArgsRef[countIndex] = RT.Axis(settlementNodes, axisContext, axisName, nodeTest, localName, prefix, predicates);
                castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
                global::System.Collections.Generic.List<object> chargeCount = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                // The body delegate is cached in nwv. It runs the tolerance test in uvv with both
                // logistics counts in scope.
                if ((nwv != null)) {
                    body = nwv;}
                else {
                    body = new XFunc(nps.uvv);
                    nwv = body;}
                return RT.ForEach(forContext, variableName, chargeCount, body);}
            
            /// <summary>
            /// Predicate that keeps a logistics charge when AppliedTradeTax/CategoryCode is "E" and
            /// its decimal rate equals $rate. The reason code and text are not checked, which is
            /// what separates the "ini" count from the stricter count in uvp.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvt(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
                    string comparison = "=";
                    bool isValueComparison = false;
                    global::System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((nwt != null)) {
                        rateSelector = nwt;}
                    else {
                        rateSelector = new XFunc(nps.uvu);
                        nwt = rateSelector;}
                    matchesRate = RT.EBV(RT.Cmp(comparison, isValueComparison, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));}
                else {
                    matchesRate = false;}
                return RT.B(matchesRate);}
            
            /// <summary>
            /// Rate selector for uvt; it casts RateApplicablePercent to xs:decimal, with its own
            /// cache field nwt.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvu(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});}
            
            /// <summary>
            /// Final amount test. It computes basisAmount − calculatedAmountBT131 +
            /// allowancesAmountBT92 − chargesAmountBT99 − logisticChargeAmount and requires the
            /// absolute value to be at most 0.01 × (nbLineItems + nbAllowancesOrCharges +
            /// nblogisticCharge). If that fails, the same check is repeated with the "ini"
            /// variables. The result is true if either check holds. Every variable read here must
            /// already be in scope from the enclosing chain of bindings.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvv(EvalContext context) {
                bool isWithinTolerance;
                // new decimal(1, 0, 0, false, 2) is the integer 1 at scale 2, i.e. 0.01, so the
                // allowed difference grows by one cent per counted item. Example: basisAmount 100,
                // calculatedAmountBT131 100.03, no allowances, charges or logistics, and counts 2
                // + 1 + 0. The difference is 0.03 and the limit is 0.03, so the test passes.
                if (!RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new global::System.Collections.Generic.List<object>[] {
                                RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, ((byte)(2)))), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge")))))) {
                    // Fallback check on the "ini" totals and counts, which come from the less
                    // strict filters. It runs only when the first check failed.
                    isWithinTolerance = RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", new global::System.Collections.Generic.List<object>[] {
                                    RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, ((byte)(2)))), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")))));}
                else {
                    // The first check already passed, so the fallback is skipped and the result is
                    // true.
                    isWithinTolerance = true;}
                return RT.B(isWithinTolerance);}
            
            /// <summary>
            /// Binds $rate to the decimal value of the current node's RateApplicablePercent, then
            /// continues with uvx. As in an XPath for expression, if the child is absent the cast
            /// yields an empty sequence, the body does not run and nothing further in the chain is
            /// evaluated. Every rate comparison further down reads this binding.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvw(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "rate";
                global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
                XFunc body;
                // The body delegate is cached in nyv and wraps uvx.
                if ((nyv != null)) {
                    body = nyv;}
                else {
                    body = new XFunc(nps.uvx);
                    nyv = body;}
                return RT.ForEach(forContext, variableName, value, body);}
            
            /// <summary>
            /// Binds $exempReasonText to the normalised text of the current node's ExemptionReason,
            /// then continues with uvy. normalize-space always returns one string, so the chain
            /// continues even when the element is missing, with the empty string.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvx(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "exempReasonText";
                global::System.Collections.Generic.List<object> value = RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
                XFunc body;
                if ((nyu != null)) {
                    body = nyu;}
                else {
                    body = new XFunc(nps.uvy);
                    nyu = body;}
                return RT.ForEach(forContext, variableName, value, body);}
            
            /// <summary>
            /// Binds $exempReasonCode to the normalised ExemptionReasonCode of the current node,
            /// then continues with uvz. Both reason variables are normalised here and on the charge
            /// side, so leading or trailing spaces cannot cause a mismatch.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvy(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "exempReasonCode";
                global::System.Collections.Generic.List<object> value = RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
                XFunc body;
                if ((nyt != null)) {
                    body = nyt;}
                else {
                    body = new XFunc(nps.uvz);
                    nyt = body;}
                return RT.ForEach(forContext, variableName, value, body);}
            
            /// <summary>
            /// Binds $basisAmount to the decimal value of the current node's BasisAmount, then
            /// continues with uwa. This is the figure that uvv compares against the recomputed
            /// totals.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uvz(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "basisAmount";
                global::System.Collections.Generic.List<object> value = RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                XFunc body;
                if ((nys != null)) {
                    body = nys;}
                else {
                    body = new XFunc(nps.uwa);
                    nys = body;}
                return RT.ForEach(forContext, variableName, value, body);}
            
            /// <summary>
            /// Binds $calculatedAmountBT131ini, then continues with uwf. The value comes from every
            /// line item under SupplyChainTradeTransaction that passes uwb, i.e. it has no status
            /// reason code or has "DETAIL". From each such line it takes the
            /// SpecifiedLineTradeSettlement that passes uwc (exempt category at $rate), then its
            /// monetary summation, and sums the LineTotalAmount values. The sum is rounded to two
            /// decimals and cast to xs:decimal.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwa(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "calculatedAmountBT131ini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                global::System.Collections.Generic.List<object>[] castArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                global::System.Collections.Generic.List<object>[] roundArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                global::System.Collections.Generic.List<object>[] sumArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                // Absolute path from the root to SupplyChainTradeTransaction; line items are then
                // selected below it.
                global::System.Collections.Generic.List<object> transactionNodes = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                EvalContext lineAxisContext = context;
                string lineAxisName = "child";
                string lineNodeTest = "name";
                string lineLocalName = "IncludedSupplyChainTradeLineItem";
                string linePrefix = "ram";
                XFunc[] linePredicates = new XFunc[1];
                XFunc[] linePredicatesRef = linePredicates;
                int linePredicateIndex = 0;
                XFunc linePredicate;
                // The line-item predicate uwb is cached in nxo. It filters out lines with a status
                // reason code other than "DETAIL".
                if ((nxo != null)) {
                    linePredicate = nxo;}
                else {
                    linePredicate = new XFunc(nps.uwb);
                    nxo = linePredicate;}
                linePredicatesRef[linePredicateIndex] = linePredicate;
                global::System.Collections.Generic.List<object> lineItems = RT.Axis(transactionNodes, lineAxisContext, lineAxisName, lineNodeTest, lineLocalName, linePrefix, linePredicates);
                EvalContext settlementAxisContext = context;
                string settlementAxisName = "child";
                string settlementNodeTest = "name";
                string settlementLocalName = "SpecifiedLineTradeSettlement";
                string settlementPrefix = "ram";
                XFunc[] settlementPredicates = new XFunc[1];
                XFunc[] settlementPredicatesRef = settlementPredicates;
                int settlementPredicateIndex = 0;
                XFunc settlementPredicate;
                // The settlement predicate uwc is cached in nxq. Only settlements with exempt
                // category "E" at the current $rate contribute line totals.
                if ((nxq != null)) {
                    settlementPredicate = nxq;}
                else {
                    settlementPredicate = new XFunc(nps.uwc);
                    nxq = settlementPredicate;}
                settlementPredicatesRef[settlementPredicateIndex] = settlementPredicate;
                // Takes the SpecifiedTradeSettlementLineMonetarySummation children of the filtered
                // settlements. Their LineTotalAmount values are what gets summed.
                global::System.Collections.Generic.List<object> lineTotals = RT.Axis(RT.Axis(lineItems, settlementAxisContext, settlementAxisName, settlementNodeTest, settlementLocalName, settlementPrefix, settlementPredicates), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                EvalContext filterContext = context;
                XFunc amountSelector;
                // The amount selector uwe is cached in nxr; it turns each LineTotalAmount into an
                // xs:decimal before summing.
                if ((nxr != null)) {
                    amountSelector = nxr;}
                else {
                    amountSelector = new XFunc(nps.uwe);
                    nxr = amountSelector;}
                sumArgsRef[sumIndex] = RT.FilterStep(lineTotals, filterContext, amountSelector, null);
                // Rounds to cents: the sum is multiplied by 100, rounded, then divided by 100.
                // Example: 12.345 × 100 = 1234.5, which XPath round takes to 1235, and 1235 div
                // 100 = 12.35. An empty selection sums to 0, which stays 0.
                roundArgsRef[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                castArgsRef[castIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> roundedTotal = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                // The body delegate is cached in nyr. It runs uwf with the line total in scope.
                if ((nyr != null)) {
                    body = nyr;}
                else {
                    body = new XFunc(nps.uwf);
                    nyr = body;}
                return RT.ForEach(forContext, variableName, roundedTotal, body);}
            
            /// <summary>
            /// Line-item filter. When AssociatedDocumentLineDocument/LineStatusReasonCode is
            /// absent, not() is true and the line is kept without further checks. When it is
            /// present, the line is kept only if the code equals "DETAIL".
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwb(EvalContext context) {
                bool isDetailLine;
                if (!RT.EBV(RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    // Reached only when a status code exists; any value other than "DETAIL"
                    // excludes the line from the total.
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));}
                else {
                    isDetailLine = true;}
                return RT.B(isDetailLine);}
            
            /// <summary>
            /// Settlement filter for line items. ApplicableTradeTax/CategoryCode must be "E" and
            /// its decimal RateApplicablePercent must equal $rate. Note that it reads
            /// ApplicableTradeTax, while the logistics predicates read AppliedTradeTax.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwc(EvalContext context) {
                bool matchesRate;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
                    string comparison = "=";
                    bool isValueComparison = false;
                    global::System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    // The rate selector uwd is cached in nxp and casts the rate to xs:decimal.
                    if ((nxp != null)) {
                        rateSelector = nxp;}
                    else {
                        rateSelector = new XFunc(nps.uwd);
                        nxp = rateSelector;}
                    matchesRate = RT.EBV(RT.Cmp(comparison, isValueComparison, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));}
                else {
                    matchesRate = false;}
                return RT.B(matchesRate);}
            
            /// <summary>
            /// Rate selector for uwc; it casts RateApplicablePercent to xs:decimal so the
            /// comparison with $rate is numeric.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwd(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});}
            
            /// <summary>
            /// Amount selector for uwa; it casts each LineTotalAmount to xs:decimal so sum works on
            /// numbers.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwe(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});}
            
            /// <summary>
            /// Binds $allowancesAmountBT92ini, then continues with uwj. The value is the sum of
            /// ActualAmount over header SpecifiedTradeAllowanceCharge nodes that pass uwg, meaning
            /// ChargeIndicator false, category "E" and rate equal to $rate. It is rounded to two
            /// decimals the same way as in uwa. No match gives 0, so the sum in uvv still has a
            /// value.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwf(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "allowancesAmountBT92ini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                global::System.Collections.Generic.List<object>[] castArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                global::System.Collections.Generic.List<object>[] roundArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                global::System.Collections.Generic.List<object>[] sumArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                global::System.Collections.Generic.List<object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext chargeAxisContext = context;
                string chargeAxisName = "child";
                string chargeNodeTest = "name";
                string chargeLocalName = "SpecifiedTradeAllowanceCharge";
                string chargePrefix = "ram";
                XFunc[] chargePredicates = new XFunc[1];
                XFunc[] chargePredicatesRef = chargePredicates;
                int chargePredicateIndex = 0;
                XFunc chargePredicate;
                // The allowance predicate uwg is cached in nxt.
                if ((nxt != null)) {
                    chargePredicate = nxt;}
                else {
                    chargePredicate = new XFunc(nps.uwg);
                    nxt = chargePredicate;}
                chargePredicatesRef[chargePredicateIndex] = chargePredicate;
                global::System.Collections.Generic.List<object> allowanceCharges = RT.Axis(settlementNodes, chargeAxisContext, chargeAxisName, chargeNodeTest, chargeLocalName, chargePrefix, chargePredicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                // The amount selector uwi is cached in nxu and reads ActualAmount as a decimal.
                if ((nxu != null)) {
                    amountSelector = nxu;}
                else {
                    amountSelector = new XFunc(nps.uwi);
                    nxu = amountSelector;}
                sumArgsRef[sumIndex] = RT.FilterStep(allowanceCharges, filterContext, amountSelector, null);
                // Same cent rounding as in uwa: multiply by 100, round, divide by 100, then cast
                // to xs:decimal.
                roundArgsRef[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                castArgsRef[castIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> roundedTotal = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((nyq != null)) {
                    body = nyq;}
                else {
                    body = new XFunc(nps.uwj);
                    nyq = body;}
                return RT.ForEach(forContext, variableName, roundedTotal, body);}
            
            /// <summary>
            /// Predicate for allowances. ChargeIndicator/Indicator (udt prefix) must compare equal
            /// to the boolean false(), and CategoryTradeTax/CategoryCode must be "E". Only when
            /// both hold is the decimal rate of CategoryTradeTax compared with $rate. The reason
            /// code and text are not checked here.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwg(EvalContext context) {
                bool isExemptAllowance;
                // The indicator test runs first; entries that compare equal to true() stop here
                // with false.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new global::System.Collections.Generic.List<object>[0])))) {
                    isExemptAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("E")));}
                else {
                    isExemptAllowance = false;}
                bool matchesRate;
                if (RT.EBV(RT.B(isExemptAllowance))) {
                    string comparison = "=";
                    bool isValueComparison = false;
                    global::System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    // The rate selector uwh is cached in nxs; it is built only when an exempt
                    // allowance reaches the rate step.
                    if ((nxs != null)) {
                        rateSelector = nxs;}
                    else {
                        rateSelector = new XFunc(nps.uwh);
                        nxs = rateSelector;}
                    matchesRate = RT.EBV(RT.Cmp(comparison, isValueComparison, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));}
                else {
                    matchesRate = false;}
                return RT.B(matchesRate);}
            
            /// <summary>
            /// Rate selector for uwg, casting CategoryTradeTax's RateApplicablePercent to
            /// xs:decimal.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwh(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});}
            
            /// <summary>
            /// Amount selector for uwf, casting ActualAmount to xs:decimal.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwi(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});}
            
            /// <summary>
            /// Binds $chargesAmountBT99, then continues with uwn. The value is the cent-rounded sum
            /// of ActualAmount over header SpecifiedTradeAllowanceCharge nodes that pass uwk. The
            /// path, rounding and casting follow uwf; only the predicate, the variable name and the
            /// cache fields nxw, nxx and nyp differ.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwj(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "chargesAmountBT99";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                global::System.Collections.Generic.List<object>[] castArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                global::System.Collections.Generic.List<object>[] roundArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                global::System.Collections.Generic.List<object>[] sumArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                global::System.Collections.Generic.List<object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext chargeAxisContext = context;
                string chargeAxisName = "child";
                string chargeNodeTest = "name";
                string chargeLocalName = "SpecifiedTradeAllowanceCharge";
                string chargePrefix = "ram";
                XFunc[] chargePredicates = new XFunc[1];
                XFunc[] chargePredicatesRef = chargePredicates;
                int chargePredicateIndex = 0;
                XFunc chargePredicate;
                // The charge predicate uwk is cached in nxw.
                if ((nxw != null)) {
                    chargePredicate = nxw;}
                else {
                    chargePredicate = new XFunc(nps.uwk);
                    nxw = chargePredicate;}
                chargePredicatesRef[chargePredicateIndex] = chargePredicate;
                global::System.Collections.Generic.List<object> allowanceCharges = RT.Axis(settlementNodes, chargeAxisContext, chargeAxisName, chargeNodeTest, chargeLocalName, chargePrefix, chargePredicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((nxx != null)) {
                    amountSelector = nxx;}
                else {
                    amountSelector = new XFunc(nps.uwm);
                    nxx = amountSelector;}
                sumArgsRef[sumIndex] = RT.FilterStep(allowanceCharges, filterContext, amountSelector, null);
                // Cent rounding: multiply by 100, round, divide by 100. For example, 7.005 becomes
                // 700.5, then 701, then 7.01.
                roundArgsRef[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                castArgsRef[castIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> roundedTotal = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                if ((nyp != null)) {
                    body = nyp;}
                else {
                    body = new XFunc(nps.uwn);
                    nyp = body;}
                return RT.ForEach(forContext, variableName, roundedTotal, body);}
            
            /// <summary>
            /// Predicate used by uwj, with four stages that each run only if the one before passed.
            /// ChargeIndicator/Indicator must compare equal to true().
            /// CategoryTradeTax/CategoryCode must be "S". The decimal rate must equal $rate.
            /// Finally, the normalised ExemptionReasonCode and ExemptionReason must equal
            /// $exempReasonCode and $exempReasonText.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwk(EvalContext context) {
                bool isStandardCharge;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new global::System.Collections.Generic.List<object>[0])))) {
                    isStandardCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));}
                else {
                    isStandardCharge = false;}
                bool matchesRate;
                if (RT.EBV(RT.B(isStandardCharge))) {
                    string comparison = "=";
                    bool isValueComparison = false;
                    global::System.Collections.Generic.List<object> taxNodes = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext filterContext = context;
                    XFunc rateSelector;
                    if ((nxv != null)) {
                        rateSelector = nxv;}
                    else {
                        rateSelector = new XFunc(nps.uwl);
                        nxv = rateSelector;}
                    matchesRate = RT.EBV(RT.Cmp(comparison, isValueComparison, RT.FilterStep(taxNodes, filterContext, rateSelector, null), RT.Var(context, "rate")));}
                else {
                    matchesRate = false;}
                bool matchesReasonCode;
                if (RT.EBV(RT.B(matchesRate))) {
                    // Reached only after the category and rate matched; the code comparison uses
                    // normalize-space on both sides, and an absent element normalises to the empty
                    // string.
                    matchesReasonCode = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));}
                else {
                    matchesReasonCode = false;}
                bool matchesReasonText;
                if (RT.EBV(RT.B(matchesReasonCode))) {
                    // Last stage: the normalised reason text must equal $exempReasonText,
                    // otherwise the charge is left out of $chargesAmountBT99.
                    matchesReasonText = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new global::System.Collections.Generic.List<object>[] {
                                    RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));}
                else {
                    matchesReasonText = false;}
                return RT.B(matchesReasonText);}
            
            /// <summary>
            /// Rate selector for uwk, casting CategoryTradeTax's RateApplicablePercent to
            /// xs:decimal.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwl(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});}
            
            /// <summary>
            /// Amount selector for uwj, casting ActualAmount to xs:decimal.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwm(EvalContext context) {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});}
            
            /// <summary>
            /// Binds $chargesAmountBT99ini, then continues with uwr. It uses the same header path
            /// and cent rounding as uwj. Nodes are filtered through uwo and amounts taken through
            /// uwq, with the delegates cached in nxz, nya and nyo. This completes the "ini" figures
            /// that the fallback branch in uvv reads.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated()]
            internal global::System.Collections.Generic.List<object> uwn(EvalContext context) {
                EvalContext forContext = context;
                string variableName = "chargesAmountBT99ini";
                EvalContext castContext = context;
                string castFunction = "xs:decimal";
                global::System.Collections.Generic.List<object>[] castArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] castArgsRef = castArgs;
                int castIndex = 0;
                string divOperator = "div";
                EvalContext roundContext = context;
                string roundFunction = "round";
                global::System.Collections.Generic.List<object>[] roundArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] roundArgsRef = roundArgs;
                int roundIndex = 0;
                string mulOperator = "*";
                EvalContext sumContext = context;
                string sumFunction = "sum";
                global::System.Collections.Generic.List<object>[] sumArgs = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] sumArgsRef = sumArgs;
                int sumIndex = 0;
                global::System.Collections.Generic.List<object> settlementNodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext chargeAxisContext = context;
                string chargeAxisName = "child";
                string chargeNodeTest = "name";
                string chargeLocalName = "SpecifiedTradeAllowanceCharge";
                string chargePrefix = "ram";
                XFunc[] chargePredicates = new XFunc[1];
                XFunc[] chargePredicatesRef = chargePredicates;
                int chargePredicateIndex = 0;
                XFunc chargePredicate;
                // The predicate delegate built from uwo is cached in nxz. It is a separate cache
                // from nxw, so the two charge sums keep independent filters.
                if ((nxz != null)) {
                    chargePredicate = nxz;}
                else {
                    chargePredicate = new XFunc(nps.uwo);
                    nxz = chargePredicate;}
                chargePredicatesRef[chargePredicateIndex] = chargePredicate;
                global::System.Collections.Generic.List<object> allowanceCharges = RT.Axis(settlementNodes, chargeAxisContext, chargeAxisName, chargeNodeTest, chargeLocalName, chargePrefix, chargePredicates);
                EvalContext filterContext = context;
                XFunc amountSelector;
                if ((nya != null)) {
                    amountSelector = nya;}
                else {
                    amountSelector = new XFunc(nps.uwq);
                    nya = amountSelector;}
                sumArgsRef[sumIndex] = RT.FilterStep(allowanceCharges, filterContext, amountSelector, null);
                // The same rounding steps as the other sums give a two-decimal xs:decimal, so both
                // charge figures are on the same scale when uvv subtracts them.
                roundArgsRef[roundIndex] = RT.Arith(mulOperator, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
                castArgsRef[castIndex] = RT.Arith(divOperator, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
                global::System.Collections.Generic.List<object> roundedTotal = RT.Call(castContext, castFunction, castArgs);
                XFunc body;
                // The body delegate is cached in nyo. It runs uwr with $chargesAmountBT99ini in
                // scope.
                if ((nyo != null)) {
                    body = nyo;}
                else {
                    body = new XFunc(nps.uwr);
                    nyo = body;}
                return RT.ForEach(forContext, variableName, roundedTotal, body);}
        }
    }
}
