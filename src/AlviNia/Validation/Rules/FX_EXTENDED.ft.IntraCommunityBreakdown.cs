/*
 * Totals header allowances and charges, and counts invoice line items, restricted to entries whose
 * tax category code is "K" and whose rate equals the variable rate. Each result is bound under a
 * named variable before control moves to the next step. Each binder method (vea, vef, vej, ven,
 * ves, vev) builds one value and passes it to RT.ForEach together with its variable name and the
 * delegate of the next binder, so the six run as one chain. Predicate methods (veb, veg, vek, veo,
 * vet, vew) decide which nodes take part. The one-line methods read a single child element through
 * xs:decimal for use in filter steps. Each delegate is created on first use and kept in a field,
 * and rate, exempReasonCode and exempReasonText are read by name from the evaluation context
 * rather than passed as arguments.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp;
    using System.CodeDom.Compiler;
    using System.CodeDom;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {

            /// <summary>
            /// Returns true when the current node's
            /// AssociatedDocumentLineDocument/LineStatusReasonCode is either absent or equal to
            /// "DETAIL". A node with no status code passes, and one whose code holds any other
            /// value fails. vet and vew open with the same test.
            /// </summary>
            internal System.Collections.Generic.List<object> vdw(EvalContext c447) {
                bool a;
                // The negated not(...) means this branch runs only when at least one
                // LineStatusReasonCode exists, and then that code must compare equal to "DETAIL".
                if (!RT.EBV(RT.Call(c447, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(c447), c447, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c447, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c447), c447, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c447, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                } else {
                    // Having no status reason code at all counts as a match.
                    a = true;
                }
                return RT.B(a);
            }

            /// <summary>
            /// Tests the current node's own ApplicableTradeTax. It is true only if CategoryCode
            /// equals "K" and RateApplicablePercent, read as a decimal through vdy, equals the
            /// variable rate. The rate test is built only after the category test passes, so the
            /// two act as a short-circuit and.
            /// </summary>
            internal System.Collections.Generic.List<object> vdx(EvalContext c448) {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c448), c448, "child", "name", "ApplicableTradeTax", "ram", null), c448, "child", "name", "CategoryCode", "ram", null), RT.S("K")))) {
                    string a = "=";
                    bool b = false;
                    System.Collections.Generic.List<object> c = RT.Axis(RT.Dot(c448), c448, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c448;
                    XFunc e;
                    // ofj keeps vdy's delegate after the first call, so later evaluations reuse
                    // one XFunc instead of allocating a new one each time.
                    if (ofj != null) {
                        e = ofj;
                    }
                    else {
                        e = new XFunc(nps.vdy);
                        ofj = e;
                    }
                    // The filter step applies vdy to each ApplicableTradeTax and compares the
                    // decimal result with $rate. Comparing decimals rather than text lets 20 and
                    // 20.00 be equal, provided rate is numeric too.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c448, "rate")));
                }
                else {
                    // Any category code other than "K" gives false without the rate path ever
                    // being built.
                    f = false;
                }
                return RT.B(f);
            }

            /// <summary>
            /// Reads RateApplicablePercent under the current node and passes it through xs:decimal.
            /// It is the filter step vdx uses for the rate comparison.
            /// </summary>
            internal System.Collections.Generic.List<object> vdy(EvalContext c449) {
                return RT.Call(c449, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c449), c449, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads LineTotalAmount under the current node and passes it through xs:decimal.
            /// </summary>
            internal System.Collections.Generic.List<object> vdz(EvalContext c450) {
                return RT.Call(c450, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c450), c450, "child", "name", "LineTotalAmount", "ram", null)});
            }

            /// <summary>
            /// Starts the chain by building the expression xs:decimal(round(sum(ActualAmount of
            /// header allowance entries accepted by veb) * 100) div 100) and binding it as
            /// allowancesAmountBT92. For amounts 10.005 and 2.5, the sum 12.505 times 100 is
            /// 1250.5, XPath round gives 1251, and div 100 yields 12.51. With no matching entries
            /// the sum of an empty sequence is 0, so the bound value is 0.
            /// </summary>
            internal System.Collections.Generic.List<object> vea(EvalContext c404) {
                EvalContext a = c404;
                string b = "allowancesAmountBT92";
                EvalContext c = c404;
                string d = "xs:decimal";
                // e and f are the same one-slot array, the argument list for xs:decimal. It is
                // filled through f once the round-and-divide value exists.
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c404;
                string j = "round";
                // k and l are both names for round's argument array, which later receives sum(...)
                // * 100.
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c404;
                string p = "sum";
                // q and r are both names for sum's argument array, which later receives the
                // filtered ActualAmount decimals.
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                // The path is anchored at RT.Root rather than RT.Dot, so it reaches
                // CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeSettlement
                // whatever node the context currently points at.
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c404), c404, "child", "name", "CrossIndustryInvoice", "rsm", null), c404, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c404, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c404;
                string v = "child";
                string w = "name";
                string x = "SpecifiedTradeAllowanceCharge";
                string y = "ram";
                // z is a one-element predicate array and ac is another name for it. Storing veb's
                // delegate through ac therefore fills the array that goes with the
                // SpecifiedTradeAllowanceCharge step.
                XFunc[] z = new XFunc[] {
                        null};
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                // ofn keeps veb's delegate after its first creation.
                if (ofn != null) {
                    ag = ofn;
                }
                else {
                    ag = new XFunc(nps.veb);
                    ofn = ag;
                }
                ac[ae] = ag;
                // Only SpecifiedTradeAllowanceCharge children that satisfy veb survive this step.
                System.Collections.Generic.List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c404;
                XFunc at;
                // ofo keeps vee's delegate, which turns each surviving entry's ActualAmount into a
                // decimal.
                if (ofo != null) {
                    at = ofo;
                }
                else {
                    at = new XFunc(nps.vee);
                    ofo = at;
                }
                // Arguments are filled from the inside out: sum's slot first, then round's, then
                // xs:decimal's. Each outer call reads the array that its inner result was just
                // written into, so reordering these three assignments would pass empty slots.
                r[s] = RT.FilterStep(ar, @as, at, null);
                // Multiplying the sum by 100 shifts two decimal places left, so round works at
                // hundredths precision.
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100M));
                // Dividing the rounded value by 100 restores the original scale. The xs:decimal
                // call on the next line wraps the result.
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100M));
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                // ohb keeps the delegate to vef, the next binder in the chain.
                if (ohb != null) {
                    ba = ohb;
                }
                else {
                    ba = new XFunc(nps.vef);
                    ohb = ba;
                }
                // Passes the name allowancesAmountBT92, the rounded total and vef's delegate to
                // RT.ForEach, and returns whatever that call produces.
                return RT.ForEach(a, b, ax, ba);
            }

            /// <summary>
            /// Accepts an allowance entry only if all of these hold: ChargeIndicator/Indicator
            /// equals false(), CategoryTradeTax/CategoryCode is "K", the rate read through ved
            /// equals $rate, and the whitespace-normalized ExemptionReasonCode and ExemptionReason
            /// equal $exempReasonCode and $exempReasonText. Each flag is computed only when the
            /// previous one is true, so the first failing condition makes every later flag false.
            /// </summary>
            internal System.Collections.Generic.List<object> veb(EvalContext c444) {
                bool a;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c444), c444, "child", "name", "ChargeIndicator", "ram", null), c444, "child", "name", "Indicator", "udt", null), RT.Call(c444, "false", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null), c444, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else {
                    a = false;
                }
                bool g;
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c444;
                    XFunc f;
                    // ofm keeps ved's delegate after its first creation.
                    if (ofm != null) {
                        f = ofm;
                    }
                    else {
                        f = new XFunc(nps.ved);
                        ofm = f;
                    }
                    // This is the same rate comparison as in vdx, but it is applied to the entry's
                    // CategoryTradeTax.
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c444, "rate")));
                }
                else {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g))) {
                    // normalize-space trims the value and collapses inner runs of whitespace, so a
                    // code written with surrounding spaces still matches $exempReasonCode.
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c444, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null), c444, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c444, "exempReasonCode")));
                }
                else {
                    h = false;
                }
                bool i;
                if (RT.EBV(RT.B(h))) {
                    // The reason text is normalized the same way before the comparison, so " a  b
                    // " compares as "a b".
                    i = RT.EBV(RT.Cmp("=", false, RT.Call(c444, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c444), c444, "child", "name", "CategoryTradeTax", "ram", null), c444, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c444, "exempReasonText")));
                }
                else {
                    i = false;
                }
                return RT.B(i);
            }

            /// <summary>
            /// Reads RateApplicablePercent of the current CategoryTradeTax as a decimal for veb's
            /// rate filter.
            /// </summary>
            internal System.Collections.Generic.List<object> ved(EvalContext c445) {
                return RT.Call(c445, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c445), c445, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads ActualAmount as a decimal. These values are what vea sums.
            /// </summary>
            internal System.Collections.Generic.List<object> vee(EvalContext c446) {
                return RT.Call(c446, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c446), c446, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Builds the same rounded sum as vea but binds it as allowancesAmountBT92ini and
            /// selects entries with veg. veg drops the two exemption reason checks, so this total
            /// can include entries that allowancesAmountBT92 leaves out. The chain continues with
            /// vej.
            /// </summary>
            internal System.Collections.Generic.List<object> vef(EvalContext c405) {
                EvalContext a = c405;
                string b = "allowancesAmountBT92ini";
                EvalContext c = c405;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c405;
                string j = "round";
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c405;
                string p = "sum";
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                // Like vea, the path is anchored at the root and reaches the header settlement.
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c405), c405, "child", "name", "CrossIndustryInvoice", "rsm", null), c405, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c405, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c405;
                string v = "child";
                string w = "name";
                string x = "SpecifiedTradeAllowanceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[] {
                        null};
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                // ofq keeps veg's delegate after its first creation.
                if (ofq != null) {
                    ag = ofq;
                }
                else {
                    ag = new XFunc(nps.veg);
                    ofq = ag;
                }
                ac[ae] = ag;
                System.Collections.Generic.List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c405;
                XFunc at;
                // ofr keeps vei's delegate, which reads ActualAmount for the sum.
                if (ofr != null) {
                    at = ofr;
                }
                else {
                    at = new XFunc(nps.vei);
                    ofr = at;
                }
                // As in vea, the assignments fill sum's slot first, then round's, then
                // xs:decimal's.
                r[s] = RT.FilterStep(ar, @as, at, null);
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100M));
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100M));
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                // oha keeps the delegate to vej, the next binder.
                if (oha != null) {
                    ba = oha;
                }
                else {
                    ba = new XFunc(nps.vej);
                    oha = ba;
                }
                return RT.ForEach(a, b, ax, ba);
            }

            /// <summary>
            /// Accepts allowance entries whose indicator equals false(), whose category is "K" and
            /// whose rate equals $rate. Unlike veb, it never looks at ExemptionReasonCode or
            /// ExemptionReason.
            /// </summary>
            internal System.Collections.Generic.List<object> veg(EvalContext c441) {
                bool a;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c441), c441, "child", "name", "ChargeIndicator", "ram", null), c441, "child", "name", "Indicator", "udt", null), RT.Call(c441, "false", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c441), c441, "child", "name", "CategoryTradeTax", "ram", null), c441, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else {
                    a = false;
                }
                bool g;
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c441), c441, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c441;
                    XFunc f;
                    if (ofp != null) {
                        f = ofp;
                    }
                    else {
                        f = new XFunc(nps.veh);
                        ofp = f;
                    }
                    // The rate is compared through veh's decimal reading of RateApplicablePercent.
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c441, "rate")));
                }
                else {
                    g = false;
                }
                return RT.B(g);
            }

            /// <summary>
            /// Reads RateApplicablePercent as a decimal for veg's filter.
            /// </summary>
            internal System.Collections.Generic.List<object> veh(EvalContext c442) {
                return RT.Call(c442, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c442), c442, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads ActualAmount as a decimal for vef's sum.
            /// </summary>
            internal System.Collections.Generic.List<object> vei(EvalContext c443) {
                return RT.Call(c443, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c443), c443, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Builds the same rounded two-decimal sum as vea, bound as chargesAmountBT99. vek
            /// picks charge entries, whose ChargeIndicator/Indicator equals true(), and the chain
            /// continues with ven.
            /// </summary>
            internal System.Collections.Generic.List<object> vej(EvalContext c406) {
                EvalContext a = c406;
                string b = "chargesAmountBT99";
                EvalContext c = c406;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c406;
                string j = "round";
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c406;
                string p = "sum";
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c406), c406, "child", "name", "CrossIndustryInvoice", "rsm", null), c406, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c406, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c406;
                string v = "child";
                string w = "name";
                string x = "SpecifiedTradeAllowanceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[] {
                        null};
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                // oft keeps vek's delegate, and ofu on the following check keeps vem's.
                if (oft != null) {
                    ag = oft;
                }
                else {
                    ag = new XFunc(nps.vek);
                    oft = ag;
                }
                ac[ae] = ag;
                System.Collections.Generic.List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c406;
                XFunc at;
                if (ofu != null) {
                    at = ofu;
                }
                else {
                    at = new XFunc(nps.vem);
                    ofu = at;
                }
                // The sum, round and xs:decimal slots are filled from the inside out here as well.
                r[s] = RT.FilterStep(ar, @as, at, null);
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100M));
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100M));
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                // ogz keeps the delegate to ven.
                if (ogz != null) {
                    ba = ogz;
                }
                else {
                    ba = new XFunc(nps.ven);
                    ogz = ba;
                }
                return RT.ForEach(a, b, ax, ba);
            }

            /// <summary>
            /// Accepts charge entries and otherwise matches veb: the indicator equals true(), the
            /// category is "K", the rate equals $rate, and both exemption fields match their
            /// variables after normalize-space.
            /// </summary>
            internal System.Collections.Generic.List<object> vek(EvalContext c438) {
                bool a;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c438), c438, "child", "name", "ChargeIndicator", "ram", null), c438, "child", "name", "Indicator", "udt", null), RT.Call(c438, "true", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c438), c438, "child", "name", "CategoryTradeTax", "ram", null), c438, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else {
                    a = false;
                }
                bool g;
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c438), c438, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c438;
                    XFunc f;
                    if (ofs != null) {
                        f = ofs;
                    }
                    else {
                        f = new XFunc(nps.vel);
                        ofs = f;
                    }
                    // The rate comes from vel, the decimal reading of RateApplicablePercent.
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c438, "rate")));
                }
                else {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g))) {
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c438, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c438), c438, "child", "name", "CategoryTradeTax", "ram", null), c438, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c438, "exempReasonCode")));
                }
                else {
                    h = false;
                }
                bool i;
                if (RT.EBV(RT.B(h))) {
                    i = RT.EBV(RT.Cmp("=", false, RT.Call(c438, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c438), c438, "child", "name", "CategoryTradeTax", "ram", null), c438, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c438, "exempReasonText")));
                }
                else {
                    i = false;
                }
                return RT.B(i);
            }

            /// <summary>
            /// Reads RateApplicablePercent as a decimal for vek's filter.
            /// </summary>
            internal System.Collections.Generic.List<object> vel(EvalContext c439) {
                return RT.Call(c439, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c439), c439, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads ActualAmount as a decimal for vej's sum.
            /// </summary>
            internal System.Collections.Generic.List<object> vem(EvalContext c440) {
                return RT.Call(c440, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c440), c440, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Builds the charge total without the exemption checks, bound as chargesAmountBT99ini,
            /// with entries chosen by veo. The chain continues with ves.
            /// </summary>
            internal System.Collections.Generic.List<object> ven(EvalContext c407) {
                EvalContext a = c407;
                string b = "chargesAmountBT99ini";
                EvalContext c = c407;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c407;
                string j = "round";
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c407;
                string p = "sum";
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c407), c407, "child", "name", "CrossIndustryInvoice", "rsm", null), c407, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c407, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c407;
                string v = "child";
                string w = "name";
                string x = "SpecifiedTradeAllowanceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[] {
                        null};
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                // ofw keeps veo's delegate, and ofx on the following check keeps veq's.
                if (ofw != null) {
                    ag = ofw;
                }
                else {
                    ag = new XFunc(nps.veo);
                    ofw = ag;
                }
                ac[ae] = ag;
                System.Collections.Generic.List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c407;
                XFunc at;
                if (ofx != null) {
                    at = ofx;
                }
                else {
                    at = new XFunc(nps.veq);
                    ofx = at;
                }
                // The argument slots are again filled from the inside out before each outer call
                // reads them.
                r[s] = RT.FilterStep(ar, @as, at, null);
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100M));
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100M));
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                // ogy keeps the delegate to ves.
                if (ogy != null) {
                    ba = ogy;
                }
                else {
                    ba = new XFunc(nps.ves);
                    ogy = ba;
                }
                return RT.ForEach(a, b, ax, ba);
            }

            /// <summary>
            /// Accepts charge entries (indicator equal to true()) in category "K" at rate $rate,
            /// ignoring the exemption reason fields.
            /// </summary>
            internal System.Collections.Generic.List<object> veo(EvalContext c435) {
                bool a;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c435), c435, "child", "name", "ChargeIndicator", "ram", null), c435, "child", "name", "Indicator", "udt", null), RT.Call(c435, "true", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c435), c435, "child", "name", "CategoryTradeTax", "ram", null), c435, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else {
                    a = false;
                }
                bool g;
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c435), c435, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c435;
                    XFunc f;
                    if (ofv != null) {
                        f = ofv;
                    }
                    else {
                        f = new XFunc(nps.vep);
                        ofv = f;
                    }
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c435, "rate")));
                }
                else {
                    g = false;
                }
                return RT.B(g);
            }

            /// <summary>
            /// Reads RateApplicablePercent as a decimal for veo's filter.
            /// </summary>
            internal System.Collections.Generic.List<object> vep(EvalContext c436) {
                return RT.Call(c436, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c436), c436, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Reads ActualAmount as a decimal for ven's sum.
            /// </summary>
            internal System.Collections.Generic.List<object> veq(EvalContext c437) {
                return RT.Call(c437, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c437), c437, "child", "name", "ActualAmount", "ram", null)});
            }

            /// <summary>
            /// Counts the IncludedSupplyChainTradeLineItem children of SupplyChainTradeTransaction
            /// that satisfy vet and binds the count, passed through xs:decimal, as nbLineItems.
            /// There is no rounding step, since count() yields a whole number. For three line items
            /// of which two pass vet, the value is 2. The chain continues with vev.
            /// </summary>
            internal System.Collections.Generic.List<object> ves(EvalContext c408) {
                EvalContext a = c408;
                string b = "nbLineItems";
                EvalContext c = c408;
                string d = "xs:decimal";
                // e and f name xs:decimal's argument array, and j and k name count's.
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                EvalContext h = c408;
                string i = "count";
                System.Collections.Generic.List<object>[] j = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] k = j;
                int l = 0;
                // Unlike the amount sums, this path stops at SupplyChainTradeTransaction, because
                // the line items sit there rather than under the header settlement.
                System.Collections.Generic.List<object> m = RT.Axis(RT.Axis(RT.Root(c408), c408, "child", "name", "CrossIndustryInvoice", "rsm", null), c408, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                EvalContext n = c408;
                string o = "child";
                string p = "name";
                string q = "IncludedSupplyChainTradeLineItem";
                string r = "ram";
                // s and t are one predicate array, so storing vet's delegate through t attaches it
                // to the line item step.
                XFunc[] s = new XFunc[] {
                        null};
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                if (ofz != null) {
                    v = ofz;
                }
                else {
                    v = new XFunc(nps.vet);
                    ofz = v;
                }
                // The order matters: the predicate slot, then count's argument, then xs:decimal's
                // argument, each filled before the call that reads it.
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                System.Collections.Generic.List<object> w = RT.Call(c, d, e);
                XFunc x;
                // ogx keeps the delegate to vev.
                if (ogx != null) {
                    x = ogx;
                }
                else {
                    x = new XFunc(nps.vev);
                    ogx = x;
                }
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Line item test with four stages. The status reason code must be absent or equal to
            /// "DETAIL", as in vdw. The line's SpecifiedLineTradeSettlement/ApplicableTradeTax
            /// category must be "K". Its rate, read through veu, must equal $rate. The normalized
            /// ExemptionReasonCode and ExemptionReason must equal the two exemption variables. A
            /// line with a status code other than "DETAIL" fails at the first stage, and nothing
            /// further is read for it.
            /// </summary>
            internal System.Collections.Generic.List<object> vet(EvalContext c433) {
                bool a;
                if (!RT.EBV(RT.Call(c433, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(c433), c433, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c433, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c433), c433, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c433, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    a = true;
                }
                bool b;
                if (RT.EBV(RT.B(a))) {
                    // Here the tax sits under SpecifiedLineTradeSettlement, one level deeper than
                    // the CategoryTradeTax read for the header entries.
                    b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c433), c433, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c433, "child", "name", "ApplicableTradeTax", "ram", null), c433, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else {
                    b = false;
                }
                bool h;
                if (RT.EBV(RT.B(b))) {
                    string c = "=";
                    bool d = false;
                    System.Collections.Generic.List<object> e = RT.Axis(RT.Axis(RT.Dot(c433), c433, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c433, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext f = c433;
                    XFunc g;
                    // ofy keeps veu's delegate after its first creation.
                    if (ofy != null) {
                        g = ofy;
                    }
                    else {
                        g = new XFunc(nps.veu);
                        ofy = g;
                    }
                    h = RT.EBV(RT.Cmp(c, d, RT.FilterStep(e, f, g, null), RT.Var(c433, "rate")));
                }
                else {
                    h = false;
                }
                bool i;
                if (RT.EBV(RT.B(h))) {
                    // Both exemption fields are normalized before comparison, as they are for
                    // header entries in veb and vek.
                    i = RT.EBV(RT.Cmp("=", false, RT.Call(c433, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(c433), c433, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c433, "child", "name", "ApplicableTradeTax", "ram", null), c433, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c433, "exempReasonCode")));
                }
                else {
                    i = false;
                }
                bool j;
                if (RT.EBV(RT.B(i))) {
                    j = RT.EBV(RT.Cmp("=", false, RT.Call(c433, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Dot(c433), c433, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c433, "child", "name", "ApplicableTradeTax", "ram", null), c433, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c433, "exempReasonText")));
                }
                else {
                    j = false;
                }
                return RT.B(j);
            }

            /// <summary>
            /// Reads the line tax's RateApplicablePercent as a decimal for vet's filter.
            /// </summary>
            internal System.Collections.Generic.List<object> veu(EvalContext c434) {
                return RT.Call(c434, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c434), c434, "child", "name", "RateApplicablePercent", "ram", null)});
            }

            /// <summary>
            /// Counts line items as ves does, but selects them with vew, which skips the exemption
            /// reason checks, and binds the result as nbLineItemsini. It hands on to vey as the
            /// next step.
            /// </summary>
            internal System.Collections.Generic.List<object> vev(EvalContext c409) {
                EvalContext a = c409;
                string b = "nbLineItemsini";
                EvalContext c = c409;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                EvalContext h = c409;
                string i = "count";
                System.Collections.Generic.List<object>[] j = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] k = j;
                int l = 0;
                System.Collections.Generic.List<object> m = RT.Axis(RT.Axis(RT.Root(c409), c409, "child", "name", "CrossIndustryInvoice", "rsm", null), c409, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                EvalContext n = c409;
                string o = "child";
                string p = "name";
                string q = "IncludedSupplyChainTradeLineItem";
                string r = "ram";
                XFunc[] s = new XFunc[] {
                        null};
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                // ogb keeps vew's delegate after its first creation.
                if (ogb != null) {
                    v = ogb;
                }
                else {
                    v = new XFunc(nps.vew);
                    ogb = v;
                }
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                System.Collections.Generic.List<object> w = RT.Call(c, d, e);
                XFunc x;
                // ogw keeps the delegate to vey.
                if (ogw != null) {
                    x = ogw;
                }
                else {
                    x = new XFunc(nps.vey);
                    ogw = x;
                }
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Accepts line items whose status code is absent or "DETAIL" and whose line tax
            /// category is "K" at rate $rate. ExemptionReasonCode and ExemptionReason are not
            /// checked.
            /// </summary>
            internal System.Collections.Generic.List<object> vew(EvalContext c431) {
                bool a;
                if (!RT.EBV(RT.Call(c431, "not", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Dot(c431), c431, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c431, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c431), c431, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c431, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else {
                    a = true;
                }
                bool b;
                if (RT.EBV(RT.B(a))) {
                    b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c431), c431, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c431, "child", "name", "ApplicableTradeTax", "ram", null), c431, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
                }
                else {
                    b = false;
                }
                bool h;
                if (RT.EBV(RT.B(b))) {
                    string c = "=";
                    bool d = false;
                    System.Collections.Generic.List<object> e = RT.Axis(RT.Axis(RT.Dot(c431), c431, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c431, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext f = c431;
                    XFunc g;
                    if (oga != null) {
                        g = oga;
                    }
                    else {
                        g = new XFunc(nps.vex);
                        oga = g;
                    }
                    // The rate is compared through vex's decimal reading of the line tax's
                    // RateApplicablePercent.
                    h = RT.EBV(RT.Cmp(c, d, RT.FilterStep(e, f, g, null), RT.Var(c431, "rate")));
                }
                else {
                    h = false;
                }
                return RT.B(h);
            }

            /// <summary>
            /// Reads RateApplicablePercent as a decimal for vew's rate filter.
            /// </summary>
            internal System.Collections.Generic.List<object> vex(EvalContext c432) {
                return RT.Call(c432, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c432), c432, "child", "name", "RateApplicablePercent", "ram", null)});
            }
        }
    }
}
