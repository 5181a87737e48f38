/*
 * Evaluates two presence rules over an XML document through the RT helpers, one for tax category
 * code AE and one for K. Each rule holds in two cases: the code appears in none of four places, or
 * it appears in a header ram:ApplicableTradeTax and also in at least one of the other three
 * places. Those three places are line-level ApplicableTradeTax under a qualifying
 * ram:SpecifiedLineTradeSettlement, any ram:CategoryTradeTax and any ram:AppliedTradeTax. wza and
 * wzl build these checks as chains of short-circuit booleans and pass the small predicate methods
 * to RT.Axis as XFunc filters. Each filter delegate is created on first use and kept in a static
 * field of ft, so later evaluations reuse it.
 */
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Returns the AE rule as a one-item boolean result. It is true when no AE tax appears
            /// in the header, line, CategoryTradeTax or AppliedTradeTax positions. It is also true
            /// when the header has at least one AE ApplicableTradeTax and at least one of the other
            /// three positions has an AE node. Example: a header AE tax with no AE anywhere else
            /// gives false, and an AE line tax with no header AE tax also gives false, because the
            /// second branch requires the header count to be at least 1.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wza(EvalContext c1631)
            {
                // These locals hold the arguments of the first comparison, count of header AE
                // taxes = 0, which is evaluated by the if further down once the count argument has
                // been filled in.
                string a = "=";
                bool b = false;
                EvalContext c = c1631;
                string d = "count";
                // e and f are the same one-slot array, so the assignment through f[g] fills the
                // argument list that RT.Call later receives as e for the count function.
                global::System.Collections.Generic.List<object>[] e = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                // Starts at the root, takes every node with a descendant-or-self step, then keeps
                // their ram:ApplicableHeaderTradeSettlement children; no filter is passed here, so
                // every header settlement in the tree is included.
                global::System.Collections.Generic.List<object> h = RT.Axis(RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null), c1631, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext i = c1631;
                string j = "child";
                string k = "name";
                string l = "ApplicableTradeTax";
                string m = "ram";
                // n and o are also one shared array; it carries the single filter applied to the
                // ApplicableTradeTax step.
                XFunc[] n = new XFunc[1];
                XFunc[] o = n;
                int p = 0;
                XFunc q;
                // The delegate for wzb is built only while qbh is null and is then stored there,
                // so later evaluations of this rule reuse it instead of allocating a new delegate.
                if ((FX_EXTENDED.ft.qbh != null))
                {
                    q = FX_EXTENDED.ft.qbh;
                }
                else
                {
                    q = new XFunc(FX_EXTENDED.ft.nps.wzb);
                    FX_EXTENDED.ft.qbh = q;
                }
                o[p] = q;
                // The count argument becomes the header ApplicableTradeTax nodes that pass wzb,
                // that is, those with a CategoryCode of AE.
                f[g] = RT.Axis(h, i, j, k, l, m, n);
                bool ck;
                // The header AE count must be 0 before the line-level count is evaluated; when it
                // is not, ck is set false and the later zero checks are skipped.
                if (RT.EBV(RT.Cmp(a, b, RT.Call(c, d, e), RT.I(0M))))
                {
                    string r = "=";
                    bool s = false;
                    EvalContext t = c1631;
                    string u = "count";
                    global::System.Collections.Generic.List<object>[] v = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] w = v;
                    int x = 0;
                    // Searching restarts from every node in the tree, so line settlements are
                    // found wherever they sit, not only under the header settlement selected
                    // above.
                    global::System.Collections.Generic.List<object> y = RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null);
                    EvalContext z = c1631;
                    string ac = "child";
                    string ae = "name";
                    string ag = "SpecifiedLineTradeSettlement";
                    string ar = "ram";
                    XFunc[] @as = new XFunc[1];
                    XFunc[] at = @as;
                    int ax = 0;
                    XFunc ba;
                    // qbi caches the line filter wzc, which drops settlements whose line carries a
                    // LineStatusReasonCode other than DETAIL.
                    if ((FX_EXTENDED.ft.qbi != null))
                    {
                        ba = FX_EXTENDED.ft.qbi;
                    }
                    else
                    {
                        ba = new XFunc(FX_EXTENDED.ft.nps.wzc);
                        FX_EXTENDED.ft.qbi = ba;
                    }
                    at[ax] = ba;
                    // bb holds only the line settlements that passed wzc; the next step takes
                    // their ApplicableTradeTax children and filters them by AE.
                    global::System.Collections.Generic.List<object> bb = RT.Axis(y, z, ac, ae, ag, ar, @as);
                    EvalContext bc = c1631;
                    string bd = "child";
                    string bl = "name";
                    string bs = "ApplicableTradeTax";
                    string bv = "ram";
                    XFunc[] by = new XFunc[1];
                    XFunc[] cb = by;
                    int cc = 0;
                    XFunc ch;
                    // qbj caches wzd, the AE category filter for these line-level taxes.
                    if ((FX_EXTENDED.ft.qbj != null))
                    {
                        ch = FX_EXTENDED.ft.qbj;
                    }
                    else
                    {
                        ch = new XFunc(FX_EXTENDED.ft.nps.wzd);
                        FX_EXTENDED.ft.qbj = ch;
                    }
                    cb[cc] = ch;
                    w[x] = RT.Axis(bb, bc, bd, bl, bs, bv, by);
                    // ck is true only when both the header AE count and the filtered line AE count
                    // are 0.
                    ck = RT.EBV(RT.Cmp(r, s, RT.Call(t, u, v), RT.I(0M)));
                }
                else
                {
                    ck = false;
                }
                bool fw;
                // fw extends the AND chain: the CategoryTradeTax count is evaluated only when ck
                // is already true, otherwise fw is false without touching the tree.
                if (RT.EBV(RT.B(ck)))
                {
                    string cp = "=";
                    bool cs = false;
                    EvalContext cx = c1631;
                    string cy = "count";
                    global::System.Collections.Generic.List<object>[] dd = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] de = dd;
                    int dn = 0;
                    // CategoryTradeTax nodes are searched anywhere in the document, with no
                    // condition on their ancestors or on line status.
                    global::System.Collections.Generic.List<object> @do = RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null);
                    EvalContext dp = c1631;
                    string dt = "child";
                    string el = "name";
                    string en = "CategoryTradeTax";
                    string er = "ram";
                    XFunc[] fe = new XFunc[1];
                    XFunc[] fo = fe;
                    int fr = 0;
                    XFunc fs;
                    // qbk caches wze, the AE filter for CategoryTradeTax nodes.
                    if ((FX_EXTENDED.ft.qbk != null))
                    {
                        fs = FX_EXTENDED.ft.qbk;
                    }
                    else
                    {
                        fs = new XFunc(FX_EXTENDED.ft.nps.wze);
                        FX_EXTENDED.ft.qbk = fs;
                    }
                    fo[fr] = fs;
                    de[dn] = RT.Axis(@do, dp, dt, el, en, er, fe);
                    fw = RT.EBV(RT.Cmp(cp, cs, RT.Call(cx, cy, dd), RT.I(0M)));
                }
                else
                {
                    fw = false;
                }
                bool ke;
                // ke is the last link of the chain; it ends true only when all four AE counts are
                // 0, meaning AE appears in none of the checked places.
                if (RT.EBV(RT.B(fw)))
                {
                    string ga = "=";
                    bool gr = false;
                    EvalContext gx = c1631;
                    string hh = "count";
                    global::System.Collections.Generic.List<object>[] hi = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] hn = hi;
                    int hp = 0;
                    // AppliedTradeTax nodes, like CategoryTradeTax nodes, are searched anywhere in
                    // the tree without the line-status filter.
                    global::System.Collections.Generic.List<object> ib = RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null);
                    EvalContext ic = c1631;
                    string id = "child";
                    string @if = "name";
                    string @in = "AppliedTradeTax";
                    string ip = "ram";
                    XFunc[] ir = new XFunc[1];
                    XFunc[] @is = ir;
                    int it = 0;
                    XFunc iv;
                    // qbl caches wzf, the AE filter for AppliedTradeTax nodes.
                    if ((FX_EXTENDED.ft.qbl != null))
                    {
                        iv = FX_EXTENDED.ft.qbl;
                    }
                    else
                    {
                        iv = new XFunc(FX_EXTENDED.ft.nps.wzf);
                        FX_EXTENDED.ft.qbl = iv;
                    }
                    @is[it] = iv;
                    hn[hp] = RT.Axis(ib, ic, id, @if, @in, ip, ir);
                    ke = RT.EBV(RT.Cmp(ga, gr, RT.Call(gx, hh, hi), RT.I(0M)));
                }
                else
                {
                    ke = false;
                }
                bool any;
                // When ke is true the rule passes at once through the else branch; otherwise AE
                // occurs somewhere, and this branch requires a header occurrence plus at least one
                // more.
                if ((RT.EBV(RT.B(ke)) != true))
                {
                    // The header selection is built again with its own cached filter qbm, and this
                    // time the count is compared with >= 1 instead of = 0.
                    string ki = ">=";
                    bool ko = false;
                    EvalContext ks = c1631;
                    string kw = "count";
                    global::System.Collections.Generic.List<object>[] lc = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] lk = lc;
                    int ll = 0;
                    global::System.Collections.Generic.List<object> lo = RT.Axis(RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null), c1631, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    EvalContext lp = c1631;
                    string mr = "child";
                    string ms = "name";
                    string mu = "ApplicableTradeTax";
                    string nc = "ram";
                    XFunc[] nd = new XFunc[1];
                    XFunc[] nl = nd;
                    int ns = 0;
                    XFunc ok;
                    if ((FX_EXTENDED.ft.qbm != null))
                    {
                        ok = FX_EXTENDED.ft.qbm;
                    }
                    else
                    {
                        ok = new XFunc(FX_EXTENDED.ft.nps.wzg);
                        FX_EXTENDED.ft.qbm = ok;
                    }
                    nl[ns] = ok;
                    lk[ll] = RT.Axis(lo, lp, mr, ms, mu, nc, nd);
                    bool @and;
                    // A header AE count of 0 here means AE occurs only outside the header, so @and
                    // becomes false and the whole rule returns false.
                    if (RT.EBV(RT.Cmp(ki, ko, RT.Call(ks, kw, lc), RT.I(1M))))
                    {
                        // The three exists tests that follow form an OR chain: each later test
                        // runs only when every earlier one was false.
                        EvalContext on = c1631;
                        string op = "exists";
                        global::System.Collections.Generic.List<object>[] @or = new global::System.Collections.Generic.List<object>[1];
                        global::System.Collections.Generic.List<object>[] os = @or;
                        int pe = 0;
                        // This is the same line settlement selection as in the zero check,
                        // filtered by wzh and then by wzi through the caches qbn and qbo.
                        global::System.Collections.Generic.List<object> pn = RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null);
                        EvalContext pp = c1631;
                        string pq = "child";
                        string pr = "name";
                        string ps = "SpecifiedLineTradeSettlement";
                        string px = "ram";
                        XFunc[] py = new XFunc[1];
                        XFunc[] rc = py;
                        int rk = 0;
                        XFunc rm;
                        if ((FX_EXTENDED.ft.qbn != null))
                        {
                            rm = FX_EXTENDED.ft.qbn;
                        }
                        else
                        {
                            rm = new XFunc(FX_EXTENDED.ft.nps.wzh);
                            FX_EXTENDED.ft.qbn = rm;
                        }
                        rc[rk] = rm;
                        global::System.Collections.Generic.List<object> rp = RT.Axis(pn, pp, pq, pr, ps, px, py);
                        EvalContext rs = c1631;
                        string sb = "child";
                        string si = "name";
                        string sn = "ApplicableTradeTax";
                        string sp = "ram";
                        XFunc[] sr = new XFunc[1];
                        XFunc[] st = sr;
                        int sx = 0;
                        XFunc sy;
                        if ((FX_EXTENDED.ft.qbo != null))
                        {
                            sy = FX_EXTENDED.ft.qbo;
                        }
                        else
                        {
                            sy = new XFunc(FX_EXTENDED.ft.nps.wzi);
                            FX_EXTENDED.ft.qbo = sy;
                        }
                        st[sx] = sy;
                        os[pe] = RT.Axis(rp, rs, sb, si, sn, sp, sr);
                        bool xl;
                        // If filtered AE line taxes exist, xl is set true immediately; otherwise
                        // the CategoryTradeTax nodes with AE are tested.
                        if ((RT.EBV(RT.Call(on, op, @or)) != true))
                        {
                            EvalContext sz = c1631;
                            string tb = "exists";
                            global::System.Collections.Generic.List<object>[] td = new global::System.Collections.Generic.List<object>[1];
                            global::System.Collections.Generic.List<object>[] te = td;
                            int tl = 0;
                            global::System.Collections.Generic.List<object> tn = RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null);
                            EvalContext to = c1631;
                            string tt = "child";
                            string tw = "name";
                            string up = "CategoryTradeTax";
                            string vd = "ram";
                            XFunc[] vm = new XFunc[1];
                            XFunc[] vs = vm;
                            int wp = 0;
                            XFunc xc;
                            if ((FX_EXTENDED.ft.qbp != null))
                            {
                                xc = FX_EXTENDED.ft.qbp;
                            }
                            else
                            {
                                xc = new XFunc(FX_EXTENDED.ft.nps.wzj);
                                FX_EXTENDED.ft.qbp = xc;
                            }
                            vs[wp] = xc;
                            // The exists argument is every CategoryTradeTax in the tree whose
                            // CategoryCode passes wzj.
                            te[tl] = RT.Axis(tn, to, tt, tw, up, vd, vm);
                            xl = RT.EBV(RT.Call(sz, tb, td));
                        }
                        else
                        {
                            xl = true;
                        }
                        bool alo;
                        // alo ends true when any of the three exists tests succeeded;
                        // AppliedTradeTax is examined only if both the line and CategoryTradeTax
                        // tests found nothing.
                        if ((RT.EBV(RT.B(xl)) != true))
                        {
                            EvalContext xp = c1631;
                            string xr = "exists";
                            global::System.Collections.Generic.List<object>[] xs = new global::System.Collections.Generic.List<object>[1];
                            global::System.Collections.Generic.List<object>[] xx = xs;
                            int yu = 0;
                            global::System.Collections.Generic.List<object> yy = RT.Axis(RT.Root(c1631), c1631, "descendant-or-self", "kind", "node", "", null);
                            EvalContext zs = c1631;
                            string zz = "child";
                            string acc = "name";
                            string @add = "AppliedTradeTax";
                            string aes = "ram";
                            XFunc[] aid = new XFunc[1];
                            XFunc[] akp = aid;
                            int alg = 0;
                            XFunc all;
                            if ((FX_EXTENDED.ft.qbq != null))
                            {
                                all = FX_EXTENDED.ft.qbq;
                            }
                            else
                            {
                                all = new XFunc(FX_EXTENDED.ft.nps.wzk);
                                FX_EXTENDED.ft.qbq = all;
                            }
                            akp[alg] = all;
                            xx[yu] = RT.Axis(yy, zs, zz, acc, @add, aes, aid);
                            alo = RT.EBV(RT.Call(xp, xr, xs));
                        }
                        else
                        {
                            alo = true;
                        }
                        // @and combines the header condition with the OR result. Example: with one
                        // header AE tax and one AE AppliedTradeTax, the first two exists tests
                        // fail, so xl is false, the third succeeds, alo is true, and @and is true.
                        @and = RT.EBV(RT.B(alo));
                    }
                    else
                    {
                        @and = false;
                    }
                    any = RT.EBV(RT.B(@and));
                }
                else
                {
                    // Reached when ke is true: with AE absent from all four places the rule is
                    // satisfied without running the presence checks.
                    any = true;
                }
                // RT.B wraps the final bool into the List<object> result type that every method
                // here returns.
                return RT.B(any);
            }
            
            /// <summary>
            /// Filter for the header ApplicableTradeTax step in the zero check of wza: compares the
            /// ram:CategoryCode children of the context node with the string AE.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzb(EvalContext c1632)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1632), c1632, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Line filter for the zero check of wza. It is true when the parent of the context
            /// settlement has no AssociatedDocumentLineDocument/LineStatusReasonCode, or when that
            /// code equals DETAIL. A line with no code or with DETAIL is counted; a line with any
            /// other code is left out.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzc(EvalContext c1633)
            {
                bool a;
                // If not(...) is true, no status code exists, and the else branch sets a to true
                // without comparing anything.
                if ((RT.EBV(RT.Call(c1633, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1633), c1633, "parent", "kind", "node", "", null), c1633, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1633, "child", "name", "LineStatusReasonCode", "ram", null)})) != true))
                {
                    // Reached only when a status code exists; the line then passes only if the
                    // comparison with DETAIL succeeds.
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1633), c1633, "parent", "kind", "node", "", null), c1633, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1633, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else
                {
                    a = true;
                }
                return RT.B(a);
            }
            
            /// <summary>
            /// Category filter on the line-level ApplicableTradeTax step of wza's zero check,
            /// reached through qbj.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzd(EvalContext c1634)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1634), c1634, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Category filter on the CategoryTradeTax nodes counted in wza's zero check, reached
            /// through qbk.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wze(EvalContext c1635)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1635), c1635, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Category filter on the AppliedTradeTax nodes counted in wza's zero check; it is the
            /// last test of that AND chain.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzf(EvalContext c1636)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1636), c1636, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Category filter on the header ApplicableTradeTax step of the &gt;= 1 test in wza,
            /// reached through qbm.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzg(EvalContext c1637)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1637), c1637, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Applies the same line-status test as wzc to the SpecifiedLineTradeSettlement step of
            /// wza's first exists test; its delegate is cached in qbn.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzh(EvalContext c1638)
            {
                bool a;
                // No status code under the line's AssociatedDocumentLineDocument makes the else
                // branch return true, so lines without a status take part in the exists test.
                if ((RT.EBV(RT.Call(c1638, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1638), c1638, "parent", "kind", "node", "", null), c1638, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1638, "child", "name", "LineStatusReasonCode", "ram", null)})) != true))
                {
                    // A line that does have a status code contributes only when that code equals
                    // DETAIL.
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1638), c1638, "parent", "kind", "node", "", null), c1638, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1638, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else
                {
                    a = true;
                }
                return RT.B(a);
            }
            
            /// <summary>
            /// AE filter on the line ApplicableTradeTax step of wza's first exists test, cached in
            /// qbo.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzi(EvalContext c1639)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1639), c1639, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// AE filter on CategoryTradeTax for wza's second exists test, which runs only when no
            /// qualifying line AE tax was found.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzj(EvalContext c1640)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1640), c1640, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// AE filter on AppliedTradeTax for wza's third exists test, which runs only after both
            /// earlier exists tests failed.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzk(EvalContext c1641)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1641), c1641, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Returns the same rule shape as wza for category code K. It is true when K appears in
            /// none of the four places, or when the header has a K ApplicableTradeTax and at least
            /// one K node exists among the filtered line taxes, CategoryTradeTax or
            /// AppliedTradeTax. Its filters are wzm to wzv, cached in qbs to qcb, all separate from
            /// the fields wza uses.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzl(EvalContext c1642)
            {
                string a = "=";
                bool b = false;
                EvalContext c = c1642;
                string d = "count";
                global::System.Collections.Generic.List<object>[] e = new global::System.Collections.Generic.List<object>[1];
                global::System.Collections.Generic.List<object>[] f = e;
                int g = 0;
                // Selects every header settlement with no filter; the K condition is attached on
                // the ApplicableTradeTax step that follows.
                global::System.Collections.Generic.List<object> h = RT.Axis(RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null), c1642, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext i = c1642;
                string j = "child";
                string k = "name";
                string l = "ApplicableTradeTax";
                string m = "ram";
                XFunc[] n = new XFunc[1];
                XFunc[] o = n;
                int p = 0;
                XFunc q;
                // qbs caches wzm, the K filter for header taxes in the zero check.
                if ((FX_EXTENDED.ft.qbs != null))
                {
                    q = FX_EXTENDED.ft.qbs;
                }
                else
                {
                    q = new XFunc(FX_EXTENDED.ft.nps.wzm);
                    FX_EXTENDED.ft.qbs = q;
                }
                o[p] = q;
                f[g] = RT.Axis(h, i, j, k, l, m, n);
                bool ck;
                // Example: with two header K taxes the count is 2, the comparison with 0 fails,
                // and ck, fw and ke all end false without the other three counts being evaluated.
                if (RT.EBV(RT.Cmp(a, b, RT.Call(c, d, e), RT.I(0M))))
                {
                    string r = "=";
                    bool s = false;
                    EvalContext t = c1642;
                    string u = "count";
                    global::System.Collections.Generic.List<object>[] v = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] w = v;
                    int x = 0;
                    global::System.Collections.Generic.List<object> y = RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null);
                    EvalContext z = c1642;
                    string ac = "child";
                    string ae = "name";
                    string ag = "SpecifiedLineTradeSettlement";
                    string ar = "ram";
                    XFunc[] @as = new XFunc[1];
                    XFunc[] at = @as;
                    int ax = 0;
                    XFunc ba;
                    // qbt caches wzn, which drops line settlements whose line carries a status
                    // code other than DETAIL.
                    if ((FX_EXTENDED.ft.qbt != null))
                    {
                        ba = FX_EXTENDED.ft.qbt;
                    }
                    else
                    {
                        ba = new XFunc(FX_EXTENDED.ft.nps.wzn);
                        FX_EXTENDED.ft.qbt = ba;
                    }
                    at[ax] = ba;
                    global::System.Collections.Generic.List<object> bb = RT.Axis(y, z, ac, ae, ag, ar, @as);
                    EvalContext bc = c1642;
                    string bd = "child";
                    string bl = "name";
                    string bs = "ApplicableTradeTax";
                    string bv = "ram";
                    XFunc[] by = new XFunc[1];
                    XFunc[] cb = by;
                    int cc = 0;
                    XFunc ch;
                    if ((FX_EXTENDED.ft.qbu != null))
                    {
                        ch = FX_EXTENDED.ft.qbu;
                    }
                    else
                    {
                        ch = new XFunc(FX_EXTENDED.ft.nps.wzo);
                        FX_EXTENDED.ft.qbu = ch;
                    }
                    cb[cc] = ch;
                    w[x] = RT.Axis(bb, bc, bd, bl, bs, bv, by);
                    // A K tax on a line whose status code differs from DETAIL is removed by wzn,
                    // so it does not make this count nonzero and does not break ck.
                    ck = RT.EBV(RT.Cmp(r, s, RT.Call(t, u, v), RT.I(0M)));
                }
                else
                {
                    ck = false;
                }
                bool fw;
                // fw adds the CategoryTradeTax count to the chain only while both earlier counts
                // are 0.
                if (RT.EBV(RT.B(ck)))
                {
                    string cp = "=";
                    bool cs = false;
                    EvalContext cx = c1642;
                    string cy = "count";
                    global::System.Collections.Generic.List<object>[] dd = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] de = dd;
                    int dn = 0;
                    global::System.Collections.Generic.List<object> @do = RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null);
                    EvalContext dp = c1642;
                    string dt = "child";
                    string el = "name";
                    string en = "CategoryTradeTax";
                    string er = "ram";
                    XFunc[] fe = new XFunc[1];
                    XFunc[] fo = fe;
                    int fr = 0;
                    XFunc fs;
                    if ((FX_EXTENDED.ft.qbv != null))
                    {
                        fs = FX_EXTENDED.ft.qbv;
                    }
                    else
                    {
                        fs = new XFunc(FX_EXTENDED.ft.nps.wzp);
                        FX_EXTENDED.ft.qbv = fs;
                    }
                    fo[fr] = fs;
                    de[dn] = RT.Axis(@do, dp, dt, el, en, er, fe);
                    // fw is true when the header, filtered line and CategoryTradeTax counts of K
                    // are all 0.
                    fw = RT.EBV(RT.Cmp(cp, cs, RT.Call(cx, cy, dd), RT.I(0M)));
                }
                else
                {
                    fw = false;
                }
                bool ke;
                // ke adds the AppliedTradeTax count as the last zero test.
                if (RT.EBV(RT.B(fw)))
                {
                    string ga = "=";
                    bool gr = false;
                    EvalContext gx = c1642;
                    string hh = "count";
                    global::System.Collections.Generic.List<object>[] hi = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] hn = hi;
                    int hp = 0;
                    global::System.Collections.Generic.List<object> ib = RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null);
                    EvalContext ic = c1642;
                    string id = "child";
                    string @if = "name";
                    string @in = "AppliedTradeTax";
                    string ip = "ram";
                    XFunc[] ir = new XFunc[1];
                    XFunc[] @is = ir;
                    int it = 0;
                    XFunc iv;
                    if ((FX_EXTENDED.ft.qbw != null))
                    {
                        iv = FX_EXTENDED.ft.qbw;
                    }
                    else
                    {
                        iv = new XFunc(FX_EXTENDED.ft.nps.wzq);
                        FX_EXTENDED.ft.qbw = iv;
                    }
                    @is[it] = iv;
                    hn[hp] = RT.Axis(ib, ic, id, @if, @in, ip, ir);
                    ke = RT.EBV(RT.Cmp(ga, gr, RT.Call(gx, hh, hi), RT.I(0M)));
                }
                else
                {
                    ke = false;
                }
                bool any;
                // Example: if the only K node is an AppliedTradeTax, ke is false, the header count
                // below is 0, and any ends false.
                if ((RT.EBV(RT.B(ke)) != true))
                {
                    string ki = ">=";
                    bool ko = false;
                    EvalContext ks = c1642;
                    string kw = "count";
                    global::System.Collections.Generic.List<object>[] lc = new global::System.Collections.Generic.List<object>[1];
                    global::System.Collections.Generic.List<object>[] lk = lc;
                    int ll = 0;
                    global::System.Collections.Generic.List<object> lo = RT.Axis(RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null), c1642, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                    EvalContext lp = c1642;
                    string mr = "child";
                    string ms = "name";
                    string mu = "ApplicableTradeTax";
                    string nc = "ram";
                    XFunc[] nd = new XFunc[1];
                    XFunc[] nl = nd;
                    int ns = 0;
                    XFunc ok;
                    // qbx caches wzr, the K filter for this header count, which must reach at
                    // least 1.
                    if ((FX_EXTENDED.ft.qbx != null))
                    {
                        ok = FX_EXTENDED.ft.qbx;
                    }
                    else
                    {
                        ok = new XFunc(FX_EXTENDED.ft.nps.wzr);
                        FX_EXTENDED.ft.qbx = ok;
                    }
                    nl[ns] = ok;
                    lk[ll] = RT.Axis(lo, lp, mr, ms, mu, nc, nd);
                    bool @and;
                    // Only a document with a header K tax reaches the exists tests; without one,
                    // @and is false and the rule fails.
                    if (RT.EBV(RT.Cmp(ki, ko, RT.Call(ks, kw, lc), RT.I(1M))))
                    {
                        EvalContext on = c1642;
                        string op = "exists";
                        global::System.Collections.Generic.List<object>[] @or = new global::System.Collections.Generic.List<object>[1];
                        global::System.Collections.Generic.List<object>[] os = @or;
                        int pe = 0;
                        global::System.Collections.Generic.List<object> pn = RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null);
                        EvalContext pp = c1642;
                        string pq = "child";
                        string pr = "name";
                        string ps = "SpecifiedLineTradeSettlement";
                        string px = "ram";
                        XFunc[] py = new XFunc[1];
                        XFunc[] rc = py;
                        int rk = 0;
                        XFunc rm;
                        if ((FX_EXTENDED.ft.qby != null))
                        {
                            rm = FX_EXTENDED.ft.qby;
                        }
                        else
                        {
                            rm = new XFunc(FX_EXTENDED.ft.nps.wzs);
                            FX_EXTENDED.ft.qby = rm;
                        }
                        rc[rk] = rm;
                        // rp holds the line settlements kept by wzs; their ApplicableTradeTax
                        // children are then filtered by wzt.
                        global::System.Collections.Generic.List<object> rp = RT.Axis(pn, pp, pq, pr, ps, px, py);
                        EvalContext rs = c1642;
                        string sb = "child";
                        string si = "name";
                        string sn = "ApplicableTradeTax";
                        string sp = "ram";
                        XFunc[] sr = new XFunc[1];
                        XFunc[] st = sr;
                        int sx = 0;
                        XFunc sy;
                        if ((FX_EXTENDED.ft.qbz != null))
                        {
                            sy = FX_EXTENDED.ft.qbz;
                        }
                        else
                        {
                            sy = new XFunc(FX_EXTENDED.ft.nps.wzt);
                            FX_EXTENDED.ft.qbz = sy;
                        }
                        st[sx] = sy;
                        os[pe] = RT.Axis(rp, rs, sb, si, sn, sp, sr);
                        bool xl;
                        // A K line tax found here settles the OR chain, and the CategoryTradeTax
                        // and AppliedTradeTax searches are skipped.
                        if ((RT.EBV(RT.Call(on, op, @or)) != true))
                        {
                            EvalContext sz = c1642;
                            string tb = "exists";
                            global::System.Collections.Generic.List<object>[] td = new global::System.Collections.Generic.List<object>[1];
                            global::System.Collections.Generic.List<object>[] te = td;
                            int tl = 0;
                            global::System.Collections.Generic.List<object> tn = RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null);
                            EvalContext to = c1642;
                            string tt = "child";
                            string tw = "name";
                            string up = "CategoryTradeTax";
                            string vd = "ram";
                            XFunc[] vm = new XFunc[1];
                            XFunc[] vs = vm;
                            int wp = 0;
                            XFunc xc;
                            if ((FX_EXTENDED.ft.qca != null))
                            {
                                xc = FX_EXTENDED.ft.qca;
                            }
                            else
                            {
                                xc = new XFunc(FX_EXTENDED.ft.nps.wzu);
                                FX_EXTENDED.ft.qca = xc;
                            }
                            vs[wp] = xc;
                            te[tl] = RT.Axis(tn, to, tt, tw, up, vd, vm);
                            // xl reflects whether any CategoryTradeTax with code K exists, since
                            // no qualifying K line tax was found.
                            xl = RT.EBV(RT.Call(sz, tb, td));
                        }
                        else
                        {
                            xl = true;
                        }
                        bool alo;
                        // AppliedTradeTax is the last place searched; its result decides alo only
                        // when both earlier exists tests were false.
                        if ((RT.EBV(RT.B(xl)) != true))
                        {
                            EvalContext xp = c1642;
                            string xr = "exists";
                            global::System.Collections.Generic.List<object>[] xs = new global::System.Collections.Generic.List<object>[1];
                            global::System.Collections.Generic.List<object>[] xx = xs;
                            int yu = 0;
                            global::System.Collections.Generic.List<object> yy = RT.Axis(RT.Root(c1642), c1642, "descendant-or-self", "kind", "node", "", null);
                            EvalContext zs = c1642;
                            string zz = "child";
                            string acc = "name";
                            string @add = "AppliedTradeTax";
                            string aes = "ram";
                            XFunc[] aid = new XFunc[1];
                            XFunc[] akp = aid;
                            int alg = 0;
                            XFunc all;
                            if ((FX_EXTENDED.ft.qcb != null))
                            {
                                all = FX_EXTENDED.ft.qcb;
                            }
                            else
                            {
                                all = new XFunc(FX_EXTENDED.ft.nps.wzv);
                                FX_EXTENDED.ft.qcb = all;
                            }
                            akp[alg] = all;
                            xx[yu] = RT.Axis(yy, zs, zz, acc, @add, aes, aid);
                            alo = RT.EBV(RT.Call(xp, xr, xs));
                        }
                        else
                        {
                            alo = true;
                        }
                        // Example: a header K tax together with a K CategoryTradeTax gives xl
                        // true, alo true, and @and true, so the rule holds.
                        @and = RT.EBV(RT.B(alo));
                    }
                    else
                    {
                        @and = false;
                    }
                    any = RT.EBV(RT.B(@and));
                }
                else
                {
                    // Reached when K is absent from all four places, which satisfies the rule
                    // immediately.
                    any = true;
                }
                // The bool is returned wrapped by RT.B, in the same form as wza's result.
                return RT.B(any);
            }
            
            /// <summary>
            /// K filter on header ApplicableTradeTax in wzl's zero check: compares the context
            /// node's ram:CategoryCode with K.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzm(EvalContext c1643)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1643), c1643, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// Same line-status test as wzc, used for the line settlement step of wzl's zero check:
            /// lines without a LineStatusReasonCode or with DETAIL are kept.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzn(EvalContext c1644)
            {
                bool a;
                // When no status code exists, not(...) is true, and a is set to true without the
                // DETAIL comparison.
                if ((RT.EBV(RT.Call(c1644, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1644), c1644, "parent", "kind", "node", "", null), c1644, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1644, "child", "name", "LineStatusReasonCode", "ram", null)})) != true))
                {
                    // When a status code exists, only the value DETAIL keeps this settlement in
                    // the count.
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1644), c1644, "parent", "kind", "node", "", null), c1644, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1644, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else
                {
                    a = true;
                }
                return RT.B(a);
            }
            
            /// <summary>
            /// K filter on the line ApplicableTradeTax step of wzl's zero check, reached through
            /// qbu.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzo(EvalContext c1645)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1645), c1645, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// K filter on CategoryTradeTax nodes in wzl's zero check, reached through qbv.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzp(EvalContext c1646)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1646), c1646, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// K filter on AppliedTradeTax nodes, used in the last test of wzl's zero check through
            /// qbw.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzq(EvalContext c1647)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1647), c1647, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// K filter on the header ApplicableTradeTax step of wzl's &gt;= 1 test, reached
            /// through qbx.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzr(EvalContext c1648)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1648), c1648, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// Line-status filter for the first exists test of wzl, cached in qby; a line with no
            /// status code, or with DETAIL, takes part.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzs(EvalContext c1649)
            {
                bool a;
                // A true not(...) result means the line has no status code, so the else branch
                // accepts it.
                if ((RT.EBV(RT.Call(c1649, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1649), c1649, "parent", "kind", "node", "", null), c1649, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1649, "child", "name", "LineStatusReasonCode", "ram", null)})) != true))
                {
                    // A line with a status code is accepted only when that code compares equal to
                    // DETAIL.
                    a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1649), c1649, "parent", "kind", "node", "", null), c1649, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1649, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
                }
                else
                {
                    a = true;
                }
                return RT.B(a);
            }
            
            /// <summary>
            /// K filter on the line ApplicableTradeTax step of wzl's first exists test, reached
            /// through qbz.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzt(EvalContext c1650)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1650), c1650, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// K filter on CategoryTradeTax for wzl's second exists test, which runs only when no
            /// qualifying K line tax exists.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzu(EvalContext c1651)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1651), c1651, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// K filter on AppliedTradeTax for wzl's third exists test, reached through qcb, which
            /// runs only when both earlier exists tests failed.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            internal global::System.Collections.Generic.List<object> wzv(EvalContext c1652)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1652), c1652, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
        }
    }
}
