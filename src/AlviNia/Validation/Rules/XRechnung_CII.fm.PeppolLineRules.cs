/*
 * Evaluates XPath-style expressions over an XRechnung CII invoice tree, covering line allowance
 * and charge totals, price and quantity checks, empty-element detection, payment-reference
 * combinations and the seller VAT identifier requirement. Each method takes an EvalContext and
 * returns its result as a List<object>, either a node selection or a boolean built with RT.B. Many
 * small methods act as predicates or mapping steps for larger ones and are passed as XFunc
 * delegates. Each delegate is created on first use and cached in a field such as edc or edd, so
 * later evaluations reuse the same instance. Values such as quantity, chargesTotal or BT-89-path
 * come from context variables, not from arguments.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 618
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlviNia.Validation.Rules {
  internal partial class XRechnung_CII {
    internal sealed partial class fm {
      /// <summary>
      /// Sums one line's allowance amounts and rounds the sum to two decimals. It returns 0 when
      /// the line has no SpecifiedLineTradeSettlement/SpecifiedTradeAllowanceCharge whose indicator
      /// is "false". Otherwise each matching ActualAmount is converted by enl, summed, multiplied
      /// by 10 twice, rounded and divided by 100. Example: amounts 5.004 and 2.3 sum to 7.304,
      /// which becomes 730.4, rounds to 730 and yields 7.3.
      /// </summary>
      internal List<object> eni(EvalContext c87) {
        // The existence test here and the selection below use separate cached predicates (edc with
        // enj, edd with enk) that test the same condition.
        if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c87, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { edc ?? (edc = new XFunc(dzs.enj)) }))) {
          return RT.I(0m);
        }
        List<object> c88 = RT.Axis(RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c87, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { edd ?? (edd = new XFunc(dzs.enk)) }), c87, "child", "name", "ActualAmount", "ram", null);
        return RT.Arith("div", RT.Call(c87, "round", RT.Arith("*", RT.Arith("*", RT.Call(c87, "sum", RT.FilterStep(c88, c87, ede ?? (ede = new XFunc(dzs.enl)), null)), RT.I(10m)), RT.I(10m))), RT.I(100m));
      }
      /// <summary>
      /// Keeps an allowance/charge only when ChargeIndicator/Indicator equals "false" after
      /// whitespace normalization, so " false " also matches.
      /// </summary>
      internal List<object> enj(EvalContext c3) {
        return RT.Cmp("=", false, RT.Call(c3, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c3), c3, "child", "name", "ChargeIndicator", "ram", null), c3, "child", "name", "Indicator", "udt", null)), RT.S("false"));
      }
      /// <summary>
      /// Same test as enj, used by the ActualAmount selection in eni.
      /// </summary>
      internal List<object> enk(EvalContext c4) {
        return RT.Cmp("=", false, RT.Call(c4, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c4), c4, "child", "name", "ChargeIndicator", "ram", null), c4, "child", "name", "Indicator", "udt", null)), RT.S("false"));
      }
      /// <summary>
      /// Mapping step for eni that turns each ActualAmount into xs:decimal, so the sum is decimal.
      /// </summary>
      internal List<object> enl(EvalContext c5) {
        return RT.Call(c5, "xs:decimal", RT.Dot(c5));
      }
      /// <summary>
      /// Charge counterpart of eni, with the same existence check, sum and two-decimal rounding,
      /// but over entries whose indicator is "true". Example: charges 1.25 and 0.5 give 1.75, which
      /// is scaled to 175, rounds to 175 and is returned as 1.75.
      /// </summary>
      internal List<object> enm(EvalContext c90) {
        if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(c90), c90, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c90, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { edg ?? (edg = new XFunc(dzs.enn)) }))) {
          return RT.I(0m);
        }
        List<object> c91 = RT.Axis(RT.Axis(RT.Axis(RT.Dot(c90), c90, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c90, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { edh ?? (edh = new XFunc(dzs.eno)) }), c90, "child", "name", "ActualAmount", "ram", null);
        return RT.Arith("div", RT.Call(c90, "round", RT.Arith("*", RT.Arith("*", RT.Call(c90, "sum", RT.FilterStep(c91, c90, edi ?? (edi = new XFunc(dzs.enp)), null)), RT.I(10m)), RT.I(10m))), RT.I(100m));
      }
      /// <summary>
      /// Keeps entries whose normalized indicator is "true". It serves enm's existence check.
      /// </summary>
      internal List<object> enn(EvalContext c6) {
        return RT.Cmp("=", false, RT.Call(c6, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c6), c6, "child", "name", "ChargeIndicator", "ram", null), c6, "child", "name", "Indicator", "udt", null)), RT.S("true"));
      }
      /// <summary>
      /// Same test as enn, used for enm's ActualAmount selection.
      /// </summary>
      internal List<object> eno(EvalContext c7) {
        return RT.Cmp("=", false, RT.Call(c7, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c7), c7, "child", "name", "ChargeIndicator", "ram", null), c7, "child", "name", "Indicator", "udt", null)), RT.S("true"));
      }
      /// <summary>
      /// Converts each charge ActualAmount to xs:decimal before enm sums them.
      /// </summary>
      internal List<object> enp(EvalContext c8) {
        return RT.Call(c8, "xs:decimal", RT.Dot(c8));
      }
      /// <summary>
      /// Passes lineExtensionAmount, the computed amount quantity × (priceAmount div baseQuantity)
      /// + chargesTotal − allowancesTotal, and slackValue to u:slack, all read as context
      /// variables. Example: quantity 3, priceAmount 10, baseQuantity 2, chargesTotal 1 and
      /// allowancesTotal 0.5 give 3 × 5 + 1 − 0.5 = 15.5.
      /// </summary>
      internal List<object> enq(EvalContext c21) {
        return RT.Call(c21, "u:slack", RT.Var(c21, "lineExtensionAmount"), RT.Arith("-", RT.Arith("+", RT.Arith("*", RT.Var(c21, "quantity"), RT.Arith("div", RT.Var(c21, "priceAmount"), RT.Var(c21, "baseQuantity"))), RT.Var(c21, "chargesTotal")), RT.Var(c21, "allowancesTotal")), RT.Var(c21, "slackValue"));
      }
      /// <summary>
      /// An implication written as a conditional. When the line settlement has an
      /// AdditionalReferencedDocument, at least one of their TypeCode values must equal "130". With
      /// none present the result is true.
      /// </summary>
      internal List<object> enr(EvalContext c24) {
        return RT.B(!RT.EBV(RT.Call(c24, "not", RT.Axis(RT.Axis(RT.Dot(c24), c24, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c24, "child", "name", "AdditionalReferencedDocument", "ram", null))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c24), c24, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c24, "child", "name", "AdditionalReferencedDocument", "ram", null), c24, "child", "name", "TypeCode", "ram", null), RT.S("130"))) : true);
      }
      /// <summary>
      /// Selects every NetPriceProductTradePrice and GrossPriceProductTradePrice anywhere in the
      /// document, searching from the root.
      /// </summary>
      internal List<object> ens(EvalContext c26) {
        return RT.Union(RT.Axis(RT.Axis(RT.Root(c26), c26, "descendant-or-self", "kind", "node", "", null), c26, "child", "name", "NetPriceProductTradePrice", "ram", null), RT.Axis(RT.Axis(RT.Root(c26), c26, "descendant-or-self", "kind", "node", "", null), c26, "child", "name", "GrossPriceProductTradePrice", "ram", null));
      }
      /// <summary>
      /// True when the price has no BasisQuantity. Otherwise BasisQuantity read as xs:decimal must
      /// be greater than 0, so 0 or a negative quantity fails.
      /// </summary>
      internal List<object> ent(EvalContext c30) {
        return RT.B(!RT.EBV(RT.Call(c30, "not", RT.Axis(RT.Dot(c30), c30, "child", "name", "BasisQuantity", "ram", null))) ? RT.EBV(RT.Cmp(">", false, RT.Call(c30, "xs:decimal", RT.Axis(RT.Dot(c30), c30, "child", "name", "BasisQuantity", "ram", null)), RT.I(0))) : true);
      }
      /// <summary>
      /// Selects BasisQuantity under every net and gross price, but only where it carries a
      /// unitCode attribute (predicates env and enw).
      /// </summary>
      internal List<object> enu(EvalContext c33) {
        return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c33), c33, "descendant-or-self", "kind", "node", "", null), c33, "child", "name", "NetPriceProductTradePrice", "ram", null), c33, "child", "name", "BasisQuantity", "ram", new XFunc[] { edo ?? (edo = new XFunc(dzs.env)) }), RT.Axis(RT.Axis(RT.Axis(RT.Root(c33), c33, "descendant-or-self", "kind", "node", "", null), c33, "child", "name", "GrossPriceProductTradePrice", "ram", null), c33, "child", "name", "BasisQuantity", "ram", new XFunc[] { edp ?? (edp = new XFunc(dzs.enw)) }));
      }
      /// <summary>
      /// Predicate for enu that is non-empty when the context node has a unitCode attribute.
      /// </summary>
      internal List<object> env(EvalContext c9) {
        return RT.Axis(RT.Dot(c9), c9, "attribute", "name", "unitCode", "", null);
      }
      /// <summary>
      /// Same attribute test as env, for the gross-price branch of enu.
      /// </summary>
      internal List<object> enw(EvalContext c10) {
        return RT.Axis(RT.Dot(c10), c10, "attribute", "name", "unitCode", "", null);
      }
      /// <summary>
      /// Starting at a BasisQuantity, three parent steps climb through price and line agreement to
      /// the line item, then descend to SpecifiedLineTradeDelivery/BilledQuantity. It is true when
      /// that unitCode equals the BasisQuantity's own. If the nesting differs, the path selects
      /// nothing and the comparison is false.
      /// </summary>
      internal List<object> enx(EvalContext c35) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c35), c35, "attribute", "name", "unitCode", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c35), c35, "parent", "kind", "node", "", null), c35, "parent", "kind", "node", "", null), c35, "parent", "kind", "node", "", null), c35, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c35, "child", "name", "BilledQuantity", "ram", null), c35, "attribute", "name", "unitCode", "", null));
      }
      /// <summary>
      /// Selects every element in the document that passes enz. The union with an empty sequence
      /// adds nothing.
      /// </summary>
      internal List<object> eny(EvalContext c37) {
        return RT.Union(RT.Axis(RT.Axis(RT.Root(c37), c37, "descendant-or-self", "kind", "node", "", null), c37, "child", "name", "*", "*", new XFunc[] { eds ?? (eds = new XFunc(dzs.enz)) }), RT.Empty());
      }
      /// <summary>
      /// True for an element with no child elements and blank normalized text, unless its name is
      /// ram:ApplicableHeaderTradeDelivery. The name test compares the prefixed name, so it depends
      /// on the prefix being exactly "ram".
      /// </summary>
      internal List<object> enz(EvalContext c13) {
        return RT.B(RT.EBV(RT.Call(c13, "not", RT.Cmp("=", false, RT.Call(c13, "name"), RT.S("ram:ApplicableHeaderTradeDelivery")))) && RT.EBV(RT.Call(c13, "not", RT.Axis(RT.Dot(c13), c13, "child", "name", "*", "*", null))) ? RT.EBV(RT.Call(c13, "not", RT.Call(c13, "normalize-space"))) : false);
      }
      /// <summary>
      /// Always yields false(), so any check built on it fails whenever it is evaluated.
      /// </summary>
      internal List<object> eoa(EvalContext c14) {
        return RT.Call(c14, "false");
      }
      /// <summary>
      /// Selects the gross price of each line item, reached through rsm:SupplyChainTradeTransaction
      /// from anywhere in the document.
      /// </summary>
      internal List<object> eob(EvalContext c44) {
        return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c44), c44, "descendant-or-self", "kind", "node", "", null), c44, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c44, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c44, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c44, "child", "name", "GrossPriceProductTradePrice", "ram", null), RT.Empty());
      }
      /// <summary>
      /// When AppliedTradeAllowanceCharge/ActualAmount exists, its ChargeIndicator/Indicator must
      /// equal "false", otherwise the result is true. Unlike enj, no whitespace normalization is
      /// applied, so " false" does not match.
      /// </summary>
      internal List<object> eoc(EvalContext c46) {
        return RT.B(!RT.EBV(RT.Call(c46, "not", RT.Axis(RT.Axis(RT.Dot(c46), c46, "child", "name", "AppliedTradeAllowanceCharge", "ram", null), c46, "child", "name", "ActualAmount", "ram", null))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c46), c46, "child", "name", "AppliedTradeAllowanceCharge", "ram", null), c46, "child", "name", "ChargeIndicator", "ram", null), c46, "child", "name", "Indicator", "udt", null), RT.S("false"))) : true);
      }
      /// <summary>
      /// For a gross price with a ChargeAmount, the sibling net price ChargeAmount must equal the
      /// gross ChargeAmount minus u:decimalOrZero of the ActualAmount filtered by eoe. Example:
      /// gross 100 and allowance 10 require a net of 90. Without a ChargeAmount the result is true.
      /// </summary>
      internal List<object> eod(EvalContext c48) {
        return RT.B(!RT.EBV(RT.Call(c48, "not", RT.Axis(RT.Dot(c48), c48, "child", "name", "ChargeAmount", "ram", null))) ? RT.EBV(RT.Cmp("=", false, RT.Call(c48, "xs:decimal", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c48), c48, "parent", "kind", "node", "", null), c48, "child", "name", "NetPriceProductTradePrice", "ram", null), c48, "child", "name", "ChargeAmount", "ram", null)), RT.Arith("-", RT.Call(c48, "xs:decimal", RT.Axis(RT.Dot(c48), c48, "child", "name", "ChargeAmount", "ram", null)), RT.Call(c48, "u:decimalOrZero", RT.Axis(RT.Axis(RT.Dot(c48), c48, "child", "name", "AppliedTradeAllowanceCharge", "ram", null), c48, "child", "name", "ActualAmount", "ram", new XFunc[] { edx ?? (edx = new XFunc(dzs.eoe)) }))))) : true);
      }
      /// <summary>
      /// Predicate for eod that always yields the number 1.
      /// </summary>
      internal List<object> eoe(EvalContext c51) {
        return RT.I(1m);
      }
      /// <summary>
      /// Selects the root rsm:CrossIndustryInvoice element. The empty union adds nothing.
      /// </summary>
      internal List<object> eog(EvalContext c54) {
        return RT.Union(RT.Axis(RT.Root(c54), c54, "child", "name", "CrossIndustryInvoice", "rsm", null), RT.Empty());
      }
      /// <summary>
      /// Path from the invoice element to DirectDebitMandateID under the header payment terms.
      /// </summary>
      internal List<object> eoh(EvalContext c58) {
        return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c58), c58, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c58, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c58, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c58, "child", "name", "DirectDebitMandateID", "ram", null);
      }
      /// <summary>
      /// Path from the invoice element to the header settlement CreditorReferenceID.
      /// </summary>
      internal List<object> eoi(EvalContext c59) {
        return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c59), c59, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c59, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c59, "child", "name", "CreditorReferenceID", "ram", null);
      }
      /// <summary>
      /// Path to the IBANID of the payer's debtor account under each header payment means.
      /// </summary>
      internal List<object> eoj(EvalContext c60) {
        return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c60), c60, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c60, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c60, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c60, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c60, "child", "name", "IBANID", "ram", null);
      }
      /// <summary>
      /// True only when BT-89-path, BT-90-path and BT-91-path together form an empty sequence.
      /// </summary>
      internal List<object> eok(EvalContext c66) {
        return RT.Call(c66, "not", RT.Call(c66, "exists", RT.Seq(RT.Var(c66, "BT-89-path"), RT.Var(c66, "BT-90-path"), RT.Var(c66, "BT-91-path"))));
      }
      /// <summary>
      /// True when BT-90-path is set together with BT-89-path or BT-91-path, or when
      /// BG-19-not-existing holds. Because &amp;&amp; binds tighter than ||, that flag alone
      /// suffices. Example: only BT-89 and BT-91 present with the flag false gives false.
      /// </summary>
      internal List<object> eol(EvalContext c69) {
        return RT.B((RT.EBV(RT.Var(c69, "BT-89-path")) || RT.EBV(RT.Var(c69, "BT-91-path"))) && RT.EBV(RT.Var(c69, "BT-90-path")) || RT.EBV(RT.Var(c69, "BG-19-not-existing")));
      }
      /// <summary>
      /// Mirror of eol, with BT-91-path as the required member and BT-89-path or BT-90-path as the
      /// alternatives.
      /// </summary>
      internal List<object> eom(EvalContext c70) {
        return RT.B((RT.EBV(RT.Var(c70, "BT-89-path")) || RT.EBV(RT.Var(c70, "BT-90-path"))) && RT.EBV(RT.Var(c70, "BT-91-path")) || RT.EBV(RT.Var(c70, "BG-19-not-existing")));
      }
      /// <summary>
      /// Selects each header SpecifiedTradeSettlementPaymentMeans.
      /// </summary>
      internal List<object> eon(EvalContext c72) {
        return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c72), c72, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c72, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c72, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null);
      }
      /// <summary>
      /// Selects BuyerReference elements whose text is not blank, as decided by eop.
      /// </summary>
      internal List<object> eoo(EvalContext c76) {
        return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c76), c76, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c76, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c76, "child", "name", "BuyerReference", "ram", new XFunc[] { eeh ?? (eeh = new XFunc(dzs.eop)) });
      }
      /// <summary>
      /// Evaluates boolean(normalize-space(.)), which is false for empty or whitespace-only text
      /// and true otherwise.
      /// </summary>
      internal List<object> eop(EvalContext c79) {
        return RT.Call(c79, "boolean", RT.Call(c79, "normalize-space", RT.Dot(c79)));
      }
      /// <summary>
      /// Requires a qualifying seller tax ID or a tax representative when VAT is in use. lineVat is
      /// true when any line ApplicableTradeTax has TypeCode "VAT" and any CategoryCode is in S, Z,
      /// E, AE, K, G, L or M. These are general comparisons, so the two matches may come from
      /// different tax entries.
      /// </summary>
      internal List<object> eoq(EvalContext c80) {
        bool lineVat = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c80, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c80, "child", "name", "ApplicableTradeTax", "ram", null), c80, "child", "name", "TypeCode", "ram", null), RT.S("VAT"))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c80, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c80, "child", "name", "ApplicableTradeTax", "ram", null), c80, "child", "name", "CategoryCode", "ram", null), RT.Seq(RT.S("S"), RT.S("Z"), RT.S("E"), RT.S("AE"), RT.S("K"), RT.S("G"), RT.S("L"), RT.S("M")))) : false;
        // True without further evaluation when lineVat holds. Otherwise it compares the string
        // value of each header allowance/charge CategoryTradeTax with "VAT" and checks its
        // CategoryCode against the same list.
        bool allowanceVat = !lineVat ? (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c80, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), c80, "child", "name", "CategoryTradeTax", "ram", null), RT.S("VAT"))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c80, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), c80, "child", "name", "CategoryTradeTax", "ram", null), c80, "child", "name", "CategoryCode", "ram", null), RT.Seq(RT.S("S"), RT.S("Z"), RT.S("E"), RT.S("AE"), RT.S("K"), RT.S("G"), RT.S("L"), RT.S("M")))) : false) : true;
        // vatUsed ends true when either the line check or the allowance check succeeded. When
        // allowanceVat is false, the line check is evaluated again.
        bool vatUsed = !allowanceVat ? (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c80, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c80, "child", "name", "ApplicableTradeTax", "ram", null), c80, "child", "name", "TypeCode", "ram", null), RT.S("VAT"))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c80, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c80, "child", "name", "ApplicableTradeTax", "ram", null), c80, "child", "name", "CategoryCode", "ram", null), RT.Seq(RT.S("S"), RT.S("Z"), RT.S("E"), RT.S("AE"), RT.S("K"), RT.S("G"), RT.S("L"), RT.S("M")))) : false) : true;
        // When vatUsed holds, the result is true if any seller SpecifiedTaxRegistration/ID passes
        // both eor and eos, or if a SellerTaxRepresentativeTradeParty exists. When vatUsed is
        // false, the result is true.
        return RT.B(!RT.EBV(RT.Call(c80, "not", RT.B(vatUsed))) ? RT.EBV(RT.Seq(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c80, "child", "name", "SellerTradeParty", "ram", null), c80, "child", "name", "SpecifiedTaxRegistration", "ram", null), c80, "child", "name", "ID", "ram", new XFunc[] { eej ?? (eej = new XFunc(dzs.eor)), eek ?? (eek = new XFunc(dzs.eos)) }), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c80), c80, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c80, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c80, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null))) : true);
      }
      /// <summary>
      /// True when the normalized schemeID is "VA" or "FC", with "FC" tested only after "VA" fails.
      /// An ID without schemeID gives false.
      /// </summary>
      internal List<object> eor(EvalContext c82) {
        return RT.B(!RT.EBV(RT.Cmp("=", false, RT.Call(c82, "normalize-space", RT.Axis(RT.Dot(c82), c82, "attribute", "name", "schemeID", "", null)), RT.S("VA"))) ? RT.EBV(RT.Cmp("=", false, RT.Call(c82, "normalize-space", RT.Axis(RT.Dot(c82), c82, "attribute", "name", "schemeID", "", null)), RT.S("FC"))) : true);
      }
    }
  }
}
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 618
