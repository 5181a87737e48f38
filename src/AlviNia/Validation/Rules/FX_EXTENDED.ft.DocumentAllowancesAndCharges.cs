/*
 * Holds rule expressions for a trade-invoice XML document, each written as nested RT calls over an
 * EvalContext that return a List<Object>. Some methods select, from the document root, the nodes a
 * rule applies to. Others are tests or values evaluated with one of those nodes as the context
 * item. Predicate helpers are wrapped in XFunc delegates, stored in fields such as pht or pjk on
 * first use and reused afterwards. Several tests read context variables such as rate, basisAmount
 * or nbLineItems, so those must be bound before evaluation.
 */
namespace AlviNia.Validation.Rules {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.XPath;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Runtime.CompilerServices;
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
            /// <summary>
            /// Holds only when all four conjuncts hold. The AppliedTradeTax CategoryCode must be
            /// "Z", the decimal rate must match $rate, and the space-normalised ExemptionReasonCode
            /// and ExemptionReason must match $exempReasonCode and $exempReasonText. C# &amp;&amp;
            /// stops at the first failing part, so later lookups are skipped once an earlier one is
            /// false.
            /// </summary>
            internal List<Object> wgg(EvalContext c1127) {
              return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1127), c1127, "child", "name", "AppliedTradeTax", "ram"), c1127, "child", "name", "CategoryCode", "ram"), RT.S("Z")))
                && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c1127), c1127, "child", "name", "AppliedTradeTax", "ram"), c1127, pht ?? (pht = new XFunc(nps.wgh)), null), RT.Var(c1127, "rate")))
                && RT.EBV(RT.Cmp("=", false, RT.Call(c1127, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c1127), c1127, "child", "name", "AppliedTradeTax", "ram"), c1127, "child", "name", "ExemptionReasonCode", "ram")), RT.Var(c1127, "exempReasonCode")))
                && RT.EBV(RT.Cmp("=", false, RT.Call(c1127, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c1127), c1127, "child", "name", "AppliedTradeTax", "ram"), c1127, "child", "name", "ExemptionReason", "ram")), RT.Var(c1127, "exempReasonText"))));
            }
            
            /// <summary>
            /// Step expression handed to FilterStep in wgg. It converts the RateApplicablePercent
            /// child to xs:decimal, so the comparison with $rate works on numbers rather than text.
            /// </summary>
            internal List<Object> wgh(EvalContext c1128) {
              return RT.Call(c1128, "xs:decimal", RT.Axis(RT.Dot(c1128), c1128, "child", "name", "RateApplicablePercent", "ram"));
            }
            
            /// <summary>
            /// Tolerance check, evaluated left to right as abs(((basis - BT131) + BT92) - BT99 -
            /// logistic) &lt;= 0.01 * (lines + allowancesOrCharges + logisticCharges). Example: 3
            /// lines, 1 allowance or charge and no logistic charge give a tolerance of 0.04. Basis
            /// 100.03, BT131 90.00, BT92 0, BT99 10.00 and logistic 0 leave 0.03, which passes.
            /// </summary>
            internal List<Object> wgi(EvalContext c1126) {
              return RT.Cmp("<=", true, RT.Call(c1126, "abs", RT.Arith("-",RT.Arith("-",RT.Arith("+",RT.Arith("-",RT.Var(c1126, "basisAmount"),RT.Var(c1126, "calculatedAmountBT131")),RT.Var(c1126, "allowancesAmountBT92")),RT.Var(c1126, "chargesAmountBT99")),RT.Var(c1126, "logisticChargeAmount"))),RT.Arith("*",RT.D(0.01m),RT.Arith("+",RT.Arith("+",RT.Var(c1126, "nbLineItems"),RT.Var(c1126, "nbAllowancesOrCharges")),RT.Var(c1126, "nblogisticCharge"))));
            }
            
            /// <summary>
            /// Selects every BillingSpecifiedPeriod under an ApplicableHeaderTradeSettlement
            /// anywhere in the document.
            /// </summary>
            internal List<Object> wgj(EvalContext c1146) {
              return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1146), c1146, "descendant-or-self", "kind", "node", ""), c1146, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c1146, "child", "name", "BillingSpecifiedPeriod", "ram"),RT.Empty());
            }
            
            /// <summary>
            /// Passes when the end date string is &gt;= the start date string, or when either
            /// StartDateTime or EndDateTime is missing. Only DateTimeString children accepted by
            /// the wgl and wgm format predicates take part in the comparison.
            /// </summary>
            internal List<Object> wgk(EvalContext c1147) {
              return (RT.EBV(RT.Cmp(">=", false, RT.Axis(RT.Axis(RT.Dot(c1147), c1147, "child", "name", "EndDateTime", "ram"), c1147, "child", "name", "DateTimeString", "udt", new XFunc[] { pij ?? (pij = new XFunc(nps.wgl)) }), RT.Axis(RT.Axis(RT.Dot(c1147), c1147, "child", "name", "StartDateTime", "ram"), c1147, "child", "name", "DateTimeString", "udt", new XFunc[] { pik ?? (pik = new XFunc(nps.wgm)) })))
                || RT.EBV(RT.Call(c1147, "not", RT.Axis(RT.Dot(c1147), c1147, "child", "name", "EndDateTime", "ram")))
                || RT.EBV(RT.Call(c1147, "not", RT.Axis(RT.Dot(c1147), c1147, "child", "name", "StartDateTime", "ram"))))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Format predicate for the end date; the start date uses the identical wgm.
            /// </summary>
            internal List<Object> wgl(EvalContext c1148) {
              return RT.Cmp("=", false, RT.Axis(RT.Dot(c1148), c1148, "attribute", "name", "format", ""),RT.S("102"));
            }
            
            internal List<Object> wgm(EvalContext c1149) {
              return RT.Cmp("=", false, RT.Axis(RT.Dot(c1149), c1149, "attribute", "name", "format", ""),RT.S("102"));
            }
            
            /// <summary>
            /// Passes when the period has at least one of StartDateTime or EndDateTime.
            /// </summary>
            internal List<Object> wgn(EvalContext c1150) {
              return (RT.EBV(RT.Axis(RT.Dot(c1150), c1150, "child", "name", "StartDateTime", "ram")) || RT.EBV(RT.Axis(RT.Dot(c1150), c1150, "child", "name", "EndDateTime", "ram")))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Selects ChargeIndicator elements whose udt:Indicator is the text "false". The tests
            /// wgq to wgy then run against these nodes.
            /// </summary>
            internal List<Object> wgo(EvalContext c1151) {
              return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1151), c1151, "descendant-or-self", "kind", "node", ""), c1151, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c1151, "child", "name", "SpecifiedTradeAllowanceCharge", "ram"), c1151, "child", "name", "ChargeIndicator", "ram", new XFunc[] { pio ?? (pio = new XFunc(nps.wgp)) }),RT.Empty());
            }
            
            internal List<Object> wgp(EvalContext c1152) {
              return RT.Cmp("=", false, RT.Axis(RT.Dot(c1152), c1152, "child", "name", "Indicator", "udt"),RT.S("false"));
            }
            
            /// <summary>
            /// Value expression: the ActualAmount sibling, reached through the parent of the
            /// ChargeIndicator.
            /// </summary>
            internal List<Object> wgq(EvalContext c1153) {
              return RT.Axis(RT.Axis(RT.Dot(c1153), c1153, "parent", "kind", "node", ""), c1153, "child", "name", "ActualAmount", "ram");
            }
            
            /// <summary>
            /// Returns the CategoryCode of sibling CategoryTradeTax elements whose TypeCode
            /// upper-cases to "VAT". Because of the upper-casing, "vat" or "Vat" are accepted too.
            /// </summary>
            internal List<Object> wgr(EvalContext c1154) {
              return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1154), c1154, "parent", "kind", "node", ""), c1154, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pir ?? (pir = new XFunc(nps.wgs)) }), c1154, "child", "name", "CategoryCode", "ram");
            }
            
            internal List<Object> wgs(EvalContext c1155) {
              return RT.Cmp("=", false, RT.Call(c1155, "upper-case", RT.Axis(RT.Dot(c1155), c1155, "child", "name", "TypeCode", "ram")),RT.S("VAT"));
            }
            
            /// <summary>
            /// Passes when the parent allowance or charge has a Reason or a ReasonCode; wgv and whe
            /// repeat the same test.
            /// </summary>
            internal List<Object> wgt(EvalContext c1156) {
              return (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c1156), c1156, "parent", "kind", "node", ""), c1156, "child", "name", "Reason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c1156), c1156, "parent", "kind", "node", ""), c1156, "child", "name", "ReasonCode", "ram")))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Always-true test; it adds no condition to the rule that uses it.
            /// </summary>
            internal List<Object> wgu(EvalContext c1157) {
              return RT.Call(c1157, "true");
            }
            
            internal List<Object> wgv(EvalContext c1158) {
              return (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c1158), c1158, "parent", "kind", "node", ""), c1158, "child", "name", "Reason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c1158), c1158, "parent", "kind", "node", ""), c1158, "child", "name", "ReasonCode", "ram")))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Allows at most two digits after the decimal point in the first ActualAmount, picked
            /// by the wgx predicate. "10.5" leaves "5" (length 1, passes), "10" leaves "" (length
            /// 0, passes) and "10.125" leaves "125" (length 3, fails).
            /// </summary>
            internal List<Object> wgw(EvalContext c1159) {
              return RT.Cmp("<=", false, RT.Call(c1159, "string-length", RT.Call(c1159, "substring-after", RT.Axis(RT.Axis(RT.Dot(c1159), c1159, "parent", "kind", "node", ""), c1159, "child", "name", "ActualAmount", "ram", new XFunc[] { piw ?? (piw = new XFunc(nps.wgx)) }),RT.S("."))),RT.I(2m));
            }
            
            /// <summary>
            /// Numeric predicate; under XPath rules a number in a predicate means position, so only
            /// the first node is kept.
            /// </summary>
            internal List<Object> wgx(EvalContext c1160) {
              return RT.I(1m);
            }
            
            /// <summary>
            /// Same two-decimal limit as wgw, applied to BasisAmount, but without a positional
            /// predicate.
            /// </summary>
            internal List<Object> wgy(EvalContext c1161) {
              return RT.Cmp("<=", false, RT.Call(c1161, "string-length", RT.Call(c1161, "substring-after", RT.Axis(RT.Axis(RT.Dot(c1161), c1161, "parent", "kind", "node", ""), c1161, "child", "name", "BasisAmount", "ram"),RT.S("."))),RT.I(2m));
            }
            
            /// <summary>
            /// Counterpart of wgo: it selects ChargeIndicator elements whose Indicator is "true",
            /// and the tests whb to whh run against these nodes.
            /// </summary>
            internal List<Object> wgz(EvalContext c1162) {
              return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1162), c1162, "descendant-or-self", "kind", "node", ""), c1162, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), c1162, "child", "name", "SpecifiedTradeAllowanceCharge", "ram"), c1162, "child", "name", "ChargeIndicator", "ram", new XFunc[] { piz ?? (piz = new XFunc(nps.wha)) }),RT.Empty());
            }
            
            internal List<Object> wha(EvalContext c1163) {
              return RT.Cmp("=", false, RT.Axis(RT.Dot(c1163), c1163, "child", "name", "Indicator", "udt"),RT.S("true"));
            }
            
            internal List<Object> whb(EvalContext c1164) {
              return RT.Axis(RT.Axis(RT.Dot(c1164), c1164, "parent", "kind", "node", ""), c1164, "child", "name", "ActualAmount", "ram");
            }
            
            /// <summary>
            /// Same VAT-filtered CategoryCode lookup as wgr, for the charge side.
            /// </summary>
            internal List<Object> whc(EvalContext c1165) {
              return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1165), c1165, "parent", "kind", "node", ""), c1165, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pjc ?? (pjc = new XFunc(nps.whd)) }), c1165, "child", "name", "CategoryCode", "ram");
            }
            
            internal List<Object> whd(EvalContext c1166) {
              return RT.Cmp("=", false, RT.Call(c1166, "upper-case", RT.Axis(RT.Dot(c1166), c1166, "child", "name", "TypeCode", "ram")),RT.S("VAT"));
            }
            
            internal List<Object> whe(EvalContext c1167) {
              return (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c1167), c1167, "parent", "kind", "node", ""), c1167, "child", "name", "Reason", "ram")) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c1167), c1167, "parent", "kind", "node", ""), c1167, "child", "name", "ReasonCode", "ram")))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Two-decimal limit on the first ActualAmount of a charge. whg supplies the positional
            /// 1, as wgx does for wgw.
            /// </summary>
            internal List<Object> whf(EvalContext c1168) {
              return RT.Cmp("<=", false, RT.Call(c1168, "string-length", RT.Call(c1168, "substring-after", RT.Axis(RT.Axis(RT.Dot(c1168), c1168, "parent", "kind", "node", ""), c1168, "child", "name", "ActualAmount", "ram", new XFunc[] { pjf ?? (pjf = new XFunc(nps.whg)) }),RT.S("."))),RT.I(2m));
            }
            
            internal List<Object> whg(EvalContext c1169) {
              return RT.I(1m);
            }
            
            /// <summary>
            /// Two-decimal limit on a charge's BasisAmount.
            /// </summary>
            internal List<Object> whh(EvalContext c1170) {
              return RT.Cmp("<=", false, RT.Call(c1170, "string-length", RT.Call(c1170, "substring-after", RT.Axis(RT.Axis(RT.Dot(c1170), c1170, "parent", "kind", "node", ""), c1170, "child", "name", "BasisAmount", "ram"),RT.S("."))),RT.I(2m));
            }
            
            /// <summary>
            /// Selects every ApplicableProductCharacteristic in the document.
            /// </summary>
            internal List<Object> whi(EvalContext c1171) {
              return RT.Union(RT.Axis(RT.Axis(RT.Root(c1171), c1171, "descendant-or-self", "kind", "node", ""), c1171, "child", "name", "ApplicableProductCharacteristic", "ram"),RT.Empty());
            }
            
            /// <summary>
            /// Passes when the characteristic has a Description or a TypeCode child.
            /// </summary>
            internal List<Object> whj(EvalContext c1172) {
              return (RT.EBV(RT.Call(c1172, "exists", RT.Axis(RT.Dot(c1172), c1172, "child", "name", "Description", "ram"))) || RT.EBV(RT.Call(c1172, "exists", RT.Axis(RT.Dot(c1172), c1172, "child", "name", "TypeCode", "ram"))))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Exactly one branch must hold. In the first, Value exists and no ValueMeasure exists
            /// at all. In the second, Value is absent and a ValueMeasure with a non-empty unitCode
            /// exists. Having both children, neither child, or only a ValueMeasure without unitCode
            /// all fail.
            /// </summary>
            internal List<Object> whk(EvalContext c1173) {
              return ((RT.EBV(RT.Call(c1173, "exists", RT.Axis(RT.Dot(c1173), c1173, "child", "name", "Value", "ram"))) && RT.EBV(RT.Call(c1173, "not", RT.Call(c1173, "exists", RT.Axis(RT.Dot(c1173), c1173, "child", "name", "ValueMeasure", "ram")))))
                || (RT.EBV(RT.Call(c1173, "not", RT.Call(c1173, "exists", RT.Axis(RT.Dot(c1173), c1173, "child", "name", "Value", "ram")))) && RT.EBV(RT.Call(c1173, "exists", RT.Axis(RT.Dot(c1173), c1173, "child", "name", "ValueMeasure", "ram", new XFunc[] { pjk ?? (pjk = new XFunc(nps.whl)) })))))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// With a general "!=" comparison, a missing unitCode attribute gives an empty sequence
            /// and so compares false; a ValueMeasure without the attribute is therefore filtered
            /// out.
            /// </summary>
            internal List<Object> whl(EvalContext c1174) {
              return RT.Cmp("!=", false, RT.Axis(RT.Dot(c1174), c1174, "attribute", "name", "unitCode", ""),RT.S(""));
            }
            
            /// <summary>
            /// Selects the TypeCode of each product characteristic, for the code-list check in whn.
            /// </summary>
            internal List<Object> whm(EvalContext c1175) {
              return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1175), c1175, "descendant-or-self", "kind", "node", ""), c1175, "child", "name", "ApplicableProductCharacteristic", "ram"), c1175, "child", "name", "TypeCode", "ram"),RT.Empty());
            }
            
            /// <summary>
            /// A value that still contains a space after normalisation fails without lookup.
            /// Otherwise " value " is searched for in the space-separated list. The surrounding
            /// spaces force a whole-token match, so "BN" does not match inside "BNA".
            /// </summary>
            internal List<Object> whn(EvalContext c1176) {
              return RT.EBV(RT.Call(c1176, "not", RT.Call(c1176, "contains", RT.Call(c1176, "normalize-space", RT.Dot(c1176)),RT.S(" "))))? RT.B(RT.EBV(RT.Call(c1176, "contains", RT.S(" A AAA AAB AAC AAD AAF AAG AAH AAI AAJ AAK AAM AAN AAO AAP AAQ AAR AAS AAT AAU AAV AAW AAX AAY AAZ ABA ABB ABC ABD ABE ABF ABG ABH ABI ABJ ABK ABL ABM ABN ABO ABP ABS ABT ABX ABY ABZ ACA ACE ACG ACN ACP ACS ACV ACW ACX ADR ADS ADT ADU ADV ADW ADX ADY ADZ AEA AEB AEC AED AEE AEF AEG AEH AEI AEJ AEK AEL AEM AEN AEO AEP AEQ AER AES AET AEU AEV AEW AEX AEY AEZ AF AFA AFB AFC AFD AFE AFF AFG AFH AFI AFJ AFK AFL AFM AFN AFO AFP AFQ AFR AFS AFT AFU AFV AFW AFX B BL BMY BMZ BNA BNB BNC BND BNE BNF BNG BNH BNI BNJ BNK BNL BNM BNN BNO BNP BNQ BNR BNS BNT BNU BNV BNW BNX BNY BNZ BR BRA BRB BRC BRD BRE BRF BRG BRH BRI BRJ BRK BRL BRM BRN BRO BRP BRQ BRR BRS BRT BRU BRV BS BSW BSX BSY BSZ BTA BTB BTC BTD BTE BTF BTG BTH BTI BTJ BTK BTL BTM BW CHN CHO CM CT CV CZ D DI DL DN DP DR DS DW E EA F FI FL FN FV GG GW HF HM HT IB ID L LM LN LND M MO MW N OD PRS PTN RA RF RJ RMW RP RUN RY SQ T TC TH TN TT VGM VH VW WA WD WM WU XH XQ XZ YS ZAL ZAS ZB ZBI ZC ZCA ZCB ZCE ZCL ZCO ZCR ZCU ZFE ZFS ZGE ZH ZK ZMG ZMN ZMO ZN ZNA ZNB ZNI ZO ZP ZPB ZS ZSB ZSE ZSI ZSL ZSN ZTA ZTE ZTI ZV ZW ZWA ZZN ZZR ZZZ BEST_BEFORE_DATE COLOR_TEXT COMMISSION DEPOSIT_SYSTEM DEPOSIT_TYPE ENERGY_CLASS EXPIRATION_DATE FEE KIND_OF_ARTICLE MATERIAL METER_LOCATION METER_NUMBER ORGANIC_CONTROL_BODY PACKAGING_MATERIAL PACKAGING_TYPE PROMOTIONAL_VARIANT SEAL_NUMBER SIZE_CODE SIZE_TEXT TRADING_UNIT WASTE_CODE WASTE_FRACTION WEEE_NUMBER "),RT.Call(c1176, "concat", RT.S(" "),RT.Call(c1176, "normalize-space", RT.Dot(c1176)),RT.S(" "))))):RT.B(false);
            }
            
            /// <summary>
            /// Selects every ApplicableTradeSettlementFinancialCard in the document.
            /// </summary>
            internal List<Object> who(EvalContext c1177) {
              return RT.Union(RT.Axis(RT.Axis(RT.Root(c1177), c1177, "descendant-or-self", "kind", "node", ""), c1177, "child", "name", "ApplicableTradeSettlementFinancialCard", "ram"),RT.Empty());
            }
            
            /// <summary>
            /// The card ID, after whitespace normalisation, may have at most 10 characters;
            /// surrounding spaces do not count.
            /// </summary>
            internal List<Object> whp(EvalContext c1178) {
              return RT.Cmp("<=", false, RT.Call(c1178, "string-length", RT.Call(c1178, "normalize-space", RT.Axis(RT.Dot(c1178), c1178, "child", "name", "ID", "ram"))),RT.I(10m));
            }
            
            /// <summary>
            /// Selects IncludedNote elements of line documents that have a SubjectCode child. whr
            /// serves as the predicate, and a non-empty node set counts as true.
            /// </summary>
            internal List<Object> whq(EvalContext c1179) {
              return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1179), c1179, "descendant-or-self", "kind", "node", ""), c1179, "child", "name", "AssociatedDocumentLineDocument", "ram"), c1179, "child", "name", "IncludedNote", "ram", new XFunc[] { pjq ?? (pjq = new XFunc(nps.whr)) }),RT.Empty());
            }
            
            internal List<Object> whr(EvalContext c1180) {
              return RT.Axis(RT.Dot(c1180), c1180, "child", "name", "SubjectCode", "ram");
            }
            
            /// <summary>
            /// Passes when the note carries a ContentCode or a Content child.
            /// </summary>
            internal List<Object> whs(EvalContext c1181) {
              return (RT.EBV(RT.Axis(RT.Dot(c1181), c1181, "child", "name", "ContentCode", "ram")) || RT.EBV(RT.Axis(RT.Dot(c1181), c1181, "child", "name", "Content", "ram")))? RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Selects every IncludedSupplyChainTradeLineItem, for the parent-line rule in whu.
            /// </summary>
            internal List<Object> wht(EvalContext c1182) {
              return RT.Union(RT.Axis(RT.Axis(RT.Root(c1182), c1182, "descendant-or-self", "kind", "node", ""), c1182, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"),RT.Empty());
            }
            
            /// <summary>
            /// A line with an empty or missing ParentLineID passes, since normalize-space yields ""
            /// in both cases. A line with a ParentLineID must also carry a LineStatusReasonCode
            /// other than "". A missing code compares false under "!=", so the line fails.
            /// </summary>
            internal List<Object> whu(EvalContext c1183) {
              return (RT.EBV(RT.Cmp("=", false, RT.Call(c1183, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c1183), c1183, "child", "name", "AssociatedDocumentLineDocument", "ram"), c1183, "child", "name", "ParentLineID", "ram")),RT.S("")))
                || (RT.EBV(RT.Cmp("!=", false, RT.Call(c1183, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c1183), c1183, "child", "name", "AssociatedDocumentLineDocument", "ram"), c1183, "child", "name", "ParentLineID", "ram")),RT.S(""))) && RT.EBV(RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(c1183), c1183, "child", "name", "AssociatedDocumentLineDocument", "ram"), c1183, "child", "name", "LineStatusReasonCode", "ram"),RT.S("")))))? 
                RT.B(true):RT.B(false);
            }
            
            /// <summary>
            /// Quantified test over line items filtered by the pjv delegate. Every remaining $item
            /// must satisfy the pjy delegate, so a filter that leaves no items passes.
            /// </summary>
            internal List<Object> whv(EvalContext c1184) {
              return RT.Every(c1184, "item", RT.Axis(RT.Axis(RT.Root(c1184), c1184, "descendant-or-self", "kind", "node", ""), c1184, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { pjv ?? (pjv = new XFunc(nps.whw)) }), pjy ?? (pjy = new XFunc(nps.whx)));
            }
        }
    }
}
