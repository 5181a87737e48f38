/*
 * Evaluates compiled XPath-style expressions over a CrossIndustryInvoice tree, each method taking
 * an EvalContext and returning its result as a List<object>. Most methods are predicates or steps
 * that other methods pass as XFunc delegates; each delegate is built on first use and kept in a
 * field, so later evaluations reuse it. One chain binds variables in turn: lsj binds nbLineItems
 * and continues in lsm, which binds nbAllowancesOrCharges and continues in lsp, then lst, which
 * ends in the tolerance comparison in lsw. The variables rate, exempReasonCode, exempReasonText,
 * basisAmount and the BT amounts must already be bound in the context, since nothing here sets
 * them. The remaining methods select header settlement nodes and test billing period dates and
 * allowance amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules {
    internal partial class FX_BASIC : CompiledRuleSet {
        internal sealed partial class fq {
            /// <summary>
            /// Tests the context node as a charge (ChargeIndicator/Indicator equal to true()) whose
            /// CategoryTradeTax has code "Z", a decimal rate equal to $rate, and an exemption
            /// reason code and reason text that, after normalize-space, equal $exempReasonCode and
            /// $exempReasonText. The &amp;&amp; chain stops at the first false test, so later paths
            /// are not evaluated for nodes that fail early.
            /// </summary>
            internal List<object> lsg(EvalContext c84) {
                return RT.B(
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c84), c84, "child", "name", "ChargeIndicator", "ram", null), c84, "child", "name", "Indicator", "udt", null), RT.Call(c84, "true"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c84), c84, "child", "name", "CategoryTradeTax", "ram", null), c84, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c84), c84, "child", "name", "CategoryTradeTax", "ram", null), c84, jru != null ? jru : jru = new XFunc(jpd.lsh), null), RT.Var(c84, "rate"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c84, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c84), c84, "child", "name", "CategoryTradeTax", "ram", null), c84, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c84, "exempReasonCode"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c84, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c84), c84, "child", "name", "CategoryTradeTax", "ram", null), c84, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c84, "exempReasonText")))
                );
            }

            /// <summary>
            /// Step used by lsg: converts the current CategoryTradeTax's RateApplicablePercent to
            /// xs:decimal, so "20" and "20.00" both compare equal to a decimal $rate of 20.
            /// </summary>
            internal List<object> lsh(EvalContext c85) {
                return RT.Call(c85, "xs:decimal", RT.Axis(RT.Dot(c85), c85, "child", "name", "RateApplicablePercent", "ram", null));
            }

            /// <summary>
            /// Converts the context node's ActualAmount child to xs:decimal.
            /// </summary>
            internal List<object> lsi(EvalContext c86) {
                return RT.Call(c86, "xs:decimal", RT.Axis(RT.Dot(c86), c86, "child", "name", "ActualAmount", "ram", null));
            }

            /// <summary>
            /// Counts the line items that pass lsk, converts the count to xs:decimal, binds it as
            /// nbLineItems and evaluates lsm with that binding. The count yields one value, so the
            /// continuation runs once; with no matching lines it is bound to 0.
            /// </summary>
            internal List<object> lsj(EvalContext c70) {
                return RT.ForEach(
                    c70,
                    "nbLineItems",
                    RT.Call(c70, "xs:decimal", RT.Call(c70, "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(c70), c70, "child", "name", "CrossIndustryInvoice", "rsm", null), c70, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c70, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", jry != null ? jry : jry = new XFunc(jpd.lsk)))), jsj != null ? jsj : jsj = new XFunc(jpd.lsm)
                );
            }

            /// <summary>
            /// Line-item filter for lsj: the item's SpecifiedLineTradeSettlement/ApplicableTradeTax
            /// must have category "Z", a decimal rate equal to $rate, and normalized exemption
            /// reason code and text equal to the bound variables. Every test goes through the same
            /// two-level path under the line settlement.
            /// </summary>
            internal List<object> lsk(EvalContext c82) {
                return RT.B(
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c82), c82, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c82, "child", "name", "ApplicableTradeTax", "ram", null), c82, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(c82), c82, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c82, "child", "name", "ApplicableTradeTax", "ram", null), c82, jrx != null ? jrx : jrx = new XFunc(jpd.lsl), null), RT.Var(c82, "rate"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c82, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c82), c82, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c82, "child", "name", "ApplicableTradeTax", "ram", null), c82, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c82, "exempReasonCode"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c82, "normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c82), c82, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c82, "child", "name", "ApplicableTradeTax", "ram", null), c82, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c82, "exempReasonText")))
                );
            }

            /// <summary>
            /// Per-tax step for lsk that yields the decimal rate of one ApplicableTradeTax.
            /// </summary>
            internal List<object> lsl(EvalContext c83) {
                return RT.Call(c83, "xs:decimal", RT.Axis(RT.Dot(c83), c83, "child", "name", "RateApplicablePercent", "ram", null));
            }

            /// <summary>
            /// Binds nbAllowancesOrCharges to the count of header SpecifiedTradeAllowanceCharge
            /// elements that pass lsn, then continues in lsp. lsn does not test ChargeIndicator, so
            /// allowances and charges are counted together.
            /// </summary>
            internal List<object> lsm(EvalContext c71) {
                return RT.ForEach(
                    c71,
                    "nbAllowancesOrCharges",
                    RT.Call(c71, "xs:decimal", RT.Call(c71, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c71), c71, "child", "name", "CrossIndustryInvoice", "rsm", null), c71, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c71, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c71, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", jsa != null ? jsa : jsa = new XFunc(jpd.lsn)))), jsi != null ? jsi : jsi = new XFunc(jpd.lsp)
                );
            }

            /// <summary>
            /// Same category, rate and exemption tests as lsg, applied to a header allowance or
            /// charge, but without the ChargeIndicator condition.
            /// </summary>
            internal List<object> lsn(EvalContext c80) {
                return RT.B(
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "CategoryTradeTax", "ram", null), c80, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c80), c80, "child", "name", "CategoryTradeTax", "ram", null), c80, jrz != null ? jrz : jrz = new XFunc(jpd.lso), null), RT.Var(c80, "rate"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c80, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "CategoryTradeTax", "ram", null), c80, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c80, "exempReasonCode"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c80, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "CategoryTradeTax", "ram", null), c80, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c80, "exempReasonText")))
                );
            }

            /// <summary>
            /// Rate step for lsn, converting RateApplicablePercent to xs:decimal.
            /// </summary>
            internal List<object> lso(EvalContext c81) {
                return RT.Call(c81, "xs:decimal", RT.Axis(RT.Dot(c81), c81, "child", "name", "RateApplicablePercent", "ram", null));
            }

            /// <summary>
            /// Binds logisticChargeAmount to the sum of AppliedAmount over the logistics charges
            /// that pass lsq, rounded to two decimals by round(sum*100) div 100. For example, a sum
            /// of 12.345 gives 1234.5, which rounds to 1235 and becomes 12.35. With no matching
            /// charges, sum gives 0. Evaluation continues in lst.
            /// </summary>
            internal List<object> lsp(EvalContext c72) {
                return RT.ForEach(
                    c72,
                    "logisticChargeAmount",
                    RT.Call(c72, "xs:decimal", RT.Arith("div", RT.Call(c72, "round", RT.Arith("*", RT.Call(c72, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c72), c72, "child", "name", "CrossIndustryInvoice", "rsm", null), c72, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c72, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c72, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", jsc != null ? jsc : jsc = new XFunc(jpd.lsq)), c72, jsd != null ? jsd : jsd = new XFunc(jpd.lss), null)), RT.I(100))), RT.I(100))), jsh != null ? jsh : jsh = new XFunc(jpd.lst)
                );
            }

            /// <summary>
            /// Logistics charge filter: its AppliedTradeTax must have category "Z", the bound
            /// decimal rate, and normalized exemption code and text equal to the bound variables.
            /// </summary>
            internal List<object> lsq(EvalContext c77) {
                return RT.B(
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c77), c77, "child", "name", "AppliedTradeTax", "ram", null), c77, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c77), c77, "child", "name", "AppliedTradeTax", "ram", null), c77, jsb != null ? jsb : jsb = new XFunc(jpd.lsr), null), RT.Var(c77, "rate"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c77, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c77), c77, "child", "name", "AppliedTradeTax", "ram", null), c77, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c77, "exempReasonCode"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c77, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c77), c77, "child", "name", "AppliedTradeTax", "ram", null), c77, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c77, "exempReasonText")))
                );
            }

            /// <summary>
            /// Rate step for lsq on one AppliedTradeTax.
            /// </summary>
            internal List<object> lsr(EvalContext c78) {
                return RT.Call(c78, "xs:decimal", RT.Axis(RT.Dot(c78), c78, "child", "name", "RateApplicablePercent", "ram", null));
            }

            /// <summary>
            /// Maps each filtered logistics charge to its AppliedAmount as xs:decimal, giving the
            /// values that lsp sums.
            /// </summary>
            internal List<object> lss(EvalContext c79) {
                return RT.Call(c79, "xs:decimal", RT.Axis(RT.Dot(c79), c79, "child", "name", "AppliedAmount", "ram", null));
            }

            /// <summary>
            /// Binds nblogisticCharge to the number of logistics charges that pass lsu, then
            /// evaluates the final comparison in lsw. lsu applies the same tests as lsq, so this
            /// count and lsp's sum cover the same set of charges.
            /// </summary>
            internal List<object> lst(EvalContext c73) {
                return RT.ForEach(
                    c73,
                    "nblogisticCharge",
                    RT.Call(c73, "xs:decimal", RT.Call(c73, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c73), c73, "child", "name", "CrossIndustryInvoice", "rsm", null), c73, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c73, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c73, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", jsf != null ? jsf : jsf = new XFunc(jpd.lsu)))), jsg != null ? jsg : jsg = new XFunc(jpd.lsw)
                );
            }

            /// <summary>
            /// Filter identical in its tests to lsq, held as its own delegate for the count in lst.
            /// </summary>
            internal List<object> lsu(EvalContext c75) {
                return RT.B(
                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c75), c75, "child", "name", "AppliedTradeTax", "ram", null), c75, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c75), c75, "child", "name", "AppliedTradeTax", "ram", null), c75, jse != null ? jse : jse = new XFunc(jpd.lsv), null), RT.Var(c75, "rate"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c75, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c75), c75, "child", "name", "AppliedTradeTax", "ram", null), c75, "child", "name", "ExemptionReasonCode", "ram", null)), RT.Var(c75, "exempReasonCode"))) &&
                    RT.EBV(RT.Cmp("=", false, RT.Call(c75, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c75), c75, "child", "name", "AppliedTradeTax", "ram", null), c75, "child", "name", "ExemptionReason", "ram", null)), RT.Var(c75, "exempReasonText")))
                );
            }

            /// <summary>
            /// Rate step for lsu.
            /// </summary>
            internal List<object> lsv(EvalContext c76) {
                return RT.Call(c76, "xs:decimal", RT.Axis(RT.Dot(c76), c76, "child", "name", "RateApplicablePercent", "ram", null));
            }

            /// <summary>
            /// Final test of the chain: abs(basisAmount - calculatedAmountBT131 +
            /// allowancesAmountBT92 - chargesAmountBT99 - logisticChargeAmount) must not exceed
            /// 0.01 for each counted item. For example, with 3 lines, 1 allowance or charge and 0
            /// logistics charges the limit is 0.04, so a basis of 100.00 against a calculated
            /// amount of 100.03 (gap 0.03) passes. When all counts are zero the limit is 0, so any
            /// gap fails.
            /// </summary>
            internal List<object> lsw(EvalContext c74) {
                return RT.Cmp("<=", true, RT.Call(c74, "abs", RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c74, "basisAmount"), RT.Var(c74, "calculatedAmountBT131")), RT.Var(c74, "allowancesAmountBT92")), RT.Var(c74, "chargesAmountBT99")), RT.Var(c74, "logisticChargeAmount"))), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c74, "nbLineItems"), RT.Var(c74, "nbAllowancesOrCharges")), RT.Var(c74, "nblogisticCharge"))));
            }

            /// <summary>
            /// Selects every BillingSpecifiedPeriod under an ApplicableHeaderTradeSettlement
            /// anywhere in the document. The union with an empty sequence only puts the selected
            /// nodes through union handling.
            /// </summary>
            internal List<object> lsx(EvalContext c93) {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c93), c93, "descendant-or-self", "kind", "node", "", null), c93, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c93, "child", "name", "BillingSpecifiedPeriod", "ram", null), RT.Empty());
            }

            /// <summary>
            /// A period passes when the end DateTimeString is &gt;= the start DateTimeString, or
            /// when either EndDateTime or StartDateTime is absent. Only DateTimeString elements
            /// whose format attribute equals "102" take part in the comparison. When both dates
            /// exist but one fails that filter, the first branch has no node on that side and the
            /// result depends on the comparison alone.
            /// </summary>
            internal List<object> lsy(EvalContext c94) {
                return RT.B(
                    RT.EBV(RT.Cmp(">=", false, RT.Axis(RT.Axis(RT.Dot(c94), c94, "child", "name", "EndDateTime", "ram", null), c94, "child", "name", "DateTimeString", "udt", jst != null ? jst : jst = new XFunc(jpd.lsz)), RT.Axis(RT.Axis(RT.Dot(c94), c94, "child", "name", "StartDateTime", "ram", null), c94, "child", "name", "DateTimeString", "udt", jsu != null ? jsu : jsu = new XFunc(jpd.lta)))) ||
                    RT.EBV(RT.Call(c94, "not", RT.Axis(RT.Dot(c94), c94, "child", "name", "EndDateTime", "ram", null))) ||
                    RT.EBV(RT.Call(c94, "not", RT.Axis(RT.Dot(c94), c94, "child", "name", "StartDateTime", "ram", null)))
                );
            }

            /// <summary>
            /// Format filter for the end date string in lsy.
            /// </summary>
            internal List<object> lsz(EvalContext c95) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c95), c95, "attribute", "name", "format", "", null), RT.S("102"));
            }

            /// <summary>
            /// Same format filter, applied to the start date string.
            /// </summary>
            internal List<object> lta(EvalContext c96) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c96), c96, "attribute", "name", "format", "", null), RT.S("102"));
            }

            /// <summary>
            /// True when the period has at least one of StartDateTime or EndDateTime.
            /// </summary>
            internal List<object> ltb(EvalContext c97) {
                return RT.B(RT.EBV(RT.Axis(RT.Dot(c97), c97, "child", "name", "StartDateTime", "ram", null)) || RT.EBV(RT.Axis(RT.Dot(c97), c97, "child", "name", "EndDateTime", "ram", null)));
            }

            /// <summary>
            /// Selects the ChargeIndicator nodes of header allowance or charge elements whose
            /// Indicator text is exactly "false". The methods below start from such a node and
            /// climb to its parent element.
            /// </summary>
            internal List<object> ltc(EvalContext c98) {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c98), c98, "descendant-or-self", "kind", "node", "", null), c98, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c98, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), c98, "child", "name", "ChargeIndicator", "ram", jsx != null ? jsx : jsx = new XFunc(jpd.ltd)), RT.Empty());
            }

            /// <summary>
            /// Compares the Indicator text as a string, so only the literal "false" matches.
            /// </summary>
            internal List<object> ltd(EvalContext c99) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c99), c99, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// From a ChargeIndicator, steps to its parent and returns the sibling ActualAmount
            /// elements.
            /// </summary>
            internal List<object> lte(EvalContext c100) {
                return RT.Axis(RT.Axis(RT.Dot(c100), c100, "parent", "kind", "node", "", null), c100, "child", "name", "ActualAmount", "ram", null);
            }

            /// <summary>
            /// Returns the CategoryCode of the parent's CategoryTradeTax entries whose TypeCode
            /// passes ltg.
            /// </summary>
            internal List<object> ltf(EvalContext c101) {
                return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c101), c101, "parent", "kind", "node", "", null), c101, "child", "name", "CategoryTradeTax", "ram", jta != null ? jta : jta = new XFunc(jpd.ltg)), c101, "child", "name", "CategoryCode", "ram", null);
            }

            /// <summary>
            /// Upper-cases TypeCode before comparing, so "vat" and "Vat" also match "VAT".
            /// </summary>
            internal List<object> ltg(EvalContext c102) {
                return RT.Cmp("=", false, RT.Call(c102, "upper-case", RT.Axis(RT.Dot(c102), c102, "child", "name", "TypeCode", "ram", null)), RT.S("VAT"));
            }

            /// <summary>
            /// True when the parent allowance element has a Reason or a ReasonCode child.
            /// </summary>
            internal List<object> lth(EvalContext c103) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c103), c103, "parent", "kind", "node", "", null), c103, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c103), c103, "parent", "kind", "node", "", null), c103, "child", "name", "ReasonCode", "ram", null)));
            }

            /// <summary>
            /// Constant predicate that always yields true().
            /// </summary>
            internal List<object> lti(EvalContext c104) {
                return RT.Call(c104, "true");
            }

            /// <summary>
            /// Same Reason-or-ReasonCode test as lth, kept as a separate delegate.
            /// </summary>
            internal List<object> ltj(EvalContext c105) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c105), c105, "parent", "kind", "node", "", null), c105, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c105), c105, "parent", "kind", "node", "", null), c105, "child", "name", "ReasonCode", "ram", null)));
            }

            /// <summary>
            /// Checks that the first ActualAmount of the parent has at most two digits after the
            /// first ".". For example, "10.125" leaves "125" (length 3) and fails, while "10" has
            /// no "." so substring-after gives "" (length 0) and passes.
            /// </summary>
            internal List<object> ltk(EvalContext c106) {
                return RT.Cmp("<=", false, RT.Call(c106, "string-length", RT.Call(c106, "substring-after", RT.Axis(RT.Axis(RT.Dot(c106), c106, "parent", "kind", "node", "", null), c106, "child", "name", "ActualAmount", "ram", jtf != null ? jtf : jtf = new XFunc(jpd.ltl)), RT.S("."))), RT.I(2));
            }

            /// <summary>
            /// A numeric predicate of 1 keeps only the first ActualAmount, by position.
            /// </summary>
            internal List<object> ltl(EvalContext c107) {
                return RT.I(1);
            }

            /// <summary>
            /// Applies the same two-digit limit as ltk to the parent's BasisAmount, without
            /// restricting it to the first element.
            /// </summary>
            internal List<object> ltm(EvalContext c108) {
                return RT.Cmp("<=", false, RT.Call(c108, "string-length", RT.Call(c108, "substring-after", RT.Axis(RT.Axis(RT.Dot(c108), c108, "parent", "kind", "node", "", null), c108, "child", "name", "BasisAmount", "ram", null), RT.S("."))), RT.I(2));
            }
        }
    }
}
