/*
 * Evaluates the totals arithmetic of a check over a CrossIndustryInvoice document as chains of
 * continuation methods. Each step binds one named variable through RT.ForEach and passes the next
 * method as an XFunc continuation, so later steps can read earlier bindings through RT.Var. The
 * chain starting at wrd sums header allowances and charges, then counts line items, allowances and
 * charges. It ends in wru, which tests whether |BT109 − BT131Sum + BT92Sum − BT99Sum| is within
 * 0.01 per counted item. The chain starting at wrv reads the currency and header totals around the
 * context node and rebuilds the same counts and tolerance before handing on to wsk.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Binds BT92Sum, the sum of header allowance amounts (ActualAmount of
            /// SpecifiedTradeAllowanceCharge filtered by wre), each converted by wrf, then
            /// multiplied by 10 twice, rounded and divided by 100 to keep two decimals. For
            /// example, a sum of 12.344 becomes 1234.4, rounds to 1234 and gives 12.34. The path
            /// starts at RT.Root, so it reads the whole invoice's settlement element whatever the
            /// context node is. It then continues with wrg.
            /// </summary>
            internal System.Collections.Generic.List<object> wrd(EvalContext c1424)
            {
                // Each `field ?? (field = new XFunc(...))` builds its delegate on first use and
                // keeps it in the field, so later evaluations reuse it instead of allocating a new
                // one.
                return RT.ForEach(c1424, "BT92Sum", RT.Call(c1424, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith("div", RT.Call(c1424, "round", new System.Collections.Generic.List<object>[] {
                                            RT.Arith("*", RT.Arith("*", RT.Call(c1424, "sum", new System.Collections.Generic.List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1424), c1424, "child", "name", "CrossIndustryInvoice", "rsm", null), c1424, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1424, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1424, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                                        pth ?? (pth = new XFunc(nps.wre))
                                                                    }), c1424, "child", "name", "ActualAmount", "ram", null), c1424, pti ?? (pti = new XFunc(nps.wrf)), null)}), RT.I(10)), RT.I(10))}), RT.I(100))}), ptx ?? (ptx = new XFunc(nps.wrg)));
            }
            
            /// <summary>
            /// Filter for the allowance/charge step in wrd: it keeps elements whose
            /// ChargeIndicator/Indicator equals the string "false", so charges stay out of BT92Sum.
            /// </summary>
            internal System.Collections.Generic.List<object> wre(EvalContext c1440)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1440), c1440, "child", "name", "ChargeIndicator", "ram", null), c1440, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Converts each selected ActualAmount node to xs:decimal before the sum, so the summed
            /// values are decimals rather than node text.
            /// </summary>
            internal System.Collections.Generic.List<object> wrf(EvalContext c1441)
            {
                return RT.Call(c1441, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Dot(c1441)});
            }
            
            /// <summary>
            /// Binds BT99Sum as two separately rounded parts added together: header charges (wrh
            /// keeps indicator "true") and every SpecifiedLogisticsServiceCharge/AppliedAmount,
            /// which has no indicator filter. Rounding each part first matters; 1.004 and 2.004
            /// give 1.00 + 2.00 = 3.00, whereas rounding their total 3.008 would give 3.01. It
            /// continues with wrk.
            /// </summary>
            internal System.Collections.Generic.List<object> wrg(EvalContext c1425)
            {
                return RT.ForEach(c1425, "BT99Sum", RT.Call(c1425, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith("+", RT.Call(c1425, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                        RT.Arith("div", RT.Call(c1425, "round", new System.Collections.Generic.List<object>[] {
                                                    RT.Arith("*", RT.Call(c1425, "sum", new System.Collections.Generic.List<object>[] {
                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1425), c1425, "child", "name", "CrossIndustryInvoice", "rsm", null), c1425, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1425, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1425, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                                        ptj ?? (ptj = new XFunc(nps.wrh))
                                                                    }), c1425, "child", "name", "ActualAmount", "ram", null), c1425, ptk ?? (ptk = new XFunc(nps.wri)), null)}), RT.I(100))}), RT.I(100))}), RT.Call(c1425, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                                RT.Arith("div", RT.Call(c1425, "round", new System.Collections.Generic.List<object>[] {
                                                            RT.Arith("*", RT.Arith("*", RT.Call(c1425, "sum", new System.Collections.Generic.List<object>[] {
                                                                                RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1425), c1425, "child", "name", "CrossIndustryInvoice", "rsm", null), c1425, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1425, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1425, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null), c1425, "child", "name", "AppliedAmount", "ram", null), c1425, ptl ?? (ptl = new XFunc(nps.wrj)), null)}), RT.I(10)), RT.I(10))}), RT.I(100))}))}), ptw ?? (ptw = new XFunc(nps.wrk)));
            }
            
            /// <summary>
            /// Keeps only charges (indicator "true") for the first part of BT99Sum; the same test
            /// reappears in wrp and wsh for the counts.
            /// </summary>
            internal System.Collections.Generic.List<object> wrh(EvalContext c1437)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1437), c1437, "child", "name", "ChargeIndicator", "ram", null), c1437, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Converts each header charge ActualAmount to xs:decimal for the first sum inside
            /// BT99Sum.
            /// </summary>
            internal System.Collections.Generic.List<object> wri(EvalContext c1438)
            {
                return RT.Call(c1438, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Dot(c1438)});
            }
            
            /// <summary>
            /// Converts each logistics AppliedAmount to xs:decimal for the second sum inside
            /// BT99Sum.
            /// </summary>
            internal System.Collections.Generic.List<object> wrj(EvalContext c1439)
            {
                return RT.Call(c1439, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Dot(c1439)});
            }
            
            /// <summary>
            /// Binds nbLineItems by counting IncludedSupplyChainTradeLineItem children two parent
            /// steps above the context node, filtered by wrl. Unlike the absolute sums, this path
            /// is relative. The counts only describe the same invoice section when the context node
            /// sits one level below ApplicableHeaderTradeSettlement, whose parent holds the line
            /// items. It continues with wrm.
            /// </summary>
            internal System.Collections.Generic.List<object> wrk(EvalContext c1426)
            {
                return RT.ForEach(c1426, "nbLineItems", RT.Call(c1426, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(c1426, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1426), c1426, "parent", "kind", "node", "", null), c1426, "parent", "kind", "node", "", null), c1426, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                                ptm ?? (ptm = new XFunc(nps.wrl))
                                            })})}), ptv ?? (ptv = new XFunc(nps.wrm)));
            }
            
            /// <summary>
            /// A line counts when it has no AssociatedDocumentLineDocument/LineStatusReasonCode, or
            /// when a code there equals "DETAIL"; lines with any other code add nothing to the
            /// tolerance. The two tests are joined with C# || on their effective boolean values, so
            /// the second path is walked only when the first test is false.
            /// </summary>
            internal System.Collections.Generic.List<object> wrl(EvalContext c1436)
            {
                return RT.B(RT.EBV(RT.Call(c1436, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(c1436), c1436, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1436, "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1436), c1436, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1436, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// Binds nbAllowanceItems as the number of SpecifiedTradeAllowanceCharge elements under
            /// the context node's parent that wrn marks as allowances, then continues with wro.
            /// </summary>
            internal System.Collections.Generic.List<object> wrm(EvalContext c1427)
            {
                return RT.ForEach(c1427, "nbAllowanceItems", RT.Call(c1427, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(c1427, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c1427), c1427, "parent", "kind", "node", "", null), c1427, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                ptn ?? (ptn = new XFunc(nps.wrn))
                                            })})}), ptu ?? (ptu = new XFunc(nps.wro)));
            }
            
            /// <summary>
            /// Same "false" indicator test as wre, used here to count allowances rather than to sum
            /// them.
            /// </summary>
            internal System.Collections.Generic.List<object> wrn(EvalContext c1435)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1435), c1435, "child", "name", "ChargeIndicator", "ram", null), c1435, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Binds nbChargeItems as the trade charges (indicator "true") plus every
            /// SpecifiedLogisticsServiceCharge, matching the two parts summed into BT99Sum. For
            /// example, 2 trade charges and 1 logistics charge give 3. It continues with wrq.
            /// </summary>
            internal System.Collections.Generic.List<object> wro(EvalContext c1428)
            {
                return RT.ForEach(c1428, "nbChargeItems", RT.Call(c1428, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith("+", RT.Call(c1428, "count", new System.Collections.Generic.List<object>[] {
                                                RT.Axis(RT.Axis(RT.Dot(c1428), c1428, "parent", "kind", "node", "", null), c1428, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                        pto ?? (pto = new XFunc(nps.wrp))
                                                    })}), RT.Call(c1428, "count", new System.Collections.Generic.List<object>[] {
                                            RT.Axis(RT.Axis(RT.Dot(c1428), c1428, "parent", "kind", "node", "", null), c1428, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null)}))}), ptt ?? (ptt = new XFunc(nps.wrq)));
            }
            
            /// <summary>
            /// Indicator "true" test that selects charges for the count in wro.
            /// </summary>
            internal System.Collections.Generic.List<object> wrp(EvalContext c1434)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1434), c1434, "child", "name", "ChargeIndicator", "ram", null), c1434, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Binds tolerance to 0.01, one unit in the second decimal place that the sums are
            /// rounded to, then continues with wrr.
            /// </summary>
            internal System.Collections.Generic.List<object> wrq(EvalContext c1429)
            {
                return RT.ForEach(c1429, "tolerance", RT.Call(c1429, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.D(0.01m)}), pts ?? (pts = new XFunc(nps.wrr)));
            }
            
            /// <summary>
            /// Binds maxTolerance = tolerance × (nbLineItems + nbAllowanceItems + nbChargeItems),
            /// so each counted item may add one rounding step. For example, 3 lines, 1 allowance
            /// and 2 charges give 0.01 × 6 = 0.06. With nothing counted the limit is 0, and diff
            /// must be exactly zero.
            /// </summary>
            internal System.Collections.Generic.List<object> wrr(EvalContext c1430)
            {
                return RT.ForEach(c1430, "maxTolerance", RT.Arith("*", RT.Var(c1430, "tolerance"), RT.Arith("+", RT.Arith("+", RT.Var(c1430, "nbLineItems"), RT.Var(c1430, "nbAllowanceItems")), RT.Var(c1430, "nbChargeItems"))), ptr ?? (ptr = new XFunc(nps.wrs)));
            }
            
            /// <summary>
            /// Binds diff = BT109 − BT131Sum + BT92Sum − BT99Sum. BT109 and BT131Sum are not bound
            /// in this chain, so they must already be in scope when wrd is evaluated. For example,
            /// 100.00 − 105.00 + 10.00 − 5.03 = −0.03.
            /// </summary>
            internal System.Collections.Generic.List<object> wrs(EvalContext c1431)
            {
                return RT.ForEach(c1431, "diff", RT.Call(c1431, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c1431, "BT109"), RT.Var(c1431, "BT131Sum")), RT.Var(c1431, "BT92Sum")), RT.Var(c1431, "BT99Sum"))}), ptq ?? (ptq = new XFunc(nps.wrt)));
            }
            
            /// <summary>
            /// Takes the absolute value so that totals off in either direction are measured the
            /// same way; −0.03 becomes 0.03.
            /// </summary>
            internal System.Collections.Generic.List<object> wrt(EvalContext c1432)
            {
                return RT.ForEach(c1432, "abs", RT.Call(c1432, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(c1432, "abs", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c1432, "diff")})}), ptp ?? (ptp = new XFunc(nps.wru)));
            }
            
            /// <summary>
            /// Final result of the chain: true when abs ≤ maxTolerance, so 0.03 against 0.06 passes
            /// and a difference exactly at the limit also passes.
            /// </summary>
            internal System.Collections.Generic.List<object> wru(EvalContext c1433)
            {
                return RT.Cmp("<=", true, RT.Var(c1433, "abs"), RT.Var(c1433, "maxTolerance"));
            }
            
            /// <summary>
            /// Starts the second chain by binding Currency to the InvoiceCurrencyCode children of
            /// the context node's parent, then continues with wrw.
            /// </summary>
            internal System.Collections.Generic.List<object> wrv(EvalContext c1444)
            {
                return RT.ForEach(c1444, "Currency", RT.Axis(RT.Axis(RT.Dot(c1444), c1444, "parent", "kind", "node", "", null), c1444, "child", "name", "InvoiceCurrencyCode", "ram", null), pus ?? (pus = new XFunc(nps.wrw)));
            }
            
            /// <summary>
            /// Binds BT109 from the context node's own TaxBasisTotalAmount child, a relative path
            /// unlike the root-based sums in wrd, then continues with wrx.
            /// </summary>
            internal System.Collections.Generic.List<object> wrw(EvalContext c1445)
            {
                return RT.ForEach(c1445, "BT109", RT.Call(c1445, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c1445), c1445, "child", "name", "TaxBasisTotalAmount", "ram", null)}), pur ?? (pur = new XFunc(nps.wrx)));
            }
            
            /// <summary>
            /// Binds BT110 from the TaxTotalAmount children whose currencyID matches Currency
            /// (filter wry), so tax totals stated in another currency are left out. It then
            /// continues with wrz.
            /// </summary>
            internal System.Collections.Generic.List<object> wrx(EvalContext c1446)
            {
                return RT.ForEach(c1446, "BT110", RT.Call(c1446, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c1446), c1446, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                        puc ?? (puc = new XFunc(nps.wry))
                                    })}), puq ?? (puq = new XFunc(nps.wrz)));
            }
            
            /// <summary>
            /// Compares the currencyID attribute with $Currency, which depends on wrv having bound
            /// Currency earlier in this chain.
            /// </summary>
            internal System.Collections.Generic.List<object> wry(EvalContext c1461)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1461), c1461, "attribute", "name", "currencyID", "", null), RT.Var(c1461, "Currency"));
            }
            
            /// <summary>
            /// Binds BT112 from the context node's GrandTotalAmount child, converted to xs:decimal,
            /// then continues with wsa.
            /// </summary>
            internal System.Collections.Generic.List<object> wrz(EvalContext c1447)
            {
                return RT.ForEach(c1447, "BT112", RT.Call(c1447, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c1447), c1447, "child", "name", "GrandTotalAmount", "ram", null)}), pup ?? (pup = new XFunc(nps.wsa)));
            }
            
            /// <summary>
            /// Binds the number of TaxTotalAmount children in the invoice currency (filter wsb).
            /// Unlike the counts that follow, it is kept as a plain count without an xs:decimal
            /// conversion. It continues with wsc.
            /// </summary>
            internal System.Collections.Generic.List<object> wsa(EvalContext c1448)
            {
                return RT.ForEach(c1448, "nbTaxTotalAmountInvoiceCurrency", RT.Call(c1448, "count", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c1448), c1448, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                        pud ?? (pud = new XFunc(nps.wsb))
                                    })}), puo ?? (puo = new XFunc(nps.wsc)));
            }
            
            /// <summary>
            /// Same currencyID test as wry, here feeding the count in wsa rather than the BT110
            /// value.
            /// </summary>
            internal System.Collections.Generic.List<object> wsb(EvalContext c1460)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1460), c1460, "attribute", "name", "currencyID", "", null), RT.Var(c1460, "Currency"));
            }
            
            /// <summary>
            /// Rebuilds nbLineItems for this chain with the same relative path as wrk, because this
            /// chain binds its own variables. It continues with wse.
            /// </summary>
            internal System.Collections.Generic.List<object> wsc(EvalContext c1449)
            {
                return RT.ForEach(c1449, "nbLineItems", RT.Call(c1449, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(c1449, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1449), c1449, "parent", "kind", "node", "", null), c1449, "parent", "kind", "node", "", null), c1449, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {
                                                pue ?? (pue = new XFunc(nps.wsd))
                                            })})}), pun ?? (pun = new XFunc(nps.wse)));
            }
            
            /// <summary>
            /// Same line-status rule as wrl; any change to which lines count has to be made in both
            /// places to keep the two chains consistent.
            /// </summary>
            internal System.Collections.Generic.List<object> wsd(EvalContext c1459)
            {
                return RT.B(RT.EBV(RT.Call(c1459, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(c1459), c1459, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1459, "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1459), c1459, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1459, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
            }
            
            /// <summary>
            /// Binds this chain's nbAllowanceItems, counting allowances under the context node's
            /// parent as wrm does, then continues with wsg.
            /// </summary>
            internal System.Collections.Generic.List<object> wse(EvalContext c1450)
            {
                return RT.ForEach(c1450, "nbAllowanceItems", RT.Call(c1450, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Call(c1450, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c1450), c1450, "parent", "kind", "node", "", null), c1450, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                puf ?? (puf = new XFunc(nps.wsf))
                                            })})}), pum ?? (pum = new XFunc(nps.wsg)));
            }
            
            /// <summary>
            /// Indicator "false" test selecting allowances for the count in wse.
            /// </summary>
            internal System.Collections.Generic.List<object> wsf(EvalContext c1458)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1458), c1458, "child", "name", "ChargeIndicator", "ram", null), c1458, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Binds this chain's nbChargeItems as trade charges plus logistics service charges, as
            /// in wro, then continues with wsi.
            /// </summary>
            internal System.Collections.Generic.List<object> wsg(EvalContext c1451)
            {
                return RT.ForEach(c1451, "nbChargeItems", RT.Call(c1451, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.Arith("+", RT.Call(c1451, "count", new System.Collections.Generic.List<object>[] {
                                                RT.Axis(RT.Axis(RT.Dot(c1451), c1451, "parent", "kind", "node", "", null), c1451, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {
                                                        pug ?? (pug = new XFunc(nps.wsh))
                                                    })}), RT.Call(c1451, "count", new System.Collections.Generic.List<object>[] {
                                            RT.Axis(RT.Axis(RT.Dot(c1451), c1451, "parent", "kind", "node", "", null), c1451, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null)}))}), pul ?? (pul = new XFunc(nps.wsi)));
            }
            
            /// <summary>
            /// Indicator "true" test selecting trade charges for the count in wsg.
            /// </summary>
            internal System.Collections.Generic.List<object> wsh(EvalContext c1457)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1457), c1457, "child", "name", "ChargeIndicator", "ram", null), c1457, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Binds this chain's tolerance to 0.01, then continues with wsj.
            /// </summary>
            internal System.Collections.Generic.List<object> wsi(EvalContext c1452)
            {
                return RT.ForEach(c1452, "tolerance", RT.Call(c1452, "xs:decimal", new System.Collections.Generic.List<object>[] {
                                RT.D(0.01m)}), puk ?? (puk = new XFunc(nps.wsj)));
            }
            
            /// <summary>
            /// Binds maxTolerance with the same formula as wrr. It then hands on to wsk with
            /// Currency, BT109, BT110, BT112, the tax-total count, the item counts and the
            /// tolerance all bound.
            /// </summary>
            internal System.Collections.Generic.List<object> wsj(EvalContext c1453)
            {
                return RT.ForEach(c1453, "maxTolerance", RT.Arith("*", RT.Var(c1453, "tolerance"), RT.Arith("+", RT.Arith("+", RT.Var(c1453, "nbLineItems"), RT.Var(c1453, "nbAllowanceItems")), RT.Var(c1453, "nbChargeItems"))), puj ?? (puj = new XFunc(nps.wsk)));
            }
        }
    }
}
