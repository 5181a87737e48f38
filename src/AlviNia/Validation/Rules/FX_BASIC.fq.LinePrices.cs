/*
 * Checks line-level price, quantity and tax data in a CrossIndustryInvoice tree by spelling out
 * XPath-style expressions as nested RT calls, each method returning its result as a List<object>.
 * Path methods start from the document root and walk rsm:CrossIndustryInvoice,
 * rsm:SupplyChainTradeTransaction and ram:IncludedSupplyChainTradeLineItem down to a gross price,
 * net price, delivery or settlement element. Small test methods then work on whichever node the
 * EvalContext passed in holds. Filter tests such as nkd are bound once into cached XFunc fields
 * and handed to one path step. The three code-list methods read the codeValue6 variable from the
 * context and look it up in FACTUR-X_BASIC_codedb.xml.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Tests that the context node has exactly one ram:ChargeIndicator child. The count is
            /// compared with the integer 1, so zero children (count 0) and a repeated indicator
            /// (count 2) both give a false comparison.
            /// </summary>
            internal List<object> nka(EvalContext c1203)
            {
                return RT.Cmp("=", false, RT.Call(c1203, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1203), c1203, "child", "name", "ChargeIndicator", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Same exactly-one count as nka, here for ram:ActualAmount children of the context
            /// node; two amounts under one node fail just as a missing amount does.
            /// </summary>
            internal List<object> nkb(EvalContext c1204)
            {
                return RT.Cmp("=", false, RT.Call(c1204, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1204), c1204, "child", "name", "ActualAmount", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects every ram:ActualAmount under a gross-price ram:AppliedTradeAllowanceCharge,
            /// across all invoice lines. The walk starts at the root rather than at the context
            /// node, so the result is the same wherever the context stands. Only charge entries
            /// accepted by nkd contribute their amounts.
            /// </summary>
            internal List<object> nkc(EvalContext c1205)
            {
                // The XFunc for nkd is built on the first evaluation and stored in ljt. Every
                // later evaluation reuses that delegate instead of allocating a new one each time.
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1205), c1205, "child", "name", "CrossIndustryInvoice", "rsm", null), c1205, "child", "name",
                                        "SupplyChainTradeTransaction", "rsm", null), c1205, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1205, "child", "name",
                                        "SpecifiedLineTradeAgreement", "ram", null), c1205, "child", "name", "GrossPriceProductTradePrice", "ram", null),
                                    c1205, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                        ljt != null ? ljt : ljt = new XFunc(jpd.nkd)
                                    }),
                                c1205, "child", "name", "ActualAmount", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Filter for the charge step in nkc. It keeps an entry when that entry's
            /// ram:ChargeIndicator/udt:Indicator compares equal to the string false, so an entry
            /// whose indicator holds true is dropped along with its ActualAmount.
            /// </summary>
            internal List<object> nkd(EvalContext c1206)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1206), c1206, "child", "name",
                    "ChargeIndicator", "ram", null), c1206,
                    "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns the currencyID attribute of the context node, for tests that need the
            /// currency of an amount element.
            /// </summary>
            internal List<object> nke(EvalContext c1207)
            {
                return RT.Axis(RT.Dot(c1207), c1207, "attribute", "name", "currencyID", "", null);
            }
            /// <summary>
            /// Same gross-price charge walk as nkc, ending at ram:BasisAmount instead. The charge
            /// step is filtered by nkg, and its delegate is cached in ljw.
            /// </summary>
            internal List<object> nkf(EvalContext c1208)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1208), c1208, "child", "name", "CrossIndustryInvoice", "rsm", null), c1208, "child", "name",
                                        "SupplyChainTradeTransaction", "rsm", null), c1208, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1208, "child", "name",
                                        "SpecifiedLineTradeAgreement", "ram", null), c1208, "child", "name", "GrossPriceProductTradePrice", "ram", null),
                                    c1208, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                        ljw != null ? ljw : ljw = new XFunc(jpd.nkg)
                                    }),
                                c1208, "child", "name", "BasisAmount", "ram", null),
                            RT.Empty()
                });
            }
            /// <summary>
            /// Identical indicator test to nkd. nkf binds this copy through ljw, so editing it
            /// changes the BasisAmount path's filter and leaves nkc's filter as it was.
            /// </summary>
            internal List<object> nkg(EvalContext c1209)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1209), c1209, "child", "name",
                    "ChargeIndicator", "ram", null), c1209,
                    "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns the result of calling true() with no arguments. It is a condition that holds
            /// on every node it is evaluated for.
            /// </summary>
            internal List<object> nkh(EvalContext c1210)
            {
                return RT.Call(c1210, "true", new List<object>[0]);
            }
            /// <summary>
            /// Gross-price charge walk ending at ram:CalculationPercent, with the charge step
            /// filtered by nkj through the delegate cached in ljz.
            /// </summary>
            internal List<object> nki(EvalContext c1211)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1211), c1211, "child", "name", "CrossIndustryInvoice", "rsm", null), c1211, "child", "name",
                                        "SupplyChainTradeTransaction", "rsm", null), c1211, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1211, "child", "name",
                                        "SpecifiedLineTradeAgreement", "ram", null), c1211, "child", "name", "GrossPriceProductTradePrice", "ram", null),
                                    c1211, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                        ljz != null ? ljz : ljz = new XFunc(jpd.nkj)
                                    }),
                                c1211, "child", "name", "CalculationPercent", "ram", null),
                            RT.Empty()
                });
            }
            /// <summary>
            /// Indicator-equals-false test used only by nki's path. It matches nkd's logic, so keep
            /// the copies in step if the indicator rule changes.
            /// </summary>
            internal List<object> nkj(EvalContext c1212)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1212), c1212, "child", "name",
                    "ChargeIndicator", "ram", null), c1212,
                    "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Unconditional true() result, like nkh; any node it is evaluated for passes.
            /// </summary>
            internal List<object> nkk(EvalContext c1213)
            {
                return RT.Call(c1213, "true", new List<object>[0]);
            }
            /// <summary>
            /// Gross-price charge walk ending at ram:CategoryTradeTax, filtered by nkm, which is
            /// cached in lkc. Charges whose indicator is not false contribute no tax element.
            /// </summary>
            internal List<object> nkl(EvalContext c1214)
            {
                return RT.Union(new List<object>[]
                {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1214), c1214, "child", "name", "CrossIndustryInvoice", "rsm", null), c1214, "child", "name",
                                        "SupplyChainTradeTransaction", "rsm", null), c1214, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1214, "child", "name",
                                        "SpecifiedLineTradeAgreement", "ram", null), c1214, "child", "name", "GrossPriceProductTradePrice", "ram", null),
                                    c1214, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                        lkc != null ? lkc : lkc = new XFunc(jpd.nkm)
                                    }),
                                c1214, "child", "name", "CategoryTradeTax", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Indicator test for nkl's charge step. It has the same comparison with the string
            /// false as nkd, kept as its own method with its own cached delegate.
            /// </summary>
            internal List<object> nkm(EvalContext c1215)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1215), c1215, "child", "name",
                    "ChargeIndicator", "ram", null), c1215,
                    "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Constant true() result, following the same pattern as nkh and nkk.
            /// </summary>
            internal List<object> nkn(EvalContext c1216)
            {
                return RT.Call(c1216, "true", new List<object>[0]);
            }
            /// <summary>
            /// Gross-price charge walk ending at ram:Reason, filtered by nkp through lkf. Lines
            /// with several matching charges contribute several Reason nodes.
            /// </summary>
            internal List<object> nko(EvalContext c1217)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1217), c1217, "child", "name", "CrossIndustryInvoice", "rsm", null), c1217, "child", "name",
                                        "SupplyChainTradeTransaction", "rsm", null), c1217, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1217, "child", "name",
                                        "SpecifiedLineTradeAgreement", "ram", null), c1217, "child", "name", "GrossPriceProductTradePrice", "ram", null),
                                    c1217, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                        lkf != null ? lkf : lkf = new XFunc(jpd.nkp)
                                    }),
                                c1217, "child", "name", "Reason", "ram", null),
                            RT.Empty()
                });
            }
            /// <summary>
            /// Indicator test bound by nko. It compares ram:ChargeIndicator/udt:Indicator with
            /// false, exactly as the other charge filters do.
            /// </summary>
            internal List<object> nkp(EvalContext c1218)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1218), c1218, "child", "name",
                    "ChargeIndicator", "ram", null), c1218,
                    "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Constant true() result for whichever node it is evaluated on.
            /// </summary>
            internal List<object> nkq(EvalContext c1219)
            {
                return RT.Call(c1219, "true", new List<object>[0]);
            }
            /// <summary>
            /// Gross-price charge walk ending at ram:ReasonCode, filtered by nks through the
            /// delegate cached in lki.
            /// </summary>
            internal List<object> nkr(EvalContext c1220)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1220), c1220, "child", "name", "CrossIndustryInvoice", "rsm", null), c1220, "child", "name",
                                        "SupplyChainTradeTransaction", "rsm", null), c1220, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1220, "child", "name",
                                        "SpecifiedLineTradeAgreement", "ram", null), c1220, "child", "name", "GrossPriceProductTradePrice", "ram", null),
                                    c1220, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                        lki != null ? lki : lki = new XFunc(jpd.nks)
                                    }),
                                c1220, "child", "name", "ReasonCode", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Indicator test for nkr's charge step. It is the last of the identical
            /// false-indicator filters used by the gross-price paths.
            /// </summary>
            internal List<object> nks(EvalContext c1221)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1221), c1221, "child", "name",
                    "ChargeIndicator", "ram", null), c1221,
                    "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Constant true() result, identical to nkh.
            /// </summary>
            internal List<object> nkt(EvalContext c1222)
            {
                return RT.Call(c1222, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects ram:BasisQuantity directly under each line's gross price element. Unlike the
            /// charge paths this walk has no filter step, so every line's quantity is included.
            /// </summary>
            internal List<object> nku(EvalContext c1223)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1223), c1223, "child", "name", "CrossIndustryInvoice", "rsm", null), c1223,
                                "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1223, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1223, "child",
                                "name", "SpecifiedLineTradeAgreement", "ram", null), c1223, "child", "name", "GrossPriceProductTradePrice", "ram", null), c1223, "child", "name",
                                "BasisQuantity", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Returns the unitCode attribute of the context node, the attribute holding the
            /// quantity's unit.
            /// </summary>
            internal List<object> nkv(EvalContext c1224)
            {
                return RT.Axis(RT.Dot(c1224), c1224, "attribute", "name", "unitCode", "", null);
            }
            /// <summary>
            /// Passes when codeValue6 has string length 0. Otherwise it opens
            /// FACTUR-X_BASIC_codedb.xml and passes when some codedb/cl entry accepted by nkx holds
            /// an enumeration accepted by nky.
            /// </summary>
            internal List<object> nkw(EvalContext c1225)
            {
                // The C# conditional evaluates the document lookup only when the length test
                // fails, so an empty codeValue6 never causes the code-list file to be read. For a
                // one-character code the length is 1, the lookup runs, and the outcome depends on
                // whether a matching enumeration node is found.
                return RT.B(RT.EBV(RT.Cmp("=", false,
                    RT.Call(c1225, "string-length", new List<object>[] { RT.Var(c1225, "codeValue6") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1225, "document",
                        new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), c1225, null), c1225, "child", "name", "codedb", "", null), c1225, "child", "name", "cl", "", new XFunc[] {
                    lkn != null ? lkn : lkn = new XFunc(jpd.nkx)
                }), c1225, "child",
                        "name", "enumeration", "", new XFunc[] {
                    lko != null ? lko : lko = new XFunc(jpd.nky)
                })));
            }
            /// <summary>
            /// Predicate for the cl step in nkw. It keeps the code list whose id attribute equals
            /// the integer 6, and its delegate is cached in lkn.
            /// </summary>
            internal List<object> nkx(EvalContext c1226)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1226), c1226, "attribute", "name", "id", "",
                    null), RT.I(6));
            }
            /// <summary>
            /// Predicate for the enumeration step in nkw. It compares each value attribute with
            /// codeValue6 as read from the context at evaluation time, and its delegate is cached
            /// in lko.
            /// </summary>
            internal List<object> nky(EvalContext c1227)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1227), c1227, "attribute", "name", "value", "",
                    null), RT.Var(c1227, "codeValue6"));
            }
            /// <summary>
            /// Selects ram:ChargeAmount directly under every line's gross price element, with no
            /// filter.
            /// </summary>
            internal List<object> nkz(EvalContext c1228)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1228), c1228, "child", "name", "CrossIndustryInvoice", "rsm", null), c1228, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1228, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1228, "child", "name", "SpecifiedLineTradeAgreement",
                                "ram", null), c1228, "child", "name", "GrossPriceProductTradePrice", "ram", null), c1228, "child", "name", "ChargeAmount", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Returns the currencyID attribute of the context node, the same expression as nke.
            /// </summary>
            internal List<object> nla(EvalContext c1229)
            {
                return RT.Axis(RT.Dot(c1229), c1229, "attribute", "name", "currencyID", "", null);
            }
            /// <summary>
            /// Selects the net price element itself on every line rather than a child of it. This
            /// path is one step shorter than the other price paths.
            /// </summary>
            internal List<object> nlb(EvalContext c1230)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1230), c1230, "child", "name", "CrossIndustryInvoice", "rsm", null), c1230, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1230, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1230, "child", "name", "SpecifiedLineTradeAgreement",
                                "ram", null), c1230, "child", "name", "NetPriceProductTradePrice", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Exactly-one test for ram:ChargeAmount children of the context node. One amount gives
            /// count 1 and passes; none or two give 0 or 2 and fail.
            /// </summary>
            internal List<object> nlc(EvalContext c1231)
            {
                return RT.Cmp("=", false, RT.Call(c1231, "count", new List<object>[] { RT.Axis(RT.Dot(c1231), c1231, "child", "name", "ChargeAmount", "ram",
                    null) }), RT.I(1));
            }
            /// <summary>
            /// Selects every ram:AppliedTradeAllowanceCharge under a line's net price. The charge
            /// step is given null instead of a filter array, so charges are taken whatever their
            /// indicator, unlike the gross-price walks.
            /// </summary>
            internal List<object> nld(EvalContext c1232)
            {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Root(c1232), c1232, "child", "name",
                                    "CrossIndustryInvoice", "rsm", null), c1232, "child", "name", "SupplyChainTradeTransaction", "rsm",
                                        null), c1232, "child", "name", "IncludedSupplyChainTradeLineItem",
                                "ram", null), c1232, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c1232, "child",
                        "name", "NetPriceProductTradePrice", "ram", null), c1232, "child", "name", "AppliedTradeAllowanceCharge", "ram",
                                null),
                        RT.Empty()
                        });
            }
            /// <summary>
            /// Constant true() result for each node it is evaluated on.
            /// </summary>
            internal List<object> nle(EvalContext c1233)
            {
                return RT.Call(c1233, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects ram:BasisQuantity under each line's net price element, the net-price
            /// counterpart of nku.
            /// </summary>
            internal List<object> nlf(EvalContext c1234)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1234), c1234, "child", "name", "CrossIndustryInvoice", "rsm", null), c1234, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1234, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1234, "child", "name", "SpecifiedLineTradeAgreement",
                                "ram", null), c1234, "child", "name", "NetPriceProductTradePrice", "ram", null), c1234, "child", "name", "BasisQuantity", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Returns the unitCode attribute of the context node, the same expression as nkv.
            /// </summary>
            internal List<object> nlg(EvalContext c1235)
            {
                return RT.Axis(RT.Dot(c1235), c1235, "attribute", "name", "unitCode", "", null);
            }
            /// <summary>
            /// Same code-list check as nkw, with empty-length short-circuit and lookup in
            /// FACTUR-X_BASIC_codedb.xml, but bound to nli and nlj through the fields lky and lkz.
            /// </summary>
            internal List<object> nlh(EvalContext c1236)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false,
                    RT.Call(c1236, "string-length", new List<object>[] { RT.Var(c1236, "codeValue6") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1236, "document",
                        new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), c1236, null), c1236, "child", "name", "codedb", "", null), c1236, "child", "name", "cl", "", new XFunc[] {
                    lky != null ? lky : lky = new XFunc(jpd.nli)
                }), c1236, "child",
                        "name", "enumeration", "", new XFunc[] {
                    lkz != null ? lkz : lkz = new XFunc(jpd.nlj)
                })));
            }
            /// <summary>
            /// Code-list filter for nlh that keeps the cl entry whose id attribute equals 6.
            /// </summary>
            internal List<object> nli(EvalContext c1237)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1237), c1237, "attribute", "name", "id", "",
                    null), RT.I(6));
            }
            /// <summary>
            /// Enumeration filter for nlh that matches the value attribute against the codeValue6
            /// variable.
            /// </summary>
            internal List<object> nlj(EvalContext c1238)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1238), c1238, "attribute", "name", "value", "",
                    null), RT.Var(c1238, "codeValue6"));
            }
            /// <summary>
            /// Selects ram:ChargeAmount under each line's net price element, the net-price
            /// counterpart of nkz.
            /// </summary>
            internal List<object> nlk(EvalContext c1239)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1239), c1239, "child", "name", "CrossIndustryInvoice", "rsm", null), c1239, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1239, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1239, "child", "name", "SpecifiedLineTradeAgreement",
                                "ram", null), c1239, "child", "name", "NetPriceProductTradePrice", "ram", null), c1239, "child", "name", "ChargeAmount", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Returns the currencyID attribute of the context node, as nke and nla do.
            /// </summary>
            internal List<object> nll(EvalContext c1240)
            {
                return RT.Axis(RT.Dot(c1240), c1240, "attribute", "name", "currencyID", "", null);
            }
            /// <summary>
            /// Selects each line's ram:SpecifiedLineTradeDelivery element. The path leaves the
            /// trade agreement branch and stops at the delivery element itself.
            /// </summary>
            internal List<object> nlm(EvalContext c1241)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(c1241), c1241, "child", "name", "CrossIndustryInvoice", "rsm", null), c1241, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1241, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1241, "child", "name", "SpecifiedLineTradeDelivery",
                                "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Exactly-one test for ram:BilledQuantity children of the context node. A delivery
            /// with two billed quantities fails the comparison with 1.
            /// </summary>
            internal List<object> nln(EvalContext c1242)
            {
                return RT.Cmp("=", false, RT.Call(c1242, "count", new List<object>[] { RT.Axis(RT.Dot(c1242), c1242, "child", "name", "BilledQuantity",
                    "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects ram:BilledQuantity under every line's delivery element, with no filter step.
            /// </summary>
            internal List<object> nlo(EvalContext c1243)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1243), c1243, "child", "name", "CrossIndustryInvoice", "rsm", null), c1243, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1243, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1243, "child", "name", "SpecifiedLineTradeDelivery",
                                "ram", null), c1243, "child", "name", "BilledQuantity", "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Returns the unitCode attribute of the context node.
            /// </summary>
            internal List<object> nlp(EvalContext c1244)
            {
                return RT.Axis(RT.Dot(c1244), c1244, "attribute", "name", "unitCode", "", null);
            }
            /// <summary>
            /// Third copy of the code-list check, matching nkw and nlh, with its filters nlr and
            /// nls cached in llh and lli.
            /// </summary>
            internal List<object> nlq(EvalContext c1245)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false,
                    RT.Call(c1245, "string-length", new List<object>[] { RT.Var(c1245, "codeValue6") }), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1245, "document",
                        new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), c1245, null), c1245, "child", "name", "codedb", "", null), c1245, "child", "name", "cl", "", new XFunc[] {
                    llh != null ? llh : llh = new XFunc(jpd.nlr)
                }), c1245, "child",
                        "name", "enumeration", "", new XFunc[] {
                    lli != null ? lli : lli = new XFunc(jpd.nls)
                })));
            }
            /// <summary>
            /// Code-list filter for nlq that keeps the cl entry whose id attribute equals 6.
            /// </summary>
            internal List<object> nlr(EvalContext c1246)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1246), c1246, "attribute", "name", "id", "",
                    null), RT.I(6));
            }
            /// <summary>
            /// Enumeration filter for nlq that matches the value attribute against codeValue6.
            /// </summary>
            internal List<object> nls(EvalContext c1247)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1247), c1247, "attribute", "name", "value", "",
                    null), RT.Var(c1247, "codeValue6"));
            }
            /// <summary>
            /// Selects each line's ram:SpecifiedLineTradeSettlement element. The path stops at the
            /// settlement element, so child tests run relative to it.
            /// </summary>
            internal List<object> nlt(EvalContext c1248)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(
                                RT.Axis(RT.Axis(RT.Axis(RT.Root(c1248), c1248, "child", "name", "CrossIndustryInvoice", "rsm", null), c1248, "child", "name",
                                "SupplyChainTradeTransaction", "rsm", null), c1248, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1248, "child", "name", "SpecifiedLineTradeSettlement",
                                "ram", null),
                            RT.Empty()
                        });
            }
            /// <summary>
            /// Exactly-one test for ram:ApplicableTradeTax children of the context node. A
            /// settlement with zero or two tax entries fails.
            /// </summary>
            internal List<object> nlu(EvalContext c1249)
            {
                return RT.Cmp("=", false, RT.Call(c1249, "count", new List<object>[] { RT.Axis(RT.Dot(c1249), c1249, "child", "name",
                    "ApplicableTradeTax", "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Exactly-one test for ram:SpecifiedTradeSettlementLineMonetarySummation children of
            /// the context node.
            /// </summary>
            internal List<object> nlv(EvalContext c1250)
            {
                return RT.Cmp("=", false, RT.Call(c1250, "count", new List<object>[] { RT.Axis(RT.Dot(c1250), c1250, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation",
                    "ram", null) }), RT.I(1));
            }
            /// <summary>
            /// Selects every ram:ApplicableTradeTax under each line's settlement element, across
            /// all lines of the transaction.
            /// </summary>
            internal List<object> nlw(EvalContext c1251)
            {
                return RT.Union(new List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1251), c1251, "child", "name",
                                "CrossIndustryInvoice", "rsm", null), c1251, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1251, "child", "name",
                                "IncludedSupplyChainTradeLineItem", "ram", null), c1251, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1251, "child",
                                "name", "ApplicableTradeTax", "ram", null),
                            RT.Empty()
                });
            }
            /// <summary>
            /// Exactly-one test for ram:TypeCode children of the context node. Both a count of 0
            /// and a count of 2 fail.
            /// </summary>
            internal List<object> nlx(EvalContext c1252)
            {
                return RT.Cmp("=", false, RT.Call(c1252, "count", new List<object>[] { RT.Axis(RT.Dot(c1252), c1252, "child", "name", "TypeCode", "ram",
                    null) }), RT.I(1));
            }
            /// <summary>
            /// Exactly-one test for ram:CategoryCode children of the context node, built the same
            /// way as the other count-equals-one methods.
            /// </summary>
            internal List<object> nly(EvalContext c1253)
            {
                return RT.Cmp("=", false, RT.Call(c1253, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1253), c1253, "child", "name", "CategoryCode", "ram", null) }), RT.I(1));
            }
        }
    }
}
