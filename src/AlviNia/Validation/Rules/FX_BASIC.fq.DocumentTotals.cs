/*
 * Checks the document-level totals of an invoice rooted at CrossIndustryInvoice. mbx and mca
 * compare the allowance and charge totals against rounded sums of the matching
 * SpecifiedTradeAllowanceCharge amounts. mcd compares TaxBasisTotalAmount against the line total
 * adjusted by allowances and charges, and mcq runs a per-value condition over each
 * InvoiceCurrencyCode. Every check is built as nested expression calls over an EvalContext and
 * returns its verdict as a List<object>. Filter and condition delegates are created on first use
 * from the methods named on jpd and cached in instance fields such as kbo and kco, so later
 * evaluations reuse them.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules {
    partial class FX_BASIC : CompiledRuleSet {
        internal sealed partial class fq {
            
            /// <summary>
            /// Passes when the header settlement has no allowance entries (ChargeIndicator false)
            /// and the context node has no AllowanceTotalAmount child. Otherwise
            /// AllowanceTotalAmount must equal the sum of those entries' ActualAmount, rounded to
            /// two places. Example: ActualAmount values 4.111 and 6.222 sum to 10.333; times 100
            /// gives 1033.3, which rounds to 1033 and divides back to 10.33, so an
            /// AllowanceTotalAmount of 10.33 passes.
            /// </summary>
            internal List<object> mbx (EvalContext c323) {
                var a = c323;
                var b = "not";
                // c and d name the same one-slot argument array for the not call. Its slot is
                // filled with the filtered allowance path below, before the call reads it.
                var c = new List<object>[1];
                var d = c;
                int e = 0;
                // Absolute path from the document root to ApplicableHeaderTradeSettlement, the
                // parent of the SpecifiedTradeAllowanceCharge entries tested here.
                var f = RT.Axis(RT.Axis(RT.Axis(RT.Root(c323), c323, "child", "name", "CrossIndustryInvoice", "rsm", null), c323, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c323, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                var g = c323;
                var h = "child";
                var i = "name";
                var j = "SpecifiedTradeAllowanceCharge";
                var k = "ram";
                var l = new XFunc[1];
                var m = l;
                int n = 0;
                XFunc o;
                // The filter delegate is created only on the first call and kept in kbo, so every
                // later evaluation reuses the same instance.
                if ((kbo != null))
                    o = kbo;
                else {
                    o = new XFunc(jpd.mby);
                    kbo = o;
                }
                m[n] = o;
                // Selects the SpecifiedTradeAllowanceCharge children that pass the jpd.mby filter;
                // this path is the single argument of the not call.
                d[e] = RT.Axis(f, g, h, i, j, k, l);
                bool p;
                // This is a short-circuit and: the AllowanceTotalAmount absence test runs only
                // when no filtered entry exists. p is true only when both the entries and the
                // total are missing.
                if (RT.EBV(RT.Call(a, b, c)))
                    p = RT.EBV(RT.Call(c323, "not", new List<object>[] {RT.Axis(RT.Dot(c323), c323, "child", "name", "AllowanceTotalAmount", "ram", null)}));
                else
                    p = false;
                bool cc;
                // This is an or with the comparison below. When p holds, the rule passes without
                // computing any sum; otherwise the stated total must match the computed one.
                if ((! RT.EBV(RT.B(p)))) {
                    var q = "=";
                    bool r = false;
                    // The left side is the AllowanceTotalAmount child of the context node, taken
                    // as stated with no rounding, so a total with more than two decimals can fail
                    // even when the sum matches.
                    var s = RT.Axis(RT.Dot(c323), c323, "child", "name", "AllowanceTotalAmount", "ram", null);
                    var t = "div";
                    var u = c323;
                    var v = "round";
                    var w = new List<object>[1];
                    var x = w;
                    int y = 0;
                    var z = "*";
                    var ac = "*";
                    var ae = c323;
                    var ag = "sum";
                    var ar = new List<object>[1];
                    var @as = ar;
                    int at = 0;
                    var ax = RT.Axis(RT.Axis(RT.Axis(RT.Root(c323), c323, "child", "name", "CrossIndustryInvoice", "rsm", null), c323, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c323, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    var ba = c323;
                    var bb = "child";
                    var bc = "name";
                    var bd = "SpecifiedTradeAllowanceCharge";
                    var bl = "ram";
                    var bs = new XFunc[1];
                    var bv = bs;
                    int by = 0;
                    XFunc cb;
                    // kbp is a separate cache for the second allowance filter and is filled the
                    // same way as kbo.
                    if ((kbp != null))
                        cb = kbp;
                    else {
                        cb = new XFunc(jpd.mbz);
                        kbp = cb;
                    }
                    bv[by] = cb;
                    // The argument of sum is the ActualAmount of every allowance entry the filter
                    // keeps.
                    @as[at] = RT.Axis(RT.Axis(ax, ba, bb, bc, bd, bl, bs), c323, "child", "name", "ActualAmount", "ram", null);
                    // Multiplying the sum by 10 twice scales it by 100 before round. The division
                    // by 100 that follows leaves two decimal places.
                    x[y] = RT.Arith(z, RT.Arith(ac, RT.Call(ae, ag, ar), RT.I(10M)), RT.I(10M));
                    cc = RT.EBV(RT.Cmp(q, r, s, RT.Arith(t, RT.Call(u, v, w), RT.I(100M))));
                } else
                    cc = true;
                return RT.B(cc);
            }
            
            /// <summary>
            /// Compares the ChargeIndicator/Indicator child of the context node with the string
            /// false. The comparison result is returned as is, with no further boolean wrap.
            /// </summary>
            internal List<object> mby (EvalContext c324) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c324), c324, "child", "name", "ChargeIndicator", "ram", null), c324, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Same comparison as mby, with an identical body.
            /// </summary>
            internal List<object> mbz (EvalContext c325) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c325), c325, "child", "name", "ChargeIndicator", "ram", null), c325, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Charge counterpart of mbx. It passes when there are no charge entries
            /// (ChargeIndicator true) and no ChargeTotalAmount child of the context node. Otherwise
            /// the header ChargeTotalAmount, rounded to two places, must equal a rounded total.
            /// That total adds the two-place rounded sum of charge ActualAmount to the two-place
            /// rounded sum of SpecifiedLogisticsServiceCharge AppliedAmount, and is then rounded
            /// again.
            /// </summary>
            internal List<object> mca (EvalContext c326) {
                var a = c326;
                var b = "not";
                var c = new List<object>[1];
                var d = c;
                int e = 0;
                var f = RT.Axis(RT.Axis(RT.Axis(RT.Root(c326), c326, "child", "name", "CrossIndustryInvoice", "rsm", null), c326, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c326, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                var g = c326;
                var h = "child";
                var i = "name";
                var j = "SpecifiedTradeAllowanceCharge";
                var k = "ram";
                var l = new XFunc[1];
                var m = l;
                int n = 0;
                XFunc o;
                // Filter delegate for charge entries, cached in kbr on the first call.
                if ((kbr != null))
                    o = kbr;
                else {
                    o = new XFunc(jpd.mcb);
                    kbr = o;
                }
                m[n] = o;
                d[e] = RT.Axis(f, g, h, i, j, k, l);
                bool p;
                // The absence test reads ChargeTotalAmount relative to the context node. The
                // comparison below reads it by absolute path from the root.
                if (RT.EBV(RT.Call(a, b, c)))
                    p = RT.EBV(RT.Call(c326, "not", new List<object>[] {RT.Axis(RT.Dot(c326), c326, "child", "name", "ChargeTotalAmount", "ram", null)}));
                else
                    p = false;
                bool dn;
                if ((! RT.EBV(RT.B(p)))) {
                    var q = "=";
                    bool r = false;
                    // The left side is the header ChargeTotalAmount under
                    // SpecifiedTradeSettlementHeaderMonetarySummation, scaled by 100, rounded and
                    // divided by 100. Example: 7.504 becomes 750.4, rounds to 750 and yields 7.5.
                    var s = RT.Arith("div", RT.Call(c326, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c326), c326, "child", "name", "CrossIndustryInvoice", "rsm", null), c326, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c326, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c326, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c326, "child", "name", "ChargeTotalAmount", "ram", null), RT.I(10M)), RT.I(10M))}), RT.I(100M));
                    var t = "div";
                    var u = c326;
                    var v = "round";
                    var w = new List<object>[1];
                    var x = w;
                    int y = 0;
                    var z = "*";
                    var ac = "*";
                    var ae = "+";
                    var ag = "div";
                    var ar = c326;
                    var @as = "round";
                    var at = new List<object>[1];
                    var ax = at;
                    int ba = 0;
                    var bb = "*";
                    var bc = "*";
                    var bd = c326;
                    var bl = "sum";
                    var bs = new List<object>[1];
                    var bv = bs;
                    int by = 0;
                    var cb = RT.Axis(RT.Axis(RT.Axis(RT.Root(c326), c326, "child", "name", "CrossIndustryInvoice", "rsm", null), c326, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c326, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    var cc = c326;
                    var ch = "child";
                    var ck = "name";
                    var cp = "SpecifiedTradeAllowanceCharge";
                    var cs = "ram";
                    var cx = new XFunc[1];
                    var cy = cx;
                    int dd = 0;
                    XFunc de;
                    // kbs caches the second charge filter and is filled on first use like kbr.
                    if ((kbs != null))
                        de = kbs;
                    else {
                        de = new XFunc(jpd.mcc);
                        kbs = de;
                    }
                    cy[dd] = de;
                    // Charge ActualAmount values, which are summed in the next step.
                    bv[by] = RT.Axis(RT.Axis(cb, cc, ch, ck, cp, cs, cx), c326, "child", "name", "ActualAmount", "ram", null);
                    // The charge sum is scaled by 100 for round; the result is divided by 100
                    // inside the addition that follows.
                    ax[ba] = RT.Arith(bb, RT.Arith(bc, RT.Call(bd, bl, bs), RT.I(10M)), RT.I(10M));
                    // This is the right side before its final round: (round(charges*100) div 100 +
                    // round(sum of logistics AppliedAmount*100) div 100) * 100. Example: charges
                    // 5.004 give 5 and logistics 2.5 give 2.5. Their sum 7.5 scales to 750, so the
                    // rule matches a ChargeTotalAmount of 7.504.
                    x[y] = RT.Arith(z, RT.Arith(ac, RT.Arith(ae, RT.Arith(ag, RT.Call(ar, @as, at), RT.I(100M)), RT.Arith("div", RT.Call(c326, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c326, "sum", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c326), c326, "child", "name", "CrossIndustryInvoice", "rsm", null), c326, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c326, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c326, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", null), c326, "child", "name", "AppliedAmount", "ram", null)}), RT.I(10M)), RT.I(10M))}), RT.I(100M))), RT.I(10M)), RT.I(10M));
                    dn = RT.EBV(RT.Cmp(q, r, s, RT.Arith(t, RT.Call(u, v, w), RT.I(100M))));
                } else
                    dn = true;
                return RT.B(dn);
            }
            
            /// <summary>
            /// Filter body for charge entries: it compares ChargeIndicator/Indicator with the
            /// string true, mirroring the false test of mby.
            /// </summary>
            internal List<object> mcb (EvalContext c327) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c327), c327, "child", "name", "ChargeIndicator", "ram", null), c327, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Same comparison as mcb, with an identical body.
            /// </summary>
            internal List<object> mcc (EvalContext c328) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c328), c328, "child", "name", "ChargeIndicator", "ram", null), c328, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Checks TaxBasisTotalAmount of the context node against four alternatives tried in
            /// order, each rounded to two places. They are: line total minus allowances plus
            /// charges; line total minus allowances when no ChargeTotalAmount exists; line total
            /// plus charges when no AllowanceTotalAmount exists; and line total alone when neither
            /// exists. The first alternative that holds makes the result true, and the later ones
            /// are not evaluated.
            /// </summary>
            internal List<object> mcd (EvalContext c329) {
                var a = "=";
                bool b = false;
                var c = c329;
                // Each amount read here is passed through xs:decimal before any arithmetic.
                var d = "xs:decimal";
                var e = new List<object>[1];
                var f = e;
                int g = 0;
                var h = RT.Dot(c329);
                var i = c329;
                var j = "child";
                var k = "name";
                var l = "TaxBasisTotalAmount";
                var m = "ram";
                var n = new XFunc[1];
                var o = n;
                int p = 0;
                XFunc q;
                // Each filter from jpd.mce through jpd.mcp has its own cache field, created on the
                // first call. Every amount path inside an xs:decimal conversion in this method
                // uses one of them, while the absence tests pass null instead.
                if ((kbu != null))
                    q = kbu;
                else {
                    q = new XFunc(jpd.mce);
                    kbu = q;
                }
                o[p] = q;
                f[g] = RT.Axis(h, i, j, k, l, m, n);
                var r = RT.Call(c, d, e);
                var s = "div";
                var t = c329;
                var u = "round";
                var v = new List<object>[1];
                var w = v;
                int x = 0;
                var y = "*";
                var z = "*";
                var ac = "+";
                var ae = "-";
                var ag = c329;
                var ar = "xs:decimal";
                var @as = new List<object>[1];
                var at = @as;
                int ax = 0;
                var ba = RT.Dot(c329);
                var bb = c329;
                var bc = "child";
                var bd = "name";
                var bl = "LineTotalAmount";
                var bs = "ram";
                var bv = new XFunc[1];
                var by = bv;
                int cb = 0;
                XFunc cc;
                if ((kbv != null))
                    cc = kbv;
                else {
                    cc = new XFunc(jpd.mcf);
                    kbv = cc;
                }
                by[cb] = cc;
                at[ax] = RT.Axis(ba, bb, bc, bd, bl, bs, bv);
                var ch = RT.Call(ag, ar, @as);
                var ck = c329;
                var cp = "xs:decimal";
                var cs = new List<object>[1];
                var cx = cs;
                int cy = 0;
                var dd = RT.Dot(c329);
                var de = c329;
                var dn = "child";
                var @do = "name";
                var dp = "AllowanceTotalAmount";
                var dt = "ram";
                var el = new XFunc[1];
                var en = el;
                int er = 0;
                XFunc fe;
                if ((kbw != null))
                    fe = kbw;
                else {
                    fe = new XFunc(jpd.mcg);
                    kbw = fe;
                }
                en[er] = fe;
                cx[cy] = RT.Axis(dd, de, dn, @do, dp, dt, el);
                // Line total minus allowance total; the charge total is added in the next step.
                var fo = RT.Arith(ae, ch, RT.Call(ck, cp, cs));
                var fr = c329;
                var fs = "xs:decimal";
                var fw = new List<object>[1];
                var ga = fw;
                int gr = 0;
                var gx = RT.Dot(c329);
                var hh = c329;
                var hi = "child";
                var hn = "name";
                var hp = "ChargeTotalAmount";
                var ib = "ram";
                var ic = new XFunc[1];
                var id = ic;
                int @if = 0;
                XFunc @in;
                if ((kbx != null))
                    @in = kbx;
                else {
                    @in = new XFunc(jpd.mch);
                    kbx = @in;
                }
                id[@if] = @in;
                ga[gr] = RT.Axis(gx, hh, hi, hn, hp, ib, ic);
                // Scales (LineTotalAmount - AllowanceTotalAmount + ChargeTotalAmount) by 100 for
                // round. Example: 100.00 - 10.00 + 5.00 = 95.00, which scales to 9500, rounds to
                // 9500 and divides to 95, so it matches a TaxBasisTotalAmount of 95.00.
                w[x] = RT.Arith(y, RT.Arith(z, RT.Arith(ac, fo, RT.Call(fr, fs, fw)), RT.I(10M)), RT.I(10M));
                bool vm;
                // First alternative. When it holds, vm is true and the remaining alternatives are
                // skipped through the chained else branches.
                if ((! RT.EBV(RT.Cmp(a, b, r, RT.Arith(s, RT.Call(t, u, v), RT.I(100M)))))) {
                    var ip = "=";
                    bool ir = false;
                    var @is = c329;
                    var it = "xs:decimal";
                    var iv = new List<object>[1];
                    var ke = iv;
                    int ki = 0;
                    var ko = RT.Dot(c329);
                    var ks = c329;
                    var kw = "child";
                    var lc = "name";
                    var lk = "TaxBasisTotalAmount";
                    var ll = "ram";
                    var lo = new XFunc[1];
                    var lp = lo;
                    int mr = 0;
                    XFunc ms;
                    if ((kby != null))
                        ms = kby;
                    else {
                        ms = new XFunc(jpd.mci);
                        kby = ms;
                    }
                    lp[mr] = ms;
                    ke[ki] = RT.Axis(ko, ks, kw, lc, lk, ll, lo);
                    var mu = RT.Call(@is, it, iv);
                    var nc = "div";
                    var nd = c329;
                    var nl = "round";
                    var ns = new List<object>[1];
                    var ok = ns;
                    int on = 0;
                    var op = "*";
                    var @or = "*";
                    var os = "-";
                    var pe = c329;
                    var pn = "xs:decimal";
                    var pp = new List<object>[1];
                    var pq = pp;
                    int pr = 0;
                    var ps = RT.Dot(c329);
                    var px = c329;
                    var py = "child";
                    var rc = "name";
                    var rk = "LineTotalAmount";
                    var rm = "ram";
                    var rp = new XFunc[1];
                    var rs = rp;
                    int sb = 0;
                    XFunc si;
                    if ((kbz != null))
                        si = kbz;
                    else {
                        si = new XFunc(jpd.mcj);
                        kbz = si;
                    }
                    rs[sb] = si;
                    pq[pr] = RT.Axis(ps, px, py, rc, rk, rm, rp);
                    var sn = RT.Call(pe, pn, pp);
                    var sp = c329;
                    var sr = "xs:decimal";
                    var st = new List<object>[1];
                    var sx = st;
                    int sy = 0;
                    var sz = RT.Dot(c329);
                    var tb = c329;
                    var td = "child";
                    var te = "name";
                    var tl = "AllowanceTotalAmount";
                    var tn = "ram";
                    var to = new XFunc[1];
                    var tt = to;
                    int tw = 0;
                    XFunc up;
                    if ((kca != null))
                        up = kca;
                    else {
                        up = new XFunc(jpd.mck);
                        kca = up;
                    }
                    tt[tw] = up;
                    sx[sy] = RT.Axis(sz, tb, td, te, tl, tn, to);
                    // The second alternative drops the charge term: round((LineTotalAmount -
                    // AllowanceTotalAmount) * 100) div 100. Example: 100.00 - 10.00 gives 9000
                    // after scaling, so it matches 90.00.
                    ok[on] = RT.Arith(op, RT.Arith(@or, RT.Arith(os, sn, RT.Call(sp, sr, st)), RT.I(10M)), RT.I(10M));
                    bool vd;
                    // The second alternative also requires that no ChargeTotalAmount child exists,
                    // so it cannot pass a document that carries a charge total.
                    if (RT.EBV(RT.Cmp(ip, ir, mu, RT.Arith(nc, RT.Call(nd, nl, ns), RT.I(100M)))))
                        vd = RT.EBV(RT.Call(c329, "not", new List<object>[] {RT.Axis(RT.Dot(c329), c329, "child", "name", "ChargeTotalAmount", "ram", null)}));
                    else
                        vd = false;
                    vm = RT.EBV(RT.B(vd));
                } else
                    vm = true;
                bool exe;
                // Third alternative, evaluated only when the first two both failed.
                if ((! RT.EBV(RT.B(vm)))) {
                    var vs = "=";
                    bool wp = false;
                    var xc = c329;
                    var xl = "xs:decimal";
                    var xp = new List<object>[1];
                    var xr = xp;
                    int xs = 0;
                    var xx = RT.Dot(c329);
                    var yu = c329;
                    var yy = "child";
                    var zs = "name";
                    var zz = "TaxBasisTotalAmount";
                    var acc = "ram";
                    var add = new XFunc[1];
                    var aes = add;
                    int aid = 0;
                    XFunc akp;
                    if ((kcb != null))
                        akp = kcb;
                    else {
                        akp = new XFunc(jpd.mcl);
                        kcb = akp;
                    }
                    aes[aid] = akp;
                    xr[xs] = RT.Axis(xx, yu, yy, zs, zz, acc, add);
                    var alg = RT.Call(xc, xl, xp);
                    var all = "div";
                    var alo = c329;
                    var and = "round";
                    var any = new List<object>[1];
                    var app = any;
                    int arc = 0;
                    var arr = "*";
                    var asm = "*";
                    var asn = "+";
                    var ato = c329;
                    var bar = "xs:decimal";
                    var bic = new List<object>[1];
                    var bit = bic;
                    int bmp = 0;
                    var box = RT.Dot(c329);
                    var btn = c329;
                    var buf = "child";
                    var can = "name";
                    var cat = "LineTotalAmount";
                    var cid = "ram";
                    var cnt = new XFunc[1];
                    var cps = cnt;
                    int crc = 0;
                    XFunc crl;
                    if ((kcc != null))
                        crl = kcc;
                    else {
                        crl = new XFunc(jpd.mcm);
                        kcc = crl;
                    }
                    cps[crc] = crl;
                    bit[bmp] = RT.Axis(box, btn, buf, can, cat, cid, cnt);
                    var crt = RT.Call(ato, bar, bic);
                    var ctl = c329;
                    var ctx = "xs:decimal";
                    var del = new List<object>[1];
                    var des = del;
                    int dig = 0;
                    var dll = RT.Dot(c329);
                    var dns = c329;
                    var doc = "child";
                    var dsa = "name";
                    var dst = "ChargeTotalAmount";
                    var eas = "ram";
                    var eid = new XFunc[1];
                    var enc = eid;
                    int end = 0;
                    XFunc eng;
                    if ((kcd != null))
                        eng = kcd;
                    else {
                        eng = new XFunc(jpd.mcn);
                        kcd = eng;
                    }
                    enc[end] = eng;
                    des[dig] = RT.Axis(dll, dns, doc, dsa, dst, eas, eid);
                    // Line total plus charge total, with no allowance term, scaled by 100 for
                    // round.
                    app[arc] = RT.Arith(arr, RT.Arith(asm, RT.Arith(asn, crt, RT.Call(ctl, ctx, del)), RT.I(10M)), RT.I(10M));
                    bool eof;
                    // A matching sum counts only when no AllowanceTotalAmount child exists.
                    if (RT.EBV(RT.Cmp(vs, wp, alg, RT.Arith(all, RT.Call(alo, and, any), RT.I(100M)))))
                        eof = RT.EBV(RT.Call(c329, "not", new List<object>[] {RT.Axis(RT.Dot(c329), c329, "child", "name", "AllowanceTotalAmount", "ram", null)}));
                    else
                        eof = false;
                    exe = RT.EBV(RT.B(eof));
                } else
                    exe = true;
                bool odd;
                // Fourth alternative, evaluated only when the first three all failed.
                if ((! RT.EBV(RT.B(exe)))) {
                    var exp = "=";
                    bool ext = false;
                    var fax = c329;
                    var @for = "xs:decimal";
                    var gen = new List<object>[1];
                    var @get = gen;
                    int gid = 0;
                    var grp = RT.Dot(c329);
                    var hdc = c329;
                    var hex = "child";
                    var ids = "name";
                    var idx = "TaxBasisTotalAmount";
                    var img = "ram";
                    var inp = new XFunc[1];
                    var ins = inp;
                    int @int = 0;
                    XFunc ips;
                    if ((kce != null))
                        ips = kce;
                    else {
                        ips = new XFunc(jpd.mco);
                        kce = ips;
                    }
                    ins[@int] = ips;
                    @get[gid] = RT.Axis(grp, hdc, hex, ids, idx, img, inp);
                    var iso = RT.Call(fax, @for, gen);
                    var itv = "div";
                    var iui = c329;
                    var job = "round";
                    var kdf = new List<object>[1];
                    var key = kdf;
                    int kid = 0;
                    var lbl = "*";
                    var len = "*";
                    var let = c329;
                    var lit = "xs:decimal";
                    var loc = new List<object>[1];
                    var mac = loc;
                    int mag = 0;
                    var map = RT.Dot(c329);
                    var max = c329;
                    var min = "child";
                    var mix = "name";
                    var mki = "LineTotalAmount";
                    var msg = "ram";
                    var mul = new XFunc[1];
                    var nav = mul;
                    int @new = 0;
                    XFunc @not;
                    if ((kcf != null))
                        @not = kcf;
                    else {
                        @not = new XFunc(jpd.mcp);
                        kcf = @not;
                    }
                    nav[@new] = @not;
                    mac[mag] = RT.Axis(map, max, min, mix, mki, msg, mul);
                    // Only LineTotalAmount is used, scaled by 100 for round. Example: 49.994
                    // scales to 4999.4, rounds to 4999 and becomes 49.99.
                    key[kid] = RT.Arith(lbl, RT.Arith(len, RT.Call(let, lit, loc), RT.I(10M)), RT.I(10M));
                    bool num;
                    // The charge absence test runs only after the amount matches.
                    if (RT.EBV(RT.Cmp(exp, ext, iso, RT.Arith(itv, RT.Call(iui, job, kdf), RT.I(100M)))))
                        num = RT.EBV(RT.Call(c329, "not", new List<object>[] {RT.Axis(RT.Dot(c329), c329, "child", "name", "ChargeTotalAmount", "ram", null)}));
                    else
                        num = false;
                    bool obj;
                    // The allowance absence test runs only when the previous two conditions held,
                    // so both totals must be missing for this alternative to pass.
                    if (RT.EBV(RT.B(num)))
                        obj = RT.EBV(RT.Call(c329, "not", new List<object>[] {RT.Axis(RT.Dot(c329), c329, "child", "name", "AllowanceTotalAmount", "ram", null)}));
                    else
                        obj = false;
                    odd = RT.EBV(RT.B(obj));
                } else
                    odd = true;
                return RT.B(odd);
            }
            
            /// <summary>
            /// Filter body that returns the constant 1. The methods mcf through mcp below have the
            /// same body.
            /// </summary>
            internal List<object> mce (EvalContext c330) {
                return RT.I(1M);
            }

            /// <summary>
            /// Same constant 1 as mce.
            /// </summary>
            internal List<object> mcf (EvalContext c331) {
                return RT.I(1M);
            }
            
            internal List<object> mcg (EvalContext c332) {
                return RT.I(1M);
            }
            
            internal List<object> mch (EvalContext c333) {
                return RT.I(1M);
            }
            
            /// <summary>
            /// Same constant 1 as mce; this one serves the TaxBasisTotalAmount step of the second
            /// alternative.
            /// </summary>
            internal List<object> mci (EvalContext c334) {
                return RT.I(1M);
            }
            
            internal List<object> mcj (EvalContext c335) {
                return RT.I(1M);
            }
            
            internal List<object> mck (EvalContext c336) {
                return RT.I(1M);
            }
            
            internal List<object> mcl (EvalContext c337) {
                return RT.I(1M);
            }
            
            internal List<object> mcm (EvalContext c338) {
                return RT.I(1M);
            }
            
            internal List<object> mcn (EvalContext c339) {
                return RT.I(1M);
            }
            
            /// <summary>
            /// Same constant 1 as mce; this one serves the TaxBasisTotalAmount step of the fourth
            /// alternative.
            /// </summary>
            internal List<object> mco (EvalContext c340) {
                return RT.I(1M);
            }
            
            internal List<object> mcp (EvalContext c341) {
                return RT.I(1M);
            }
            
            /// <summary>
            /// Builds a quantified check over the InvoiceCurrencyCode values under the header
            /// settlement. Each value is bound to the name Currency and tested with the condition
            /// delegate from jpd.mcr.
            /// </summary>
            internal List<object> mcq (EvalContext c342) {
                var a = c342;
                var b = "Currency";
                // Absolute path whose values are iterated; it may yield any number of currency
                // codes.
                var c = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c342), c342, "child", "name", "CrossIndustryInvoice", "rsm", null), c342, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c342, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c342, "child", "name", "InvoiceCurrencyCode", "ram", null);
                XFunc d;
                // The condition delegate is cached in kco on the first call and reused by later
                // evaluations.
                if ((kco != null))
                    d = kco;
                else {
                    d = new XFunc(jpd.mcr);
                    kco = d;
                }
                return RT.Every(a, b, c, d);
            }
        }
    }
}
