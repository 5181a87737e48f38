/*
 * Computes the figures behind one standard-rated tax breakdown of a CrossIndustryInvoice, for the
 * rate, exemption reason code and exemption reason text held in the context variables rate,
 * exempReasonCode and exempReasonText. The work runs as a chain of stages. Each stage reads one
 * value from the document and passes it, under a variable name, to the next stage through
 * RT.ForEach. In order, the values are the context item's BasisAmount, the sums of qualifying line
 * totals, header allowances and header charges, the counts of qualifying lines and of allowances
 * or charges, and the sum of logistics service charges. Small predicate and projection methods
 * select nodes with category code S and the matching rate and reason, and cast amounts to
 * xs:decimal. Each delegate wrapping them is created on first use and kept in a field, so later
 * evaluations reuse it.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {
            
            /// <summary>
            /// First stage. It casts the BasisAmount child of the context item to xs:decimal and
            /// passes it on as basisAmount to wal, so every later stage runs with that value in
            /// scope.
            /// </summary>
            [SpecialName()]
            internal List<object> wak(EvalContext context) {
                List<object> basisAmount = RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
                // The delegate for wal is built once and cached in pdg, and later calls reuse it.
                // Every null check before a delegate in this class follows the same pattern.
                if ((pdg == null)) {
                    pdg = new XFunc(nps.wal);
                }
                return RT.ForEach(context, "basisAmount", basisAmount, pdg);
            }
            
            /// <summary>
            /// Sums LineTotalAmount over the line items accepted by wam whose line settlement
            /// passes wan. It rounds the sum to two decimals and passes it on as
            /// calculatedAmountBT131 to waq.
            /// </summary>
            [SpecialName()]
            internal List<object> wal(EvalContext context) {
                // The path starts at the document root, not at the context item, so the sum covers
                // every line of the invoice whatever node the rule is evaluated on.
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                if ((pcf == null)) {
                    pcf = new XFunc(nps.wam);
                }
                // The wam predicate keeps only lines whose status code is DETAIL or is absent.
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {pcf});
                if ((pch == null)) {
                    pch = new XFunc(nps.wan);
                }
                // The wan predicate on SpecifiedLineTradeSettlement drops settlements whose tax
                // entry is not category S with the current rate and exemption reason. The monetary
                // summation is read only from the settlements that remain.
                List<object> summations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {pch}), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                if ((pci == null)) {
                    pci = new XFunc(nps.wap);
                }
                // Each remaining summation is projected through wap to its LineTotalAmount as
                // xs:decimal.
                List<object> lineTotals = RT.FilterStep(summations, context, pci, null);
                // Rounds to cents by scaling. For line totals 10.004 and 5.003, the sum 15.007
                // times 100 is 1500.7, round gives 1501, and dividing by 100 yields 15.01. XPath
                // round takes halves upward, so 0.125 becomes 0.13. An empty selection sums to 0,
                // which stays 0.
                List<object> roundedSum = RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {lineTotals}), RT.I(100m))}), RT.I(100m));
                List<object> calculatedAmount = RT.Call(context, "xs:decimal", new List<object>[] {roundedSum});
                if ((pde == null)) {
                    pde = new XFunc(nps.waq);
                }
                return RT.ForEach(context, "calculatedAmountBT131", calculatedAmount, pde);
            }
            
            /// <summary>
            /// Line-item predicate. When the line has an
            /// AssociatedDocumentLineDocument/LineStatusReasonCode, that code must equal DETAIL.
            /// When the code is absent, the line counts. A line carrying any other code is left
            /// out.
            /// </summary>
            [SpecialName()]
            internal List<object> wam(EvalContext context) {
                bool isDetailLine;
                // not(...) is true when the code element is missing, so the negated test enters
                // this branch only when the code exists.
                if (!RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetailLine = true;
                }
                return RT.B(isDetailLine);
            }
            
            /// <summary>
            /// Predicate on a line's SpecifiedLineTradeSettlement, built as a chain of tests. The
            /// order is: category code S, then rate, then exemption reason code, then exemption
            /// reason text. Each test runs only when the one before it held, and the last result is
            /// returned.
            /// </summary>
            [SpecialName()]
            internal List<object> wan(EvalContext context) {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))) {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    if ((pcg == null)) {
                        pcg = new XFunc(nps.wao);
                    }
                    // The rate is cast through wao only after the category is known to be S, so
                    // RateApplicablePercent of an entry in another category is never converted.
                    // The cast value is then compared with the rate variable.
                    rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, pcg, null), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches))) {
                    // The reason code and, below, the reason text are passed through
                    // normalize-space before the comparison. Leading, trailing and repeated inner
                    // whitespace in the document therefore does not block a match. The variables
                    // are compared as they stand.
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches))) {
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    reasonTextMatches = false;
                }
                return RT.B(reasonTextMatches);
            }
            
            /// <summary>
            /// Rate projection for wan: RateApplicablePercent of the tax entry as xs:decimal, so a
            /// value written as 20.00 compares as the number 20.
            /// </summary>
            [SpecialName()]
            internal List<object> wao(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Amount projection for wal: LineTotalAmount of a line summation as xs:decimal.
            /// </summary>
            [SpecialName()]
            internal List<object> wap(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Sums ActualAmount over header SpecifiedTradeAllowanceCharge entries accepted by war.
            /// It rounds to two decimals in the same way as wal and passes the result on as
            /// allowancesAmountBT92 to wav.
            /// </summary>
            [SpecialName()]
            internal List<object> waq(EvalContext context) {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if ((pck == null)) {
                    pck = new XFunc(nps.war);
                }
                // Only children of ApplicableHeaderTradeSettlement are read, so allowance or
                // charge elements placed elsewhere in the document do not enter this sum.
                List<object> allowances = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {pck});
                if ((pcl == null)) {
                    pcl = new XFunc(nps.wau);
                }
                List<object> actualAmounts = RT.FilterStep(allowances, context, pcl, null);
                List<object> roundedSum = RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {actualAmounts}), RT.I(100m))}), RT.I(100m));
                List<object> allowancesAmount = RT.Call(context, "xs:decimal", new List<object>[] {roundedSum});
                if ((pdd == null)) {
                    pdd = new XFunc(nps.wav);
                }
                return RT.ForEach(context, "allowancesAmountBT92", allowancesAmount, pdd);
            }
            
            /// <summary>
            /// Predicate for header allowances. ChargeIndicator/Indicator must equal false(). After
            /// that, the same chain as in wan applies to CategoryTradeTax: code S, the rate through
            /// wat, then the normalized exemption reason code and text.
            /// </summary>
            [SpecialName()]
            internal List<object> war(EvalContext context) {
                bool categoryMatches;
                // This indicator test is the only difference from waw. It is what keeps allowances
                // in this sum and charges out of it.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0])))) {
                    categoryMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                }
                else {
                    categoryMatches = false;
                }
                bool rateMatches;
                if (RT.EBV(RT.B(categoryMatches))) {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    if ((pcj == null)) {
                        pcj = new XFunc(nps.wat);
                    }
                    rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, pcj, null), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches))) {
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches))) {
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    reasonTextMatches = false;
                }
                return RT.B(reasonTextMatches);
            }
            
            /// <summary>
            /// Rate projection for war, with the same form as wao.
            /// </summary>
            [SpecialName()]
            internal List<object> wat(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Amount projection for waq: ActualAmount as xs:decimal.
            /// </summary>
            [SpecialName()]
            internal List<object> wau(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Works like waq but selects charges through waw. It sums their ActualAmount, rounds
            /// to two decimals and passes the result on as chargesAmountBT99 to waz.
            /// </summary>
            [SpecialName()]
            internal List<object> wav(EvalContext context) {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if ((pcn == null)) {
                    pcn = new XFunc(nps.waw);
                }
                List<object> charges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {pcn});
                if ((pco == null)) {
                    pco = new XFunc(nps.way);
                }
                List<object> actualAmounts = RT.FilterStep(charges, context, pco, null);
                List<object> roundedSum = RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {actualAmounts}), RT.I(100m))}), RT.I(100m));
                List<object> chargesAmount = RT.Call(context, "xs:decimal", new List<object>[] {roundedSum});
                if ((pdc == null)) {
                    pdc = new XFunc(nps.waz);
                }
                return RT.ForEach(context, "chargesAmountBT99", chargesAmount, pdc);
            }
            
            /// <summary>
            /// Predicate for header charges. It runs the same tests as war, except that
            /// ChargeIndicator/Indicator must equal true().
            /// </summary>
            [SpecialName()]
            internal List<object> waw(EvalContext context) {
                bool categoryMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0])))) {
                    categoryMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                }
                else {
                    categoryMatches = false;
                }
                bool rateMatches;
                if (RT.EBV(RT.B(categoryMatches))) {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    if ((pcm == null)) {
                        pcm = new XFunc(nps.wax);
                    }
                    rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, pcm, null), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches))) {
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches))) {
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    reasonTextMatches = false;
                }
                return RT.B(reasonTextMatches);
            }
            
            /// <summary>
            /// Rate projection for waw.
            /// </summary>
            [SpecialName()]
            internal List<object> wax(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Amount projection for wav.
            /// </summary>
            [SpecialName()]
            internal List<object> way(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Counts the line items accepted by wba and passes the count on as nbLineItems to wbc,
            /// cast to xs:decimal.
            /// </summary>
            [SpecialName()]
            internal List<object> waz(EvalContext context) {
                List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                if ((pcq == null)) {
                    pcq = new XFunc(nps.wba);
                }
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {pcq});
                // count returns 0 rather than an empty sequence when no line qualifies, so
                // nbLineItems holds one value in every case.
                List<object> lineItemCount = RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {lineItems})});
                if ((pdb == null)) {
                    pdb = new XFunc(nps.wbc);
                }
                return RT.ForEach(context, "nbLineItems", lineItemCount, pdb);
            }
            
            /// <summary>
            /// Line-item predicate that joins the tests of wam and wan into one chain. The line
            /// needs DETAIL or absent status, category S, the rate through wbb, and the normalized
            /// reason code and text. All of these are read from the line's
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax. Because wal selects with two
            /// separate predicates while this stage counts the line items themselves, both
            /// conditions have to hold on the line item here.
            /// </summary>
            [SpecialName()]
            internal List<object> wba(EvalContext context) {
                bool isDetailLine;
                // Entered only when LineStatusReasonCode is present. An absent code leaves the
                // line counted as a detail line.
                if (!RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    isDetailLine = true;
                }
                bool categoryMatches;
                if (RT.EBV(RT.B(isDetailLine))) {
                    categoryMatches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                }
                else {
                    categoryMatches = false;
                }
                bool rateMatches;
                if (RT.EBV(RT.B(categoryMatches))) {
                    List<object> tradeTax = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
                    if ((pcp == null)) {
                        pcp = new XFunc(nps.wbb);
                    }
                    rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, pcp, null), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches))) {
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches))) {
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    reasonTextMatches = false;
                }
                return RT.B(reasonTextMatches);
            }
            
            /// <summary>
            /// Rate projection for wba.
            /// </summary>
            [SpecialName()]
            internal List<object> wbb(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Counts header SpecifiedTradeAllowanceCharge entries accepted by wbd, whether
            /// allowance or charge. It passes the count on as nbAllowancesOrCharges to wbf, cast to
            /// xs:decimal.
            /// </summary>
            [SpecialName()]
            internal List<object> wbc(EvalContext context) {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if ((pcs == null)) {
                    pcs = new XFunc(nps.wbd);
                }
                List<object> allowancesOrCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {pcs});
                List<object> allowanceOrChargeCount = RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {allowancesOrCharges})});
                if ((pda == null)) {
                    pda = new XFunc(nps.wbf);
                }
                return RT.ForEach(context, "nbAllowancesOrCharges", allowanceOrChargeCount, pda);
            }
            
            /// <summary>
            /// Predicate with the same chain as war and waw but with no ChargeIndicator test, so
            /// allowances and charges are counted together. For example, one matching allowance and
            /// two matching charges give a count of 3.
            /// </summary>
            [SpecialName()]
            internal List<object> wbd(EvalContext context) {
                bool rateMatches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))) {
                    List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
                    if ((pcr == null)) {
                        pcr = new XFunc(nps.wbe);
                    }
                    rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(tradeTax, context, pcr, null), RT.Var(context, "rate")));
                }
                else {
                    rateMatches = false;
                }
                bool reasonCodeMatches;
                if (RT.EBV(RT.B(rateMatches))) {
                    reasonCodeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
                }
                else {
                    reasonCodeMatches = false;
                }
                bool reasonTextMatches;
                if (RT.EBV(RT.B(reasonCodeMatches))) {
                    reasonTextMatches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
                }
                else {
                    reasonTextMatches = false;
                }
                return RT.B(reasonTextMatches);
            }
            
            /// <summary>
            /// Rate projection for wbd.
            /// </summary>
            [SpecialName()]
            internal List<object> wbe(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Sums the header SpecifiedLogisticsServiceCharge entries selected through wbg and
            /// projected through wbi. It rounds to two decimals as the earlier sums do and passes
            /// the result on as logisticChargeAmount to wbj.
            /// </summary>
            [SpecialName()]
            internal List<object> wbf(EvalContext context) {
                List<object> headerSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if ((pcu == null)) {
                    pcu = new XFunc(nps.wbg);
                }
                // Logistics service charges are separate elements from
                // SpecifiedTradeAllowanceCharge, so none of them enters the sums built by waq and
                // wav.
                List<object> logisticsCharges = RT.Axis(headerSettlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {pcu});
                if ((pcv == null)) {
                    pcv = new XFunc(nps.wbi);
                }
                List<object> appliedAmounts = RT.FilterStep(logisticsCharges, context, pcv, null);
                List<object> roundedSum = RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "sum", new List<object>[] {appliedAmounts}), RT.I(100m))}), RT.I(100m));
                List<object> logisticChargeAmount = RT.Call(context, "xs:decimal", new List<object>[] {roundedSum});
                if ((pcz == null)) {
                    pcz = new XFunc(nps.wbj);
                }
                return RT.ForEach(context, "logisticChargeAmount", logisticChargeAmount, pcz);
            }
        }
    }
}
