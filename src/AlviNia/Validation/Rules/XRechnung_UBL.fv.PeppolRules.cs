/*
 * Holds compiled XPath-style checks over UBL Invoice and CreditNote documents; each method takes
 * an EvalContext and returns a result sequence. Some methods build node selections from the
 * document root: the Invoice or CreditNote element, the buyer and seller Party, TaxCurrencyCode,
 * AllowanceCharge and PaymentMeans elements. Others test a condition on the current node, and
 * small helpers act as step filters for both. A helper is handed to a step as an XFunc made from
 * the matching method on ahvf; it is built on first use and kept in its own field, so later
 * evaluations reuse that delegate. Helpers with identical bodies (aijp and aijr, aika to aikd)
 * remain separate methods with separate cache fields, so editing one does not change its twin.
 */
using System;
using System.Collections.Generic;
namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        internal sealed partial class fv
        {
            /// <summary>
            /// Selects every ubl-creditnote CreditNote and every ubl-invoice Invoice element
            /// anywhere under the root, in effect //CreditNote | //Invoice, so both document kinds
            /// supply a context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aiji(EvalContext c56)
            {
                return RT.Union(new List<Object>[] { RT.Axis(RT.Axis(RT.Root(c56), c56, "descendant-or-self", "kind", "node", "", null), c56, "child", "name", "CreditNote", "ubl-creditnote", null), RT.Axis(RT.Axis(RT.Root(c56), c56, "descendant-or-self", "kind", "node", "", null), c56, "child", "name", "Invoice", "ubl-invoice", null) });
            }

            /// <summary>
            /// Selects the cbc ProfileID children of the current node; on a node without one the
            /// step matches nothing and the sequence is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijj(EvalContext c57)
            {
                return RT.Axis(RT.Dot(c57), c57, "child", "name", "ProfileID", "cbc", null);
            }

            /// <summary>
            /// Tests count(cac:TaxTotal[cac:TaxSubtotal]) = 1 on the current node, so exactly one
            /// TaxTotal may carry subtotals. For example, two TaxTotal elements that each hold a
            /// TaxSubtotal give a count of 2 and the test is false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijk(EvalContext c58)
            {
                String a = "=";
                bool b = false;
                EvalContext c = c58;
                String d = "count";
                List<Object>[] e = new List<Object>[1];
                List<Object>[] f = e;
                int g = 0;
                List<Object> h = RT.Dot(c58);
                EvalContext i = c58;
                String j = "child";
                String k = "name";
                String l = "TaxTotal";
                String m = "cac";
                XFunc[] n = new XFunc[1];
                XFunc[] o = n;
                int p = 0;
                XFunc q;
                // The filter delegate wrapping aijl is created once and cached in ahxl; without
                // this null check every evaluation would allocate a new XFunc.
                if (ahxl != null)
                {
                    q = ahxl;
                }
                else
                {
                    q = new XFunc(ahvf.aijl);
                    ahxl = q;
                }

                o[p] = q;
                // f is an alias of e, so this fills the single argument list that is then handed
                // to count.
                f[g] = RT.Axis(h, i, j, k, l, m, n);
                return RT.Cmp(a, b, RT.Call(c, d, e), RT.I(decimal.One));
            }

            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijl(EvalContext c59)
            {
                return RT.Axis(RT.Dot(c59), c59, "child", "name", "TaxSubtotal", "cac", null);
            }

            /// <summary>
            /// Tests count(cac:TaxTotal[not(cac:TaxSubtotal)]) against 1 when a cbc:TaxCurrencyCode
            /// child exists, and against 0 otherwise. Example: a document with TaxCurrencyCode and
            /// one subtotal-free TaxTotal gives 1 = 1, which is true; the same document without
            /// TaxCurrencyCode gives 1 = 0, which is false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijm(EvalContext c60)
            {
                String a = "=";
                bool b = false;
                EvalContext c = c60;
                String d = "count";
                List<Object>[] e = new List<Object>[1];
                List<Object>[] f = e;
                int g = 0;
                List<Object> h = RT.Dot(c60);
                EvalContext i = c60;
                String j = "child";
                String k = "name";
                String l = "TaxTotal";
                String m = "cac";
                XFunc[] n = new XFunc[1];
                XFunc[] o = n;
                int p = 0;
                XFunc q;
                if (ahxn != null)
                {
                    q = ahxn;
                }
                else
                {
                    q = new XFunc(ahvf.aijn);
                    ahxn = q;
                }

                o[p] = q;
                f[g] = RT.Axis(h, i, j, k, l, m, n);
                List<Object> r = RT.Call(c, d, e);
                List<Object> s;
                // Only the presence of a TaxCurrencyCode child chooses the expected count; its
                // text is not read here.
                if (!RT.EBV(RT.Axis(RT.Dot(c60), c60, "child", "name", "TaxCurrencyCode", "cbc", null)))
                {
                    s = RT.I(decimal.Zero);
                }
                else
                {
                    s = RT.I(decimal.One);
                }

                return RT.Cmp(a, b, r, s);
            }

            /// <summary>
            /// Filter for aijm: keeps a TaxTotal only when it has no cac:TaxSubtotal child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijn(EvalContext c61)
            {
                return RT.Call(c61, "not", new List<Object>[] { RT.Axis(RT.Dot(c61), c61, "child", "name", "TaxSubtotal", "cac", null) });
            }

            /// <summary>
            /// Requires that the TaxTotal/TaxAmount in the tax currency and the one in the document
            /// currency do not have opposite signs. z holds not(cbc:TaxCurrencyCode) or
            /// (tax-currency amount &lt;= 0 and document-currency amount &lt;= 0); when z is false,
            /// a second pair of &gt;= 0 tests decides. Example: with TaxCurrencyCode present,
            /// amounts -19 and -5 pass the first branch, while 19 and -5 fail both branches, so the
            /// result is false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijo(EvalContext c62)
            {
                bool z;
                // When no TaxCurrencyCode exists, z is true at once and none of the amount
                // comparisons run.
                if (!RT.EBV(RT.Call(c62, "not", new List<Object>[] { RT.Axis(RT.Dot(c62), c62, "child", "name", "TaxCurrencyCode", "cbc", null) })))
                {
                    String a = "<=";
                    bool b = false;
                    // TaxAmount elements are reached through cac:TaxTotal and kept only if their
                    // currencyID matches the tax currency code, via filter aijp cached in ahxp.
                    List<Object> c = RT.Axis(RT.Dot(c62), c62, "child", "name", "TaxTotal", "cac", null);
                    EvalContext d = c62;
                    String e = "child";
                    String f = "name";
                    String g = "TaxAmount";
                    String h = "cbc";
                    XFunc[] i = new XFunc[1];
                    XFunc[] j = i;
                    int k = 0;
                    XFunc l;
                    if (ahxp != null)
                    {
                        l = ahxp;
                    }
                    else
                    {
                        l = new XFunc(ahvf.aijp);
                        ahxp = l;
                    }

                    j[k] = l;
                    bool y;
                    // The second <= test, on document-currency amounts via aijq, runs only when
                    // the first one holds, which gives a short-circuit and.
                    if (RT.EBV(RT.Cmp(a, b, RT.Axis(c, d, e, f, g, h, i), RT.I(decimal.Zero))))
                    {
                        String m = "<=";
                        bool n = false;
                        List<Object> o = RT.Axis(RT.Dot(c62), c62, "child", "name", "TaxTotal", "cac", null);
                        EvalContext p = c62;
                        String q = "child";
                        String r = "name";
                        String s = "TaxAmount";
                        String t = "cbc";
                        XFunc[] u = new XFunc[1];
                        XFunc[] v = u;
                        int w = 0;
                        XFunc x;
                        if (ahxq != null)
                        {
                            x = ahxq;
                        }
                        else
                        {
                            x = new XFunc(ahvf.aijq);
                            ahxq = x;
                        }

                        v[w] = x;
                        y = RT.EBV(RT.Cmp(m, n, RT.Axis(o, p, q, r, s, t, u), RT.I(decimal.Zero)));
                    }
                    else
                    {
                        y = false;
                    }

                    z = RT.EBV(RT.B(y));
                }
                else
                {
                    z = true;
                }

                bool dn;
                // The >= branch acts as the fallback of an or: it runs only when the <= branch
                // failed, and its outcome becomes the result.
                if (!RT.EBV(RT.B(z)))
                {
                    String ac = ">=";
                    bool ae = false;
                    List<Object> ag = RT.Axis(RT.Dot(c62), c62, "child", "name", "TaxTotal", "cac", null);
                    EvalContext ar = c62;
                    String @as = "child";
                    String at = "name";
                    String ax = "TaxAmount";
                    String ba = "cbc";
                    XFunc[] bb = new XFunc[1];
                    XFunc[] bc = bb;
                    int bd = 0;
                    XFunc bl;
                    if (ahxr != null)
                    {
                        bl = ahxr;
                    }
                    else
                    {
                        bl = new XFunc(ahvf.aijr);
                        ahxr = bl;
                    }

                    bc[bd] = bl;
                    bool de;
                    // Same pattern with >= 0: tax-currency amounts through aijr come first, then
                    // document-currency amounts through aijs.
                    if (RT.EBV(RT.Cmp(ac, ae, RT.Axis(ag, ar, @as, at, ax, ba, bb), RT.I(decimal.Zero))))
                    {
                        String bs = ">=";
                        bool bv = false;
                        List<Object> by = RT.Axis(RT.Dot(c62), c62, "child", "name", "TaxTotal", "cac", null);
                        EvalContext cb = c62;
                        String cc = "child";
                        String ch = "name";
                        String ck = "TaxAmount";
                        String cp = "cbc";
                        XFunc[] cs = new XFunc[1];
                        XFunc[] cx = cs;
                        int cy = 0;
                        XFunc dd;
                        if (ahxs != null)
                        {
                            dd = ahxs;
                        }
                        else
                        {
                            dd = new XFunc(ahvf.aijs);
                            ahxs = dd;
                        }

                        cx[cy] = dd;
                        de = RT.EBV(RT.Cmp(bs, bv, RT.Axis(by, cb, cc, ch, ck, cp, cs), RT.I(decimal.Zero)));
                    }
                    else
                    {
                        de = false;
                    }

                    dn = RT.EBV(RT.B(de));
                }
                else
                {
                    // dn is true when z already held, so a passing <= branch or a missing
                    // TaxCurrencyCode skips the second evaluation.
                    dn = true;
                }

                return RT.B(dn);
            }

            /// <summary>
            /// Filter on a TaxAmount: its currencyID attribute must equal the normalized
            /// cbc:TaxCurrencyCode of its grandparent, which from TaxAmount is the element holding
            /// the TaxTotal. Example: currencyID "EUR" and TaxCurrencyCode " EUR " match after
            /// normalize-space.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijp(EvalContext c63)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c63), c63, "attribute", "name", "currencyID", "", null), RT.Call(c63, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c63), c63, "parent", "kind", "node", "", null), c63, "parent", "kind", "node", "", null), c63, "child", "name", "TaxCurrencyCode", "cbc", null) }));
            }

            /// <summary>
            /// Same filter as aijp, but compares against the grandparent's
            /// cbc:DocumentCurrencyCode.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijq(EvalContext c64)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c64), c64, "attribute", "name", "currencyID", "", null), RT.Call(c64, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c64), c64, "parent", "kind", "node", "", null), c64, "parent", "kind", "node", "", null), c64, "child", "name", "DocumentCurrencyCode", "cbc", null) }));
            }

            /// <summary>
            /// Same body as aijp; it serves the &gt;= branch of aijo through its own cache field
            /// ahxr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijr(EvalContext c65)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c65), c65, "attribute", "name", "currencyID", "", null), RT.Call(c65, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c65), c65, "parent", "kind", "node", "", null), c65, "parent", "kind", "node", "", null), c65, "child", "name", "TaxCurrencyCode", "cbc", null) }));
            }

            /// <summary>
            /// Same body as aijq; it serves the &gt;= branch of aijo through ahxs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijs(EvalContext c66)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c66), c66, "attribute", "name", "currencyID", "", null), RT.Call(c66, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c66), c66, "parent", "kind", "node", "", null), c66, "parent", "kind", "node", "", null), c66, "child", "name", "DocumentCurrencyCode", "cbc", null) }));
            }

            /// <summary>
            /// Selects every cbc:TaxCurrencyCode in the document; the union with an empty sequence
            /// adds no nodes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijt(EvalContext c67)
            {
                return RT.Union(new List<Object>[] { RT.Axis(RT.Axis(RT.Root(c67), c67, "descendant-or-self", "kind", "node", "", null), c67, "child", "name", "TaxCurrencyCode", "cbc", null), RT.Empty() });
            }

            /// <summary>
            /// Requires a TaxCurrencyCode to differ from the document currency. It compares the
            /// normalized text of the current node with the normalized text of the sibling
            /// cbc:DocumentCurrencyCode, reached through the parent, and negates the result.
            /// Example: "USD" against "EUR" gives not(false), which is true; "EUR" against " EUR"
            /// gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aiju(EvalContext c68)
            {
                return RT.Call(c68, "not", new List<Object>[] { RT.Cmp("=", false, RT.Call(c68, "normalize-space", new List<Object>[] { RT.Axis(RT.Dot(c68), c68, "child", "kind", "text", "", null) }), RT.Call(c68, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c68), c68, "parent", "kind", "node", "", null), c68, "child", "name", "DocumentCurrencyCode", "cbc", null), c68, "child", "kind", "text", "", null) })) });
            }

            /// <summary>
            /// Selects the cac:Party of every cac:AccountingCustomerParty in the document; the
            /// empty union adds nothing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijv(EvalContext c69)
            {
                return RT.Union(new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(c69), c69, "descendant-or-self", "kind", "node", "", null), c69, "child", "name", "AccountingCustomerParty", "cac", null), c69, "child", "name", "Party", "cac", null), RT.Empty() });
            }

            /// <summary>
            /// Selects the cbc:EndpointID children of the context Party; a Party without one yields
            /// an empty sequence.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijw(EvalContext c70)
            {
                return RT.Axis(RT.Dot(c70), c70, "child", "name", "EndpointID", "cbc", null);
            }

            /// <summary>
            /// Counterpart of aijv for cac:AccountingSupplierParty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijx(EvalContext c71)
            {
                return RT.Union(new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(c71), c71, "descendant-or-self", "kind", "node", "", null), c71, "child", "name", "AccountingSupplierParty", "cac", null), c71, "child", "name", "Party", "cac", null), RT.Empty() });
            }

            /// <summary>
            /// Same step as aijw, applied in the supplier Party context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijy(EvalContext c72)
            {
                return RT.Axis(RT.Dot(c72), c72, "child", "name", "EndpointID", "cbc", null);
            }

            /// <summary>
            /// Collects AllowanceCharge elements that have a MultiplierFactorNumeric but no
            /// BaseAmount, from four places: directly under Invoice, under InvoiceLine, directly
            /// under CreditNote and under CreditNoteLine. The unions are nested: g joins the two
            /// Invoice sets into d[0], d[1] adds CreditNote, d becomes a[0], and a[1] adds
            /// CreditNoteLine.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aijz(EvalContext c73)
            {
                List<Object>[] a = new List<Object>[2];
                List<Object>[] b = a;
                int c = 0;
                List<Object>[] d = new List<Object>[2];
                List<Object>[] e = d;
                int f = 0;
                List<Object>[] g = new List<Object>[2];
                List<Object>[] h = g;
                int i = 0;
                // Document-level Invoice AllowanceCharge, filtered by aika through the cache field
                // ahya.
                List<Object> j = RT.Axis(RT.Axis(RT.Root(c73), c73, "descendant-or-self", "kind", "node", "", null), c73, "child", "name", "Invoice", "ubl-invoice", null);
                EvalContext k = c73;
                String l = "child";
                String m = "name";
                String n = "AllowanceCharge";
                String o = "cac";
                XFunc[] p = new XFunc[1];
                XFunc[] q = p;
                int r = 0;
                XFunc s;
                if (ahya != null)
                {
                    s = ahya;
                }
                else
                {
                    s = new XFunc(ahvf.aika);
                    ahya = s;
                }

                q[r] = s;
                // h aliases g, so this fills g[0]; g[1] is set through the alias t below.
                h[i] = RT.Axis(j, k, l, m, n, o, p);
                List<Object>[] t = g;
                int u = 1;
                List<Object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c73), c73, "descendant-or-self", "kind", "node", "", null), c73, "child", "name", "Invoice", "ubl-invoice", null), c73, "child", "name", "InvoiceLine", "cac", null);
                EvalContext w = c73;
                String x = "child";
                String y = "name";
                String z = "AllowanceCharge";
                String ac = "cac";
                XFunc[] ae = new XFunc[1];
                XFunc[] ag = ae;
                int ar = 0;
                XFunc @as;
                if (ahyb != null)
                {
                    @as = ahyb;
                }
                else
                {
                    @as = new XFunc(ahvf.aikb);
                    ahyb = @as;
                }

                ag[ar] = @as;
                t[u] = RT.Axis(v, w, x, y, z, ac, ae);
                // The Invoice pair is merged first and stored as the first element of d; e and at
                // both alias d.
                e[f] = RT.Union(g);
                List<Object>[] at = d;
                int ax = 1;
                List<Object> ba = RT.Axis(RT.Axis(RT.Root(c73), c73, "descendant-or-self", "kind", "node", "", null), c73, "child", "name", "CreditNote", "ubl-creditnote", null);
                EvalContext bb = c73;
                String bc = "child";
                String bd = "name";
                String bl = "AllowanceCharge";
                String bs = "cac";
                XFunc[] bv = new XFunc[1];
                XFunc[] by = bv;
                int cb = 0;
                XFunc cc;
                if (ahyc != null)
                {
                    cc = ahyc;
                }
                else
                {
                    cc = new XFunc(ahvf.aikc);
                    ahyc = cc;
                }

                by[cb] = cc;
                at[ax] = RT.Axis(ba, bb, bc, bd, bl, bs, bv);
                // d is merged into a[0] only after at[1] is filled, so the CreditNote set is
                // included; merging earlier would pass a slot that is still unset.
                b[c] = RT.Union(d);
                List<Object>[] ch = a;
                int ck = 1;
                List<Object> cp = RT.Axis(RT.Axis(RT.Axis(RT.Root(c73), c73, "descendant-or-self", "kind", "node", "", null), c73, "child", "name", "CreditNote", "ubl-creditnote", null), c73, "child", "name", "CreditNoteLine", "cac", null);
                EvalContext cs = c73;
                String cx = "child";
                String cy = "name";
                String dd = "AllowanceCharge";
                String de = "cac";
                XFunc[] dn = new XFunc[1];
                XFunc[] @do = dn;
                int dp = 0;
                XFunc dt;
                if (ahyd != null)
                {
                    dt = ahyd;
                }
                else
                {
                    dt = new XFunc(ahvf.aikd);
                    ahyd = dt;
                }

                @do[dp] = dt;
                ch[ck] = RT.Axis(cp, cs, cx, cy, dd, de, dn);
                // The final union joins the three sets already merged in a[0] with the
                // CreditNoteLine set in a[1].
                return RT.Union(a);
            }

            /// <summary>
            /// Filter used by aijz: true when the AllowanceCharge has a cbc:MultiplierFactorNumeric
            /// and no cbc:BaseAmount; the BaseAmount check is skipped when the factor is missing.
            /// Example: factor 10 without a base gives true, and factor 10 with base 200 gives
            /// false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aika(EvalContext c74)
            {
                bool a;
                if (RT.EBV(RT.Axis(RT.Dot(c74), c74, "child", "name", "MultiplierFactorNumeric", "cbc", null)))
                {
                    a = RT.EBV(RT.Call(c74, "not", new List<Object>[] { RT.Axis(RT.Dot(c74), c74, "child", "name", "BaseAmount", "cbc", null) }));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Same filter as aika, applied to InvoiceLine allowances via ahyb.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikb(EvalContext c75)
            {
                bool a;
                if (RT.EBV(RT.Axis(RT.Dot(c75), c75, "child", "name", "MultiplierFactorNumeric", "cbc", null)))
                {
                    a = RT.EBV(RT.Call(c75, "not", new List<Object>[] { RT.Axis(RT.Dot(c75), c75, "child", "name", "BaseAmount", "cbc", null) }));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Same filter as aika, applied to CreditNote document-level allowances via ahyc.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikc(EvalContext c76)
            {
                bool a;
                if (RT.EBV(RT.Axis(RT.Dot(c76), c76, "child", "name", "MultiplierFactorNumeric", "cbc", null)))
                {
                    a = RT.EBV(RT.Call(c76, "not", new List<Object>[] { RT.Axis(RT.Dot(c76), c76, "child", "name", "BaseAmount", "cbc", null) }));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Same filter as aika, applied to CreditNoteLine allowances via ahyd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikd(EvalContext c77)
            {
                bool a;
                if (RT.EBV(RT.Axis(RT.Dot(c77), c77, "child", "name", "MultiplierFactorNumeric", "cbc", null)))
                {
                    a = RT.EBV(RT.Call(c77, "not", new List<Object>[] { RT.Axis(RT.Dot(c77), c77, "child", "name", "BaseAmount", "cbc", null) }));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Evaluates the XPath false() with no arguments and never reads the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aike(EvalContext c78)
            {
                return RT.Call(c78, "false", new List<Object>[0]);
            }

            /// <summary>
            /// Mirror of aijz with the opposite filter: collects AllowanceCharge elements from the
            /// same four places that have a BaseAmount but no MultiplierFactorNumeric. It uses aikg
            /// to aikj, cached in ahyg to ahyj.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikf(EvalContext c79)
            {
                List<Object>[] a = new List<Object>[2];
                List<Object>[] b = a;
                int c = 0;
                List<Object>[] d = new List<Object>[2];
                List<Object>[] e = d;
                int f = 0;
                List<Object>[] g = new List<Object>[2];
                List<Object>[] h = g;
                int i = 0;
                List<Object> j = RT.Axis(RT.Axis(RT.Root(c79), c79, "descendant-or-self", "kind", "node", "", null), c79, "child", "name", "Invoice", "ubl-invoice", null);
                EvalContext k = c79;
                String l = "child";
                String m = "name";
                String n = "AllowanceCharge";
                String o = "cac";
                XFunc[] p = new XFunc[1];
                XFunc[] q = p;
                int r = 0;
                XFunc s;
                if (ahyg != null)
                {
                    s = ahyg;
                }
                else
                {
                    s = new XFunc(ahvf.aikg);
                    ahyg = s;
                }

                q[r] = s;
                h[i] = RT.Axis(j, k, l, m, n, o, p);
                List<Object>[] t = g;
                int u = 1;
                List<Object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c79), c79, "descendant-or-self", "kind", "node", "", null), c79, "child", "name", "Invoice", "ubl-invoice", null), c79, "child", "name", "InvoiceLine", "cac", null);
                EvalContext w = c79;
                String x = "child";
                String y = "name";
                String z = "AllowanceCharge";
                String ac = "cac";
                XFunc[] ae = new XFunc[1];
                XFunc[] ag = ae;
                int ar = 0;
                XFunc @as;
                if (ahyh != null)
                {
                    @as = ahyh;
                }
                else
                {
                    @as = new XFunc(ahvf.aikh);
                    ahyh = @as;
                }

                ag[ar] = @as;
                t[u] = RT.Axis(v, w, x, y, z, ac, ae);
                // As in aijz, the Invoice pair becomes d[0] before the CreditNote step fills d[1].
                e[f] = RT.Union(g);
                List<Object>[] at = d;
                int ax = 1;
                List<Object> ba = RT.Axis(RT.Axis(RT.Root(c79), c79, "descendant-or-self", "kind", "node", "", null), c79, "child", "name", "CreditNote", "ubl-creditnote", null);
                EvalContext bb = c79;
                String bc = "child";
                String bd = "name";
                String bl = "AllowanceCharge";
                String bs = "cac";
                XFunc[] bv = new XFunc[1];
                XFunc[] by = bv;
                int cb = 0;
                XFunc cc;
                if (ahyi != null)
                {
                    cc = ahyi;
                }
                else
                {
                    cc = new XFunc(ahvf.aiki);
                    ahyi = cc;
                }

                by[cb] = cc;
                at[ax] = RT.Axis(ba, bb, bc, bd, bl, bs, bv);
                b[c] = RT.Union(d);
                List<Object>[] ch = a;
                int ck = 1;
                List<Object> cp = RT.Axis(RT.Axis(RT.Axis(RT.Root(c79), c79, "descendant-or-self", "kind", "node", "", null), c79, "child", "name", "CreditNote", "ubl-creditnote", null), c79, "child", "name", "CreditNoteLine", "cac", null);
                EvalContext cs = c79;
                String cx = "child";
                String cy = "name";
                String dd = "AllowanceCharge";
                String de = "cac";
                XFunc[] dn = new XFunc[1];
                XFunc[] @do = dn;
                int dp = 0;
                XFunc dt;
                if (ahyj != null)
                {
                    dt = ahyj;
                }
                else
                {
                    dt = new XFunc(ahvf.aikj);
                    ahyj = dt;
                }

                @do[dp] = dt;
                ch[ck] = RT.Axis(cp, cs, cx, cy, dd, de, dn);
                return RT.Union(a);
            }

            /// <summary>
            /// Filter: true when cbc:MultiplierFactorNumeric is absent and cbc:BaseAmount is
            /// present. Example: base 200 with no factor gives true; with both present the first
            /// test fails and the result is false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikg(EvalContext c80)
            {
                bool a;
                if (RT.EBV(RT.Call(c80, "not", new List<Object>[] { RT.Axis(RT.Dot(c80), c80, "child", "name", "MultiplierFactorNumeric", "cbc", null) })))
                {
                    a = RT.EBV(RT.Axis(RT.Dot(c80), c80, "child", "name", "BaseAmount", "cbc", null));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Same as aikg, applied to InvoiceLine allowances.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikh(EvalContext c81)
            {
                bool a;
                if (RT.EBV(RT.Call(c81, "not", new List<Object>[] { RT.Axis(RT.Dot(c81), c81, "child", "name", "MultiplierFactorNumeric", "cbc", null) })))
                {
                    a = RT.EBV(RT.Axis(RT.Dot(c81), c81, "child", "name", "BaseAmount", "cbc", null));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Same as aikg, applied to CreditNote document-level allowances.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aiki(EvalContext c82)
            {
                bool a;
                if (RT.EBV(RT.Call(c82, "not", new List<Object>[] { RT.Axis(RT.Dot(c82), c82, "child", "name", "MultiplierFactorNumeric", "cbc", null) })))
                {
                    a = RT.EBV(RT.Axis(RT.Dot(c82), c82, "child", "name", "BaseAmount", "cbc", null));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Same as aikg, applied to CreditNoteLine allowances.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikj(EvalContext c83)
            {
                bool a;
                if (RT.EBV(RT.Call(c83, "not", new List<Object>[] { RT.Axis(RT.Dot(c83), c83, "child", "name", "MultiplierFactorNumeric", "cbc", null) })))
                {
                    a = RT.EBV(RT.Axis(RT.Dot(c83), c83, "child", "name", "BaseAmount", "cbc", null));
                }
                else
                {
                    a = false;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Like aike, evaluates false() without looking at the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikk(EvalContext c84)
            {
                return RT.Call(c84, "false", new List<Object>[0]);
            }

            /// <summary>
            /// Selects every AllowanceCharge in the same four places as aijz, but without any
            /// filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikl(EvalContext c85)
            {
                return RT.Union(new List<Object>[] { RT.Union(new List<Object>[] { RT.Union(new List<Object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(c85), c85, "descendant-or-self", "kind", "node", "", null), c85, "child", "name", "Invoice", "ubl-invoice", null), c85, "child", "name", "AllowanceCharge", "cac", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c85), c85, "descendant-or-self", "kind", "node", "", null), c85, "child", "name", "Invoice", "ubl-invoice", null), c85, "child", "name", "InvoiceLine", "cac", null), c85, "child", "name", "AllowanceCharge", "cac", null) }), RT.Axis(RT.Axis(RT.Axis(RT.Root(c85), c85, "descendant-or-self", "kind", "node", "", null), c85, "child", "name", "CreditNote", "ubl-creditnote", null), c85, "child", "name", "AllowanceCharge", "cac", null) }), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c85), c85, "descendant-or-self", "kind", "node", "", null), c85, "child", "name", "CreditNote", "ubl-creditnote", null), c85, "child", "name", "CreditNoteLine", "cac", null), c85, "child", "name", "AllowanceCharge", "cac", null) });
            }

            /// <summary>
            /// Checks an AllowanceCharge amount. When both MultiplierFactorNumeric and BaseAmount
            /// exist, it calls u:slack with the Amount (0 if absent), BaseAmount *
            /// MultiplierFactorNumeric div 100, and $slackValue; otherwise the check is true.
            /// Example: BaseAmount 200 and factor 10 give 200 * 10 div 100 = 20 as the second
            /// argument.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikm(EvalContext c86)
            {
                EvalContext a = c86;
                String b = "not";
                List<Object>[] c = new List<Object>[1];
                List<Object>[] d = c;
                int e = 0;
                bool f;
                if (RT.EBV(RT.Axis(RT.Dot(c86), c86, "child", "name", "MultiplierFactorNumeric", "cbc", null)))
                {
                    f = RT.EBV(RT.Axis(RT.Dot(c86), c86, "child", "name", "BaseAmount", "cbc", null));
                }
                else
                {
                    f = false;
                }

                // c, written through its alias d, holds the single argument to not(): the and of
                // the two presence tests.
                d[e] = RT.B(f);
                bool m;
                // not(...) is false only when both children exist, and that is the only case that
                // computes anything.
                if (!RT.EBV(RT.Call(a, b, c)))
                {
                    EvalContext g = c86;
                    String h = "u:slack";
                    List<Object>[] i = new List<Object>[3];
                    List<Object>[] j = i;
                    int k = 0;
                    List<Object> l;
                    // A missing Amount is replaced by decimal 0, so u:slack still receives a value
                    // in its first position.
                    if (!RT.EBV(RT.Axis(RT.Dot(c86), c86, "child", "name", "Amount", "cbc", null)))
                    {
                        l = RT.I(decimal.Zero);
                    }
                    else
                    {
                        l = RT.Axis(RT.Dot(c86), c86, "child", "name", "Amount", "cbc", null);
                    }

                    j[k] = l;
                    // Both operands are cast with xs:decimal before multiplying, and the product
                    // is divided by 100, so a factor of 10 yields a tenth of BaseAmount.
                    i[1] = RT.Arith("div", RT.Arith("*", RT.Call(c86, "xs:decimal", new List<Object>[] { RT.Axis(RT.Dot(c86), c86, "child", "name", "BaseAmount", "cbc", null) }), RT.Call(c86, "xs:decimal", new List<Object>[] { RT.Axis(RT.Dot(c86), c86, "child", "name", "MultiplierFactorNumeric", "cbc", null) })), RT.I(new decimal(100L)));
                    // The third argument is whatever the variable slackValue holds in this
                    // context.
                    i[2] = RT.Var(c86, "slackValue");
                    m = RT.EBV(RT.Call(g, h, i));
                }
                else
                {
                    m = true;
                }

                return RT.B(m);
            }

            /// <summary>
            /// Requires the cbc:ChargeIndicator text, after normalize-space, to be exactly "true"
            /// or "false"; the "false" comparison runs only when "true" did not match. Example: "
            /// true " passes, while "1" or an element with no text fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikn(EvalContext c87)
            {
                bool a;
                // Only the text children of ChargeIndicator are read, so the comparison uses the
                // indicator's own text.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c87, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "ChargeIndicator", "cbc", null), c87, "child", "kind", "text", "", null) }), RT.S("true"))))
                {
                    a = RT.EBV(RT.Cmp("=", false, RT.Call(c87, "normalize-space", new List<Object>[] { RT.Axis(RT.Axis(RT.Dot(c87), c87, "child", "name", "ChargeIndicator", "cbc", null), c87, "child", "kind", "text", "", null) }), RT.S("false")));
                }
                else
                {
                    a = true;
                }

                return RT.B(a);
            }

            /// <summary>
            /// Selects every cac:PaymentMeans whose PaymentMeansCode is in the code list of filter
            /// aikp, cached in ahyq; the empty union adds nothing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aiko(EvalContext c88)
            {
                List<Object>[] a = new List<Object>[2];
                List<Object>[] b = a;
                int c = 0;
                List<Object> d = RT.Axis(RT.Root(c88), c88, "descendant-or-self", "kind", "node", "", null);
                EvalContext e = c88;
                String f = "child";
                String g = "name";
                String h = "PaymentMeans";
                String i = "cac";
                XFunc[] j = new XFunc[1];
                XFunc[] k = j;
                int l = 0;
                XFunc m;
                if (ahyq != null)
                {
                    m = ahyq;
                }
                else
                {
                    m = new XFunc(ahvf.aikp);
                    ahyq = m;
                }

                k[l] = m;
                b[c] = RT.Axis(d, e, f, g, h, i, j);
                a[1] = RT.Empty();
                return RT.Union(a);
            }

            /// <summary>
            /// Filter: some $code in tokenize('49 59', '\s') satisfies aikq. The list is split on
            /// whitespace into "49" and "59", and each token is tried in turn.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikp(EvalContext c89)
            {
                EvalContext a = c89;
                String b = "code";
                // To accept another code, add it to this space-separated string; tokenize splits
                // on \s.
                List<Object> c = RT.Call(c89, "tokenize", new List<Object>[] { RT.S("49 59"), RT.S("\\s") });
                XFunc d;
                if (ahyp != null)
                {
                    d = ahyp;
                }
                else
                {
                    d = new XFunc(ahvf.aikq);
                    ahyp = d;
                }

                // The range variable is named "code", which is the name aikq looks up.
                return RT.Some(a, b, c, d);
            }

            /// <summary>
            /// Compares the normalized cbc:PaymentMeansCode of the PaymentMeans with $code.
            /// Example: " 59 " normalizes to "59" and matches the second token.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<Object> aikq(EvalContext c90)
            {
                return RT.Cmp("=", false, RT.Call(c90, "normalize-space", new List<Object>[] { RT.Axis(RT.Dot(c90), c90, "child", "name", "PaymentMeansCode", "cbc", null) }), RT.Var(c90, "code"));
            }
        }
    }
}
