/*
 * Computes a chain of values for validating an invoice's line items and document-level allowances
 * and charges whose tax category is "O". Each method binds one named variable in the EvalContext
 * and hands control to the next step through an XFunc continuation. The chain runs vsj, vsn, vsq,
 * vst, vsw, vsz, vtb, vtd and then vtf, so each later step can read every variable bound before
 * it. Amount steps sum decimal amounts chosen by a predicate method and round the total to two
 * decimal places; count steps count matching nodes. Every variable whose name ends in "ini" is
 * selected without matching the exemption reason code and text against the exempReasonCode and
 * exempReasonText variables.
 */
using System;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Binds calculatedAmountBT131ini to the rounded total of LineTotalAmount over line
            /// items, then evaluates vsn with that binding in place. The path runs from the
            /// document root through CrossIndustryInvoice, SupplyChainTradeTransaction and
            /// IncludedSupplyChainTradeLineItem. It keeps lines that pass vsk and whose
            /// SpecifiedLineTradeSettlement passes vsl, then reaches the monetary summation, whose
            /// amounts vsm turns into decimals.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsj(EvalContext c780) {
                // The total is multiplied by 100, rounded and divided by 100, so two decimal
                // places remain. For example, 10.005 becomes 1000.5, XPath round gives 1001, and
                // the result is 10.01. Under XPath rules the sum of an empty selection is 0, so
                // with no matching lines the variable is 0. Each `field ?? (field = new
                // XFunc(...))` builds its delegate on the first call and reuses it later.
                return
                    RT.ForEach(c780, "calculatedAmountBT131ini", RT.Call(c780, "xs:decimal", new List<Object>[] { 
                    RT.Arith("div", RT.Call(c780, "round", new List<Object>[] { 
                    RT.Arith("*", RT.Call(c780, "sum", new List<Object>[] { 
                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c780), c780, "child", "name", "CrossIndustryInvoice", "rsm", null), c780, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c780, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { otz ?? (otz = new XFunc(ft.nps.vsk)) }), c780, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { oua ?? (oua = new XFunc(ft.nps.vsl)) }), c780, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c780, oub ?? (oub = new XFunc(ft.nps.vsm)), null)
                    }), RT.I(100))
                    }), RT.I(100))
                    }), ovh ?? (ovh = new XFunc(ft.nps.vsn)));
            }
            /// <summary>
            /// Line-status predicate, with the line item as context. not() wrapped in a negation
            /// tests whether AssociatedDocumentLineDocument/LineStatusReasonCode exists. If it is
            /// absent, the line passes. If it is present, the line passes only when the code equals
            /// "DETAIL". vta and vtc repeat this test, so line amounts and line counts skip the
            /// same lines.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsk(EvalContext c812) {
                return RT.B(!RT.EBV(RT.Call(c812, "not", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c812), c812, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c812, "child", "name", "LineStatusReasonCode", "ram", null)
                    })) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c812), c812, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c812, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))) : true);
            }
            /// <summary>
            /// Runs with a SpecifiedLineTradeSettlement as the context node, not the line item. It
            /// is true when that settlement's ApplicableTradeTax/CategoryCode equals "O".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsl(EvalContext c813) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c813), c813, "child", "name", "ApplicableTradeTax", "ram", null), c813, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            /// <summary>
            /// FilterStep applies this mapping to each selected monetary summation. It casts
            /// LineTotalAmount to xs:decimal, so sum in vsj adds decimal values.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsm(EvalContext c814) {
                return RT.Call(c814, "xs:decimal", new List<Object>[] { 
                RT.Axis(RT.Dot(c814), c814, "child", "name", "LineTotalAmount", "ram", null)
                });
            }
            /// <summary>
            /// Binds allowancesAmountBT92 to the rounded total of ActualAmount over header
            /// SpecifiedTradeAllowanceCharge entries that pass vso. It uses the same times-100,
            /// round, divide-by-100 steps as vsj, then continues into vsq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsn(EvalContext c781) {
                return
                    RT.ForEach(c781, "allowancesAmountBT92", RT.Call(c781, "xs:decimal", new List<Object>[] { 
                    RT.Arith("div", RT.Call(c781, "round", new List<Object>[] { 
                    RT.Arith("*", RT.Call(c781, "sum", new List<Object>[] { 
                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c781), c781, "child", "name", "CrossIndustryInvoice", "rsm", null), c781, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c781, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c781, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ouc ?? (ouc = new XFunc(ft.nps.vso)) }), c781, oud ?? (oud = new XFunc(ft.nps.vsp)), null)
                    }), RT.I(100))
                    }), RT.I(100))
                    }), ovg ?? (ovg = new XFunc(ft.nps.vsq)));
            }
            /// <summary>
            /// Four tests, chained by nested ternaries so the first failure returns false and later
            /// paths are not evaluated. ChargeIndicator/Indicator must equal false(), which marks
            /// an allowance. CategoryTradeTax/CategoryCode must equal "O". After normalize-space,
            /// ExemptionReasonCode must equal $exempReasonCode and ExemptionReason must equal
            /// $exempReasonText. normalize-space trims the text and collapses inner runs of
            /// whitespace, so "  a   b " compares as "a b".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vso(EvalContext c810) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c810), c810, "child", "name", "ChargeIndicator", "ram", null), c810, "child", "name", "Indicator", "udt", null), RT.Call(c810, "false", new List<Object>[0]))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c810), c810, "child", "name", "CategoryTradeTax", "ram", null), c810, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c810, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c810), c810, "child", "name", "CategoryTradeTax", "ram", null), c810, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(c810, "exempReasonCode"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c810, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c810), c810, "child", "name", "CategoryTradeTax", "ram", null), c810, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(c810, "exempReasonText"))) : false);
            }
            /// <summary>
            /// Casts an allowance entry's ActualAmount to xs:decimal before vsn sums it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsp(EvalContext c811) {
                return RT.Call(c811, "xs:decimal", new List<Object>[] { 
                RT.Axis(RT.Dot(c811), c811, "child", "name", "ActualAmount", "ram", null)
                });
            }
            /// <summary>
            /// Binds allowancesAmountBT92ini the same way as vsn, but filters entries with vsr,
            /// which drops the exemption reason checks. Continues into vst.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsq(EvalContext c782) {
                return
                    RT.ForEach(c782, "allowancesAmountBT92ini", RT.Call(c782, "xs:decimal", new List<Object>[] { 
                    RT.Arith("div", RT.Call(c782, "round", new List<Object>[] { 
                    RT.Arith("*", RT.Call(c782, "sum", new List<Object>[] { 
                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c782), c782, "child", "name", "CrossIndustryInvoice", "rsm", null), c782, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c782, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c782, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oue ?? (oue = new XFunc(ft.nps.vsr)) }), c782, ouf ?? (ouf = new XFunc(ft.nps.vss)), null)
                    }), RT.I(100))
                    }), RT.I(100))
                    }), ovf ?? (ovf = new XFunc(ft.nps.vst)));
            }
            /// <summary>
            /// Keeps an entry when ChargeIndicator/Indicator equals false() and
            /// CategoryTradeTax/CategoryCode equals "O". If the indicator test fails, the category
            /// path is not evaluated.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsr(EvalContext c808) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c808), c808, "child", "name", "ChargeIndicator", "ram", null), c808, "child", "name", "Indicator", "udt", null), RT.Call(c808, "false", new List<Object>[0]))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c808), c808, "child", "name", "CategoryTradeTax", "ram", null), c808, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) : false);
            }
            /// <summary>
            /// Casts ActualAmount to xs:decimal for the sum in vsq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vss(EvalContext c809) {
                return RT.Call(c809, "xs:decimal", new List<Object>[] { 
                RT.Axis(RT.Dot(c809), c809, "child", "name", "ActualAmount", "ram", null)
                });
            }
            /// <summary>
            /// Binds chargesAmountBT99 to the rounded total of ActualAmount over header entries
            /// that pass vsu, which keeps charges only, then continues into vsw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vst(EvalContext c783) {
                return
                    RT.ForEach(c783, "chargesAmountBT99", RT.Call(c783, "xs:decimal", new List<Object>[] { 
                    RT.Arith("div", RT.Call(c783, "round", new List<Object>[] { 
                    RT.Arith("*", RT.Call(c783, "sum", new List<Object>[] { 
                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c783), c783, "child", "name", "CrossIndustryInvoice", "rsm", null), c783, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c783, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c783, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oug ?? (oug = new XFunc(ft.nps.vsu)) }), c783, ouh ?? (ouh = new XFunc(ft.nps.vsv)), null)
                    }), RT.I(100))
                    }), RT.I(100))
                    }), ove ?? (ove = new XFunc(ft.nps.vsw)));
            }
            /// <summary>
            /// Same four-step chain as vso, except that ChargeIndicator/Indicator must equal
            /// true(), so only charges with category "O" and a matching exemption code and text are
            /// kept.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsu(EvalContext c806) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c806), c806, "child", "name", "ChargeIndicator", "ram", null), c806, "child", "name", "Indicator", "udt", null), RT.Call(c806, "true", new List<Object>[0]))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c806), c806, "child", "name", "CategoryTradeTax", "ram", null), c806, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c806, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c806), c806, "child", "name", "CategoryTradeTax", "ram", null), c806, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(c806, "exempReasonCode"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c806, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c806), c806, "child", "name", "CategoryTradeTax", "ram", null), c806, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(c806, "exempReasonText"))) : false);
            }
            /// <summary>
            /// Casts ActualAmount to xs:decimal for the sum in vst.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsv(EvalContext c807) {
                return RT.Call(c807, "xs:decimal", new List<Object>[] { 
                RT.Axis(RT.Dot(c807), c807, "child", "name", "ActualAmount", "ram", null)
                });
            }
            /// <summary>
            /// Binds chargesAmountBT99ini from charges that pass vsx, without the exemption checks,
            /// rounding as in vsj. Continues into vsz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsw(EvalContext c784) {
                return
                    RT.ForEach(c784, "chargesAmountBT99ini", RT.Call(c784, "xs:decimal", new List<Object>[] { 
                    RT.Arith("div", RT.Call(c784, "round", new List<Object>[] { 
                    RT.Arith("*", RT.Call(c784, "sum", new List<Object>[] { 
                    RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c784), c784, "child", "name", "CrossIndustryInvoice", "rsm", null), c784, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c784, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c784, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oui ?? (oui = new XFunc(ft.nps.vsx)) }), c784, ouj ?? (ouj = new XFunc(ft.nps.vsy)), null)
                    }), RT.I(100))
                    }), RT.I(100))
                    }), ovd ?? (ovd = new XFunc(ft.nps.vsz)));
            }
            /// <summary>
            /// Keeps an entry when ChargeIndicator/Indicator equals true() and
            /// CategoryTradeTax/CategoryCode equals "O".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsx(EvalContext c804) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c804), c804, "child", "name", "ChargeIndicator", "ram", null), c804, "child", "name", "Indicator", "udt", null), RT.Call(c804, "true", new List<Object>[0]))) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c804), c804, "child", "name", "CategoryTradeTax", "ram", null), c804, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) : false);
            }
            /// <summary>
            /// Casts ActualAmount to xs:decimal for the sum in vsw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsy(EvalContext c805) {
                return RT.Call(c805, "xs:decimal", new List<Object>[] { 
                RT.Axis(RT.Dot(c805), c805, "child", "name", "ActualAmount", "ram", null)
                });
            }
            /// <summary>
            /// Binds nbLineItems to the number of line items that pass vta. The count is cast to
            /// xs:decimal and is not rounded, because a count is a whole number. Continues into
            /// vtb.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vsz(EvalContext c785) {
                return
                    RT.ForEach(c785, "nbLineItems", RT.Call(c785, "xs:decimal", new List<Object>[] { 
                    RT.Call(c785, "count", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(c785), c785, "child", "name", "CrossIndustryInvoice", "rsm", null), c785, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c785, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ouk ?? (ouk = new XFunc(ft.nps.vta)) })
                    })
                    }), ovc ?? (ovc = new XFunc(ft.nps.vtb)));
            }
            /// <summary>
            /// Four tests in short-circuit order: the status test from vsk, a category of "O", a
            /// matching normalized exemption reason code, and matching normalized exemption reason
            /// text. Unlike vsj, where the category test runs on the settlement step, here every
            /// path is walked from the line item through
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vta(EvalContext c803) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.B(!RT.EBV(RT.Call(c803, "not", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c803), c803, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c803, "child", "name", "LineStatusReasonCode", "ram", null)
                    })) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c803), c803, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c803, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))) : true)) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c803), c803, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c803, "child", "name", "ApplicableTradeTax", "ram", null), c803, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c803, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Axis(RT.Dot(c803), c803, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c803, "child", "name", "ApplicableTradeTax", "ram", null), c803, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(c803, "exempReasonCode"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c803, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Axis(RT.Dot(c803), c803, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c803, "child", "name", "ApplicableTradeTax", "ram", null), c803, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(c803, "exempReasonText"))) : false);
            }
            /// <summary>
            /// Binds nbLineItemsini to the number of line items that pass vtc, again cast to
            /// xs:decimal, then continues into vtd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vtb(EvalContext c786) {
                return
                    RT.ForEach(c786, "nbLineItemsini", RT.Call(c786, "xs:decimal", new List<Object>[] { 
                    RT.Call(c786, "count", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(c786), c786, "child", "name", "CrossIndustryInvoice", "rsm", null), c786, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c786, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { oul ?? (oul = new XFunc(ft.nps.vtc)) })
                    })
                    }), ovb ?? (ovb = new XFunc(ft.nps.vtd)));
            }
            /// <summary>
            /// Keeps a line item when it passes the status test from vsk and its
            /// SpecifiedLineTradeSettlement/ApplicableTradeTax/CategoryCode equals "O". No
            /// exemption fields are read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vtc(EvalContext c802) {
                return RT.B(RT.EBV(RT.B(!RT.EBV(RT.Call(c802, "not", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c802), c802, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c802, "child", "name", "LineStatusReasonCode", "ram", null)
                    })) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c802), c802, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c802, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))) : true)) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c802), c802, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c802, "child", "name", "ApplicableTradeTax", "ram", null), c802, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) : false);
            }
            /// <summary>
            /// Binds nbAllowancesOrCharges to the number of header SpecifiedTradeAllowanceCharge
            /// entries that pass vte. It then evaluates vtf, where every variable bound along this
            /// chain is available.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vtd(EvalContext c787) {
                return
                    RT.ForEach(c787, "nbAllowancesOrCharges", RT.Call(c787, "xs:decimal", new List<Object>[] { 
                    RT.Call(c787, "count", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c787), c787, "child", "name", "CrossIndustryInvoice", "rsm", null), c787, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c787, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c787, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oum ?? (oum = new XFunc(ft.nps.vte)) })
                    })
                    }), ova ?? (ova = new XFunc(ft.nps.vtf)));
            }
            /// <summary>
            /// Has no ChargeIndicator test, so allowances and charges are counted alike. An entry
            /// passes when its CategoryTradeTax/CategoryCode equals "O" and its normalized
            /// ExemptionReasonCode and ExemptionReason equal $exempReasonCode and $exempReasonText.
            /// The tests run in that order and stop at the first failure.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> vte(EvalContext c801) {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c801), c801, "child", "name", "CategoryTradeTax", "ram", null), c801, "child", "name", "CategoryCode", "ram", null), RT.S("O"))) ? RT.EBV(RT.Cmp("=", false, RT.Call(c801, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c801), c801, "child", "name", "CategoryTradeTax", "ram", null), c801, "child", "name", "ExemptionReasonCode", "ram", null)
                    }), RT.Var(c801, "exempReasonCode"))) : false)) ? RT.EBV(RT.Cmp("=", false, RT.Call(c801, "normalize-space", new List<Object>[] { 
                    RT.Axis(RT.Axis(RT.Dot(c801), c801, "child", "name", "CategoryTradeTax", "ram", null), c801, "child", "name", "ExemptionReason", "ram", null)
                    }), RT.Var(c801, "exempReasonText"))) : false);
            }
        }
    }
}
