/*
 * Evaluates tax-amount checks on a cross-industry invoice XML tree by chaining XPath-style steps
 * through the RT helpers. lrg compares a BasisAmount with the standard-rated (code S) line totals,
 * plus charges, minus allowances at the current $rate, each sum rounded to two decimals. lrq
 * selects header VAT taxes coded Z. lrt through lsf bind $rate, $exempReasonText,
 * $exempReasonCode, $basisAmount and rounded zero-rated sums in nested RT.ForEach scopes. The
 * predicates read those variables from the EvalContext, so they only give meaningful results
 * inside those scopes, and each XFunc delegate is created once and cached in a static field of fq.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules {
    internal partial class FX_BASIC : CompiledRuleSet {
        
        internal sealed partial class fq {
            
            /// <summary>
            /// Returns a boolean sequence: whether the BasisAmount sibling of the context node
            /// equals lines + charges − allowances, using only amounts whose tax category is S and
            /// whose rate equals $rate. Each of the three sums goes through the same pipeline: sum,
            /// multiply by 10 twice, round, divide by 100. For example, a line sum of 100.004
            /// becomes 10000.4, rounds to 10000 and ends as 100.00. The amounts are assembled
            /// bottom-up: argument arrays are filled before RT.Call consumes them.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrg(EvalContext c49) {
                string a = "=";
                bool b = false;
                // parent::node()/ram:BasisAmount, meaning the BasisAmount that sits beside the
                // context node rather than one below it.
                System.Collections.Generic.List<object> c = RT.Axis(RT.Axis(RT.Dot(c49), c49, "parent", "kind", "node", "", null), c49, "child", "name", "BasisAmount", "ram", null);
                string d = "-";
                string e = "+";
                string f = "div";
                EvalContext g = c49;
                string h = "round";
                System.Collections.Generic.List<object>[] i = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] j = i;
                int k = 0;
                string l = "*";
                string m = "*";
                EvalContext n = c49;
                string o = "sum";
                System.Collections.Generic.List<object>[] p = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] q = p;
                int r = 0;
                // /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem,
                // which selects every line item of the invoice from the root.
                System.Collections.Generic.List<object> s = RT.Axis(RT.Axis(RT.Axis(RT.Root(c49), c49, "child", "name", "CrossIndustryInvoice", "rsm", null), c49, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c49, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                EvalContext t = c49;
                string u = "child";
                string v = "name";
                string w = "SpecifiedLineTradeSettlement";
                string x = "ram";
                XFunc[] y = new XFunc[1];
                XFunc[] z = y;
                int ac = 0;
                XFunc ae;
                // The predicate delegate is created on the first call and stored in the static
                // field jrb, so later evaluations reuse the same XFunc instead of allocating a new
                // one.
                if ((FX_BASIC.fq.jrb != null)) {
                    ae = FX_BASIC.fq.jrb;
                }
                else {
                    ae = new XFunc(FX_BASIC.fq.jpd.lrh);
                    FX_BASIC.fq.jrb = ae;
                }
                z[ac] = ae;
                // Keeps only the line settlements that pass lrh (category S at $rate), then steps
                // to their monetary summation element.
                System.Collections.Generic.List<object> ag = RT.Axis(RT.Axis(s, t, u, v, w, x, y), c49, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                EvalContext ar = c49;
                XFunc @as;
                if ((FX_BASIC.fq.jrc != null)) {
                    @as = FX_BASIC.fq.jrc;
                }
                else {
                    @as = new XFunc(FX_BASIC.fq.jpd.lrj);
                    FX_BASIC.fq.jrc = @as;
                }
                // Maps each summation through lrj, which yields decimal LineTotalAmount values.
                // The result goes into slot 0 of the argument array that the sum call below reads.
                q[r] = RT.FilterStep(ag, ar, @as, null);
                // Computes (sum × 10) × 10 and stores it as the only argument for round.
                // Multiplying twice by 10 equals multiplying by 100, which sets up rounding to two
                // decimal places.
                j[k] = RT.Arith(l, RT.Arith(m, RT.Call(n, o, p), RT.I(10m)), RT.I(10m));
                // round(...) div 100 gives the line subtotal at two decimals, for example 1234.5 →
                // 1235 → 12.35, assuming XPath round semantics in RT.
                System.Collections.Generic.List<object> at = RT.Arith(f, RT.Call(g, h, i), RT.I(100m));
                string ax = "div";
                EvalContext ba = c49;
                string bb = "round";
                System.Collections.Generic.List<object>[] bc = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] bd = bc;
                int bl = 0;
                string bs = "*";
                string bv = "*";
                EvalContext by = c49;
                string cb = "sum";
                System.Collections.Generic.List<object>[] cc = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] ch = cc;
                int ck = 0;
                // Starts the charge subtotal from the header settlement,
                // /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement.
                System.Collections.Generic.List<object> cp = RT.Axis(RT.Axis(RT.Axis(RT.Root(c49), c49, "child", "name", "CrossIndustryInvoice", "rsm", null), c49, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c49, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext cs = c49;
                string cx = "child";
                string cy = "name";
                string dd = "SpecifiedTradeAllowanceCharge";
                string de = "ram";
                XFunc[] dn = new XFunc[1];
                XFunc[] @do = dn;
                int dp = 0;
                XFunc dt;
                if ((FX_BASIC.fq.jre != null)) {
                    dt = FX_BASIC.fq.jre;
                }
                else {
                    dt = new XFunc(FX_BASIC.fq.jpd.lrk);
                    FX_BASIC.fq.jre = dt;
                }
                @do[dp] = dt;
                // Header allowance/charge entries filtered by lrk, which keeps only charges
                // (indicator true) in category S at $rate.
                System.Collections.Generic.List<object> el = RT.Axis(cp, cs, cx, cy, dd, de, dn);
                EvalContext en = c49;
                XFunc er;
                if ((FX_BASIC.fq.jrf != null)) {
                    er = FX_BASIC.fq.jrf;
                }
                else {
                    er = new XFunc(FX_BASIC.fq.jpd.lrm);
                    FX_BASIC.fq.jrf = er;
                }
                // Maps the filtered charges to decimal ActualAmount values through lrm.
                ch[ck] = RT.FilterStep(el, en, er, null);
                // Charge sum × 10 × 10, following the same rounding preparation as the line
                // subtotal.
                bd[bl] = RT.Arith(bs, RT.Arith(bv, RT.Call(by, cb, cc), RT.I(10m)), RT.I(10m));
                // Line subtotal plus rounded charge subtotal. Because each part is rounded
                // separately, the result can differ by a cent from rounding the combined total
                // once.
                System.Collections.Generic.List<object> fe = RT.Arith(e, at, RT.Arith(ax, RT.Call(ba, bb, bc), RT.I(100m)));
                string fo = "div";
                EvalContext fr = c49;
                string fs = "round";
                System.Collections.Generic.List<object>[] fw = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] ga = fw;
                int gr = 0;
                string gx = "*";
                string hh = "*";
                EvalContext hi = c49;
                string hn = "sum";
                System.Collections.Generic.List<object>[] hp = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] ib = hp;
                int ic = 0;
                // Same header path as the charge branch, but this time it collects allowances.
                System.Collections.Generic.List<object> id = RT.Axis(RT.Axis(RT.Axis(RT.Root(c49), c49, "child", "name", "CrossIndustryInvoice", "rsm", null), c49, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c49, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext @if = c49;
                string @in = "child";
                string ip = "name";
                string ir = "SpecifiedTradeAllowanceCharge";
                string @is = "ram";
                XFunc[] it = new XFunc[1];
                XFunc[] iv = it;
                int ke = 0;
                XFunc ki;
                if ((FX_BASIC.fq.jrh != null)) {
                    ki = FX_BASIC.fq.jrh;
                }
                else {
                    ki = new XFunc(FX_BASIC.fq.jpd.lrn);
                    FX_BASIC.fq.jrh = ki;
                }
                iv[ke] = ki;
                System.Collections.Generic.List<object> ko = RT.Axis(id, @if, @in, ip, ir, @is, it);
                EvalContext ks = c49;
                XFunc kw;
                if ((FX_BASIC.fq.jri != null)) {
                    kw = FX_BASIC.fq.jri;
                }
                else {
                    kw = new XFunc(FX_BASIC.fq.jpd.lrp);
                    FX_BASIC.fq.jri = kw;
                }
                // lrn keeps only allowances (indicator false) in category S at $rate, and lrp maps
                // them to decimal ActualAmount values.
                ib[ic] = RT.FilterStep(ko, ks, kw, null);
                // Allowance sum × 10 × 10, ready to be rounded.
                ga[gr] = RT.Arith(gx, RT.Arith(hh, RT.Call(hi, hn, hp), RT.I(10m)), RT.I(10m));
                return RT.Cmp(a, b, c, RT.Arith(d, fe, RT.Arith(fo, RT.Call(fr, fs, fw), RT.I(100m))));
            }
            
            /// <summary>
            /// Predicate over a SpecifiedLineTradeSettlement. It is true when its
            /// ApplicableTradeTax CategoryCode equals "S" and the decimal RateApplicablePercent
            /// equals $rate. The outer if emulates a short-circuit "and", so the rate test runs
            /// only when the category matches.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrh(EvalContext c50) {
                bool f;
                // If a settlement has several ApplicableTradeTax entries, this general comparison
                // succeeds when any one of them has code S.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c50), c50, "child", "name", "ApplicableTradeTax", "ram", null), c50, "child", "name", "CategoryCode", "ram", null), RT.S("S")))) {
                    string a = "=";
                    bool b = false;
                    System.Collections.Generic.List<object> c = RT.Axis(RT.Dot(c50), c50, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c50;
                    XFunc e;
                    if ((FX_BASIC.fq.jra != null)) {
                        e = FX_BASIC.fq.jra;
                    }
                    else {
                        e = new XFunc(FX_BASIC.fq.jpd.lri);
                        FX_BASIC.fq.jra = e;
                    }
                    // RT.Var reads $rate from the context; this predicate relies on the caller
                    // having bound it. Comparing decimals means "19" and "19.00" are treated as
                    // the same rate.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c50, "rate")));
                }
                else {
                    // Category is not S, so the rate is never read and the settlement is rejected.
                    f = false;
                }
                return RT.B(f);
            }
            
            /// <summary>
            /// Converts the context node's RateApplicablePercent child to xs:decimal for the rate
            /// comparison in lrh.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lri(EvalContext c51) {
                return RT.Call(c51, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c51), c51, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Turns a line's LineTotalAmount into xs:decimal so the line sum in lrg uses decimal
            /// arithmetic.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrj(EvalContext c52) {
                return RT.Call(c52, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c52), c52, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Predicate over a header SpecifiedTradeAllowanceCharge. It holds when udt:Indicator
            /// equals true(), CategoryTradeTax CategoryCode is "S" and the decimal rate equals
            /// $rate. The two chained flags a and g evaluate these three conditions in order and
            /// stop at the first failure.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrk(EvalContext c53) {
                bool a;
                // Compares Indicator with the boolean true(). This charge/allowance split is what
                // separates lrk from lrn.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c53), c53, "child", "name", "ChargeIndicator", "ram", null), c53, "child", "name", "Indicator", "udt", null), RT.Call(c53, "true", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c53), c53, "child", "name", "CategoryTradeTax", "ram", null), c53, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                }
                else {
                    a = false;
                }
                bool g;
                // Only entries that passed both the indicator test and the category test reach the
                // rate comparison.
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c53), c53, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c53;
                    XFunc f;
                    if ((FX_BASIC.fq.jrd != null)) {
                        f = FX_BASIC.fq.jrd;
                    }
                    else {
                        f = new XFunc(FX_BASIC.fq.jpd.lrl);
                        FX_BASIC.fq.jrd = f;
                    }
                    // Maps the CategoryTradeTax children through lrl to decimal rates and matches
                    // them against $rate.
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c53, "rate")));
                }
                else {
                    g = false;
                }
                return RT.B(g);
            }
            
            /// <summary>
            /// Decimal RateApplicablePercent of a CategoryTradeTax, used by lrk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrl(EvalContext c54) {
                return RT.Call(c54, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c54), c54, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Decimal ActualAmount of a charge entry, which feeds the charge sum in lrg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrm(EvalContext c55) {
                return RT.Call(c55, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c55), c55, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Mirror of lrk for allowances. It compares Indicator with false(), then requires
            /// category S and a decimal rate equal to $rate, using the same step-by-step
            /// short-circuit.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrn(EvalContext c56) {
                bool a;
                // Entries whose Indicator does not compare equal to false() are excluded here, so
                // they are not counted in the allowance sum.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c56), c56, "child", "name", "ChargeIndicator", "ram", null), c56, "child", "name", "Indicator", "udt", null), RT.Call(c56, "false", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c56), c56, "child", "name", "CategoryTradeTax", "ram", null), c56, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
                }
                else {
                    a = false;
                }
                bool g;
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c56), c56, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c56;
                    XFunc f;
                    if ((FX_BASIC.fq.jrg != null)) {
                        f = FX_BASIC.fq.jrg;
                    }
                    else {
                        f = new XFunc(FX_BASIC.fq.jpd.lro);
                        FX_BASIC.fq.jrg = f;
                    }
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c56, "rate")));
                }
                else {
                    g = false;
                }
                return RT.B(g);
            }
            
            /// <summary>
            /// Decimal RateApplicablePercent of a CategoryTradeTax, used by lrn.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lro(EvalContext c57) {
                return RT.Call(c57, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c57), c57, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Decimal ActualAmount of an allowance entry, which feeds the subtracted sum in lrg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrp(EvalContext c58) {
                return RT.Call(c58, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c58), c58, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Selects //ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax entries that
            /// pass two predicates in sequence: category Z (lrr), then type VAT (lrs). The result
            /// is passed through RT.Union together with an empty sequence in the second slot.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrq(EvalContext c60) {
                System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] b = a;
                int c = 0;
                // descendant-or-self::node() followed by a child step is the expanded form of
                // "//", so header settlements are found at any depth.
                System.Collections.Generic.List<object> d = RT.Axis(RT.Axis(RT.Root(c60), c60, "descendant-or-self", "kind", "node", "", null), c60, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext e = c60;
                string f = "child";
                string g = "name";
                string h = "ApplicableTradeTax";
                string i = "ram";
                XFunc[] j = new XFunc[2];
                XFunc[] k = j;
                int l = 0;
                XFunc m;
                if ((FX_BASIC.fq.jrl != null)) {
                    m = FX_BASIC.fq.jrl;
                }
                else {
                    m = new XFunc(FX_BASIC.fq.jpd.lrr);
                    FX_BASIC.fq.jrl = m;
                }
                // Predicate slot 0 holds lrr and slot 1 holds lrs. Axis applies them in that
                // order.
                k[l] = m;
                XFunc[] n = j;
                int o = 1;
                XFunc p;
                if ((FX_BASIC.fq.jrm != null)) {
                    p = FX_BASIC.fq.jrm;
                }
                else {
                    p = new XFunc(FX_BASIC.fq.jpd.lrs);
                    FX_BASIC.fq.jrm = p;
                }
                n[o] = p;
                b[c] = RT.Axis(d, e, f, g, h, i, j);
                // The second union operand is always empty, so the union returns only the matches
                // from slot 0.
                a[1] = RT.Empty();
                return RT.Union(a);
            }
            
            /// <summary>
            /// True when the tax entry's CategoryCode equals "Z".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrr(EvalContext c61) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c61), c61, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Uppercases TypeCode before comparing, so "vat" or "Vat" also match "VAT".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrs(EvalContext c62) {
                return RT.Cmp("=", false, RT.Call(c62, "upper-case", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c62), c62, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }
            
            /// <summary>
            /// Binds $rate to the decimal RateApplicablePercent of the context tax entry, then
            /// evaluates lru inside that binding. Every predicate that reads $rate depends on this
            /// scope.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrt(EvalContext c63) {
                EvalContext a = c63;
                string b = "rate";
                System.Collections.Generic.List<object> c = RT.Call(c63, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c63), c63, "child", "name", "RateApplicablePercent", "ram", null)});
                XFunc d;
                if ((FX_BASIC.fq.jsq != null)) {
                    d = FX_BASIC.fq.jsq;
                }
                else {
                    d = new XFunc(FX_BASIC.fq.jpd.lru);
                    FX_BASIC.fq.jsq = d;
                }
                // RT.ForEach runs d once for each item of c, with the item bound to the name in b.
                // The variable is visible only to lru and the calls nested below it.
                return RT.ForEach(a, b, c, d);
            }
            
            /// <summary>
            /// Binds $exempReasonText to the normalized ExemptionReason text, then continues with
            /// lrv.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lru(EvalContext c64) {
                EvalContext a = c64;
                string b = "exempReasonText";
                // normalize-space trims and collapses whitespace, so "  Export   sale " is stored
                // as "Export sale". lry and lsc normalize the compared value the same way, so
                // spacing differences do not prevent a match.
                System.Collections.Generic.List<object> c = RT.Call(c64, "normalize-space", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c64), c64, "child", "name", "ExemptionReason", "ram", null)});
                XFunc d;
                if ((FX_BASIC.fq.jsp != null)) {
                    d = FX_BASIC.fq.jsp;
                }
                else {
                    d = new XFunc(FX_BASIC.fq.jpd.lrv);
                    FX_BASIC.fq.jsp = d;
                }
                return RT.ForEach(a, b, c, d);
            }
            
            /// <summary>
            /// Binds $exempReasonCode to the normalized ExemptionReasonCode and continues with lrw.
            /// Under XPath rules, a missing code becomes an empty string, so it matches other
            /// entries that also have no code.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrv(EvalContext c65) {
                EvalContext a = c65;
                string b = "exempReasonCode";
                System.Collections.Generic.List<object> c = RT.Call(c65, "normalize-space", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c65), c65, "child", "name", "ExemptionReasonCode", "ram", null)});
                XFunc d;
                if ((FX_BASIC.fq.jso != null)) {
                    d = FX_BASIC.fq.jso;
                }
                else {
                    d = new XFunc(FX_BASIC.fq.jpd.lrw);
                    FX_BASIC.fq.jso = d;
                }
                return RT.ForEach(a, b, c, d);
            }
            
            /// <summary>
            /// Binds $basisAmount to the decimal BasisAmount of the tax entry before the computed
            /// sums are bound in lrx and below.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrw(EvalContext c66) {
                EvalContext a = c66;
                string b = "basisAmount";
                System.Collections.Generic.List<object> c = RT.Call(c66, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c66), c66, "child", "name", "BasisAmount", "ram", null)});
                XFunc d;
                if ((FX_BASIC.fq.jsn != null)) {
                    d = FX_BASIC.fq.jsn;
                }
                else {
                    d = new XFunc(FX_BASIC.fq.jpd.lrx);
                    FX_BASIC.fq.jsn = d;
                }
                return RT.ForEach(a, b, c, d);
            }
            
            /// <summary>
            /// Binds $calculatedAmountBT131 to xs:decimal(round(sum × 100) div 100). The sum covers
            /// the line totals of settlements that lry matches: category Z, same rate, same
            /// exemption code and same reason text. Evaluation then continues in lsb. This path
            /// multiplies by 100 in one step, unlike the ×10 ×10 used in lrg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrx(EvalContext c67) {
                EvalContext a = c67;
                string b = "calculatedAmountBT131";
                EvalContext c = c67;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c67;
                string j = "round";
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c67;
                string p = "sum";
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c67), c67, "child", "name", "CrossIndustryInvoice", "rsm", null), c67, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c67, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                EvalContext u = c67;
                string v = "child";
                string w = "name";
                string x = "SpecifiedLineTradeSettlement";
                string y = "ram";
                XFunc[] z = new XFunc[1];
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                if ((FX_BASIC.fq.jrp != null)) {
                    ag = FX_BASIC.fq.jrp;
                }
                else {
                    ag = new XFunc(FX_BASIC.fq.jpd.lry);
                    FX_BASIC.fq.jrp = ag;
                }
                ac[ae] = ag;
                System.Collections.Generic.List<object> ar = RT.Axis(RT.Axis(t, u, v, w, x, y, z), c67, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                EvalContext @as = c67;
                XFunc at;
                if ((FX_BASIC.fq.jrq != null)) {
                    at = FX_BASIC.fq.jrq;
                }
                else {
                    at = new XFunc(FX_BASIC.fq.jpd.lsa);
                    FX_BASIC.fq.jrq = at;
                }
                r[s] = RT.FilterStep(ar, @as, at, null);
                // Sum × 100, the only argument for round. Example: 49.995 → 4999.5.
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
                // round(...) div 100 brings the rounded value back to two decimals, which becomes
                // the argument for xs:decimal.
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
                // The xs:decimal cast gives the bound variable a decimal type, regardless of what
                // type round/div return.
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                if ((FX_BASIC.fq.jsm != null)) {
                    ba = FX_BASIC.fq.jsm;
                }
                else {
                    ba = new XFunc(FX_BASIC.fq.jpd.lsb);
                    FX_BASIC.fq.jsm = ba;
                }
                // Continues into lsb with $calculatedAmountBT131 now in scope next to the earlier
                // bindings.
                return RT.ForEach(a, b, ax, ba);
            }
            
            /// <summary>
            /// Predicate over a line settlement. It is a chained "and" of four tests: category Z,
            /// rate equal to $rate, normalized ExemptionReasonCode equal to $exempReasonCode, and
            /// normalized ExemptionReason equal to $exempReasonText. Each later test runs only if
            /// the earlier ones succeeded.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lry(EvalContext c90) {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c90), c90, "child", "name", "ApplicableTradeTax", "ram", null), c90, "child", "name", "CategoryCode", "ram", null), RT.S("Z")))) {
                    string a = "=";
                    bool b = false;
                    System.Collections.Generic.List<object> c = RT.Axis(RT.Dot(c90), c90, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c90;
                    XFunc e;
                    if ((FX_BASIC.fq.jro != null)) {
                        e = FX_BASIC.fq.jro;
                    }
                    else {
                        e = new XFunc(FX_BASIC.fq.jpd.lrz);
                        FX_BASIC.fq.jro = e;
                    }
                    // Compares the decimal rates obtained through lrz with $rate.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c90, "rate")));
                }
                else {
                    f = false;
                }
                bool g;
                if (RT.EBV(RT.B(f))) {
                    // Matches the line's exemption code with the header's code bound in lrv, after
                    // normalizing whitespace on the line side.
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c90, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c90), c90, "child", "name", "ApplicableTradeTax", "ram", null), c90, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c90, "exempReasonCode")));
                }
                else {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g))) {
                    // Final test: the normalized reason text must equal $exempReasonText. Lines
                    // with the same code but different wording are excluded.
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c90, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c90), c90, "child", "name", "ApplicableTradeTax", "ram", null), c90, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c90, "exempReasonText")));
                }
                else {
                    h = false;
                }
                return RT.B(h);
            }
            
            /// <summary>
            /// Decimal RateApplicablePercent of a line's ApplicableTradeTax, used by lry.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lrz(EvalContext c91) {
                return RT.Call(c91, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c91), c91, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Decimal LineTotalAmount, which feeds the sum bound as $calculatedAmountBT131.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lsa(EvalContext c92) {
                return RT.Call(c92, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c92), c92, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $allowancesAmountBT92 to the rounded sum of header allowance ActualAmounts
            /// selected by lsc and mapped through lse. It uses the same ×100, round, div 100,
            /// xs:decimal steps as lrx, then continues in lsf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lsb(EvalContext c68) {
                EvalContext a = c68;
                string b = "allowancesAmountBT92";
                EvalContext c = c68;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c68;
                string j = "round";
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c68;
                string p = "sum";
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c68), c68, "child", "name", "CrossIndustryInvoice", "rsm", null), c68, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c68, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c68;
                string v = "child";
                string w = "name";
                string x = "SpecifiedTradeAllowanceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[1];
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                if ((FX_BASIC.fq.jrs != null)) {
                    ag = FX_BASIC.fq.jrs;
                }
                else {
                    ag = new XFunc(FX_BASIC.fq.jpd.lsc);
                    FX_BASIC.fq.jrs = ag;
                }
                ac[ae] = ag;
                // Header allowance/charge entries narrowed to those that lsc accepts.
                System.Collections.Generic.List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c68;
                XFunc at;
                if ((FX_BASIC.fq.jrt != null)) {
                    at = FX_BASIC.fq.jrt;
                }
                else {
                    at = new XFunc(FX_BASIC.fq.jpd.lse);
                    FX_BASIC.fq.jrt = at;
                }
                r[s] = RT.FilterStep(ar, @as, at, null);
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
                // Casts the rounded allowance sum to xs:decimal so it can be bound as a variable.
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                if ((FX_BASIC.fq.jsl != null)) {
                    ba = FX_BASIC.fq.jsl;
                }
                else {
                    ba = new XFunc(FX_BASIC.fq.jpd.lsf);
                    FX_BASIC.fq.jsl = ba;
                }
                // Evaluates lsf inside the new $allowancesAmountBT92 scope.
                return RT.ForEach(a, b, ax, ba);
            }
            
            /// <summary>
            /// Allowance predicate for the zero-rated path. It requires Indicator equal to false(),
            /// category Z, a rate equal to $rate, and a normalized exemption code and reason text
            /// equal to $exempReasonCode and $exempReasonText, checked in that order.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lsc(EvalContext c87) {
                bool a;
                // Compares with false(), so only allowances count toward $allowancesAmountBT92.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "ChargeIndicator", "ram", null), c87, "child", "name", "Indicator", "udt", null), RT.Call(c87, "false", new System.Collections.Generic.List<object>[0])))) {
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "CategoryTradeTax", "ram", null), c87, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
                }
                else {
                    a = false;
                }
                bool g;
                if (RT.EBV(RT.B(a))) {
                    string b = "=";
                    bool c = false;
                    System.Collections.Generic.List<object> d = RT.Axis(RT.Dot(c87), c87, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext e = c87;
                    XFunc f;
                    if ((FX_BASIC.fq.jrr != null)) {
                        f = FX_BASIC.fq.jrr;
                    }
                    else {
                        f = new XFunc(FX_BASIC.fq.jpd.lsd);
                        FX_BASIC.fq.jrr = f;
                    }
                    g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c87, "rate")));
                }
                else {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g))) {
                    // Normalizes the entry's ExemptionReasonCode and compares it with the header
                    // code bound in lrv.
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c87, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "CategoryTradeTax", "ram", null), c87, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c87, "exempReasonCode")));
                }
                else {
                    h = false;
                }
                bool i;
                if (RT.EBV(RT.B(h))) {
                    i = RT.EBV(RT.Cmp("=", false, RT.Call(c87, "normalize-space", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "CategoryTradeTax", "ram", null), c87, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c87, "exempReasonText")));
                }
                else {
                    i = false;
                }
                return RT.B(i);
            }
            
            /// <summary>
            /// Decimal RateApplicablePercent of a CategoryTradeTax, used by lsc.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lsd(EvalContext c88) {
                return RT.Call(c88, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c88), c88, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Decimal ActualAmount of a zero-rated allowance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lse(EvalContext c89) {
                return RT.Call(c89, "xs:decimal", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c89), c89, "child", "name", "ActualAmount", "ram", null)});
            }
            
            /// <summary>
            /// Binds $chargesAmountBT99 to a rounded sum over header allowance/charge entries. They
            /// are filtered by lsg and mapped by lsi, with the same rounding and decimal cast as
            /// the allowance sum, and evaluation then continues in lsj.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lsf(EvalContext c69) {
                EvalContext a = c69;
                string b = "chargesAmountBT99";
                EvalContext c = c69;
                string d = "xs:decimal";
                System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c69;
                string j = "round";
                System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c69;
                string p = "sum";
                System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] r = q;
                int s = 0;
                System.Collections.Generic.List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c69), c69, "child", "name", "CrossIndustryInvoice", "rsm", null), c69, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c69, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c69;
                string v = "child";
                string w = "name";
                string x = "SpecifiedTradeAllowanceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[1];
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                if ((FX_BASIC.fq.jrv != null)) {
                    ag = FX_BASIC.fq.jrv;
                }
                else {
                    ag = new XFunc(FX_BASIC.fq.jpd.lsg);
                    FX_BASIC.fq.jrv = ag;
                }
                ac[ae] = ag;
                System.Collections.Generic.List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c69;
                XFunc at;
                if ((FX_BASIC.fq.jrw != null)) {
                    at = FX_BASIC.fq.jrw;
                }
                else {
                    at = new XFunc(FX_BASIC.fq.jpd.lsi);
                    FX_BASIC.fq.jrw = at;
                }
                // Amounts produced by lsi for the entries that lsg kept become the argument of
                // sum.
                r[s] = RT.FilterStep(ar, @as, at, null);
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
                System.Collections.Generic.List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                if ((FX_BASIC.fq.jsk != null)) {
                    ba = FX_BASIC.fq.jsk;
                }
                else {
                    ba = new XFunc(FX_BASIC.fq.jpd.lsj);
                    FX_BASIC.fq.jsk = ba;
                }
                // Last binding in this chain; lsj runs with $rate, both exemption variables,
                // $basisAmount and all three computed sums in scope.
                return RT.ForEach(a, b, ax, ba);
            }
        }
    }
}
