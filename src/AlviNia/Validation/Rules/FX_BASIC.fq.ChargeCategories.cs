/*
 * Evaluates parts of validation rules against a cross-industry invoice XML document by spelling
 * out XPath selections and tests as calls into RT, such as axis steps, comparisons, unions and
 * function calls. Each method takes an EvalContext and returns a List<object> sequence, including
 * the boolean tests, which pass their bool through RT.B. Selector methods pick charge tax
 * categories with codes L, M, O, S and Z, or the header monetary summation. Their predicates are
 * other methods here, wrapped in XFunc delegates that are created on first use and kept in fields.
 * Test methods check seller, seller tax representative and buyer registration scheme IDs, the tax
 * rate percentage, and that a line total matches the rounded sum of the line totals.
 */
namespace AlviNia.Validation.Rules
{
    #pragma warning disable 1591

    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.XPath;
    using System.Xml.Schema;

        
    internal partial class FX_BASIC: CompiledRuleSet
    {

        internal sealed partial class fq
        {

            /// <summary>
            /// Expresses //ram:SpecifiedTradeAllowanceCharge[maf]/ram:CategoryTradeTax[mah] | (),
            /// where maf requires the charge indicator 'true' and mah requires category code 'L'.
            /// Example: a charge marked 'true' whose category code is 'M' is dropped by the second
            /// predicate. An allowance marked 'false' is dropped by the first predicate before its
            /// category is looked at.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mae(EvalContext c281)
            {
                // a and b are one array, so the write through b[c] (c is 0) fills a[0], the left
                // operand of the union.
                System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] b = a;
                int c = 0;
                // Starting from every descendant-or-self node of the root lets the following child
                // step match charges at any depth, as the // abbreviation does.
                System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c281), c281, "descendant-or-self", "kind", "node", "", null);
                EvalContext e = c281;
                string f = "child";
                string g = "name";
                string h = "SpecifiedTradeAllowanceCharge";
                string i = "ram";
                // j and k are the same one-slot array, so the delegate stored through k[l] is the
                // predicate that j hands to the next axis call.
                XFunc[] j = new XFunc [1];
                XFunc[] k = j;
                int l = 0;
                XFunc m;

                // The delegate is built once and kept in jzy, and later evaluations reuse that
                // instance instead of allocating a new XFunc.
                if ((jzy != null))
                {
                    m = jzy;

                }

                else
                {
                    m = new XFunc(jpd.maf);
                    jzy = m;

                }

                k[l] = m;
                // n holds only the charges that passed maf, and the category step below works on
                // these alone.
                System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
                EvalContext o = c281;
                string p = "child";
                string q = "name";
                string r = "CategoryTradeTax";
                string s = "ram";
                XFunc[] t = new XFunc [1];
                XFunc[] u = t;
                int v = 0;
                XFunc w;

                // Same create-once caching as above, here in jzz for the category-code predicate
                // mah.
                if ((jzz != null))
                {
                    w = jzz;

                }

                else
                {
                    w = new XFunc(jpd.mah);
                    jzz = w;

                }

                u[v] = w;
                // Each CategoryTradeTax child of a kept charge is tested separately, so a charge
                // with two such children can contribute both if both carry code 'L'.
                b[c] = RT.Axis(n, o, p, q, r, s, t);
                // Slot 1 must be filled before the union. The empty sequence is the right-hand
                // side of '| ()' and adds no nodes.
                a[1] = RT.Empty();
                return RT.Union(a);

            }

            /// <summary>
            /// Charge predicate that compares ram:ChargeIndicator/udt:Indicator with the string
            /// 'true'. As a general comparison it is true if any selected Indicator equals 'true'
            /// and false when none exists. Because the comparison is against a string, a value
            /// written as '1' does not match.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> maf(EvalContext c282)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c282), c282, "child", "name", "ChargeIndicator", "ram", null), c282, "child", "name", "Indicator", "udt", null), RT.S("true"));

            }

            /// <summary>
            /// Category predicate that is true when the CategoryTradeTax node's ram:CategoryCode
            /// child equals 'L'. A missing code gives an empty left side and so false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mah(EvalContext c283)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c283), c283, "child", "name", "CategoryCode", "ram", null), RT.S("L"));

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mai(EvalContext c284)
            {
                // Each element level is one child step, so a missing level anywhere on the way
                // gives an empty selection and a false first half.
                System.Collections.Generic.List<object> a = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c284), c284, "child", "name", "CrossIndustryInvoice", "rsm", null), c284, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c284, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c284, "child", "name", "SellerTradeParty", "ram", null), c284, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                EvalContext b = c284;
                string c = "child";
                string d = "name";
                string e = "ID";
                string f = "ram";
                XFunc[] g = new XFunc [1];
                XFunc[] h = g;
                int i = 0;
                XFunc j;

                // The schemeID predicate maj is created once and kept in kab.
                if ((kab != null))
                {
                    j = kab;

                }

                else
                {
                    j = new XFunc(jpd.maj);
                    kab = j;

                }

                h[i] = j;
                bool u;

                // The test is negated, so the fallback is entered only when no seller registration
                // ID passes maj.
                if (!RT.EBV(RT.Axis(a, b, c, d, e, f, g)))
                {
                    System.Collections.Generic.List<object> k = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c284), c284, "child", "name", "CrossIndustryInvoice", "rsm", null), c284, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c284, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c284, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c284, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    EvalContext l = c284;
                    string m = "child";
                    string n = "name";
                    string o = "ID";
                    string p = "ram";
                    XFunc[] q = new XFunc [1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;

                    // The representative predicate mak is kept in kac after first use.
                    if ((kac != null))
                    {
                        t = kac;

                    }

                    else
                    {
                        t = new XFunc(jpd.mak);
                        kac = t;

                    }

                    r[s] = t;
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));

                }

                else
                {
                    // A matching seller ID already satisfies the test, so the representative path
                    // is skipped.
                    u = true;

                }

                // The bool is wrapped back into a sequence so callers get the same List<object>
                // type as from the selectors.
                return RT.B(u);

            }

            /// <summary>
            /// Attribute predicate that is true when the ID's schemeID equals 'VA' or 'FC'. The
            /// general comparison succeeds if any left value equals any right value. An ID without
            /// schemeID yields an empty left side and therefore false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> maj(EvalContext c285)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c285), c285, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[]{RT.S("VA"), RT.S("FC")}));

            }

            /// <summary>
            /// Narrower than maj: only 'VA' matches for the representative, so an 'FC' schemeID
            /// here fails.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mak(EvalContext c286)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c286), c286, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// Rate test relative to the context node that is true when any
            /// ram:RateApplicablePercent child compares greater than 0. Example: '19' passes and
            /// '0' fails. An absent element also fails, since a comparison against an empty
            /// sequence is false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mal(EvalContext c287)
            {
                return RT.Cmp(">", false, RT.Axis(RT.Dot(c287), c287, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));

            }

            /// <summary>
            /// Same selection shape as mae, but for category code 'M', using predicates man and mao
            /// with their own cache fields kaf and kag.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mam(EvalContext c288)
            {
                System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] b = a;
                int c = 0;
                System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c288), c288, "descendant-or-self", "kind", "node", "", null);
                EvalContext e = c288;
                string f = "child";
                string g = "name";
                string h = "SpecifiedTradeAllowanceCharge";
                string i = "ram";
                XFunc[] j = new XFunc [1];
                XFunc[] k = j;
                int l = 0;
                XFunc m;

                // kaf keeps the charge-indicator delegate after the first call.
                if ((kaf != null))
                {
                    m = kaf;

                }

                else
                {
                    m = new XFunc(jpd.man);
                    kaf = m;

                }

                k[l] = m;
                // Charges not flagged 'true' are removed here, before any category code is
                // examined.
                System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
                EvalContext o = c288;
                string p = "child";
                string q = "name";
                string r = "CategoryTradeTax";
                string s = "ram";
                XFunc[] t = new XFunc [1];
                XFunc[] u = t;
                int v = 0;
                XFunc w;

                // kag keeps the 'M' category delegate.
                if ((kag != null))
                {
                    w = kag;

                }

                else
                {
                    w = new XFunc(jpd.mao);
                    kag = w;

                }

                u[v] = w;
                b[c] = RT.Axis(n, o, p, q, r, s, t);
                // The empty right operand keeps the union shape of the expression without adding
                // nodes.
                a[1] = RT.Empty();
                return RT.Union(a);

            }

            /// <summary>
            /// Same charge-indicator comparison as maf, as a separate method with its own delegate
            /// cache.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> man(EvalContext c289)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c289), c289, "child", "name", "ChargeIndicator", "ram", null), c289, "child", "name", "Indicator", "udt", null), RT.S("true"));

            }

            /// <summary>
            /// Category predicate that is true when ram:CategoryCode equals 'M'.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mao(EvalContext c290)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c290), c290, "child", "name", "CategoryCode", "ram", null), RT.S("M"));

            }

            /// <summary>
            /// Same seller-or-representative registration test as mai, with predicates mar and mas
            /// kept in kai and kaj.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> maq(EvalContext c291)
            {
                System.Collections.Generic.List<object> a = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c291), c291, "child", "name", "CrossIndustryInvoice", "rsm", null), c291, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c291, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c291, "child", "name", "SellerTradeParty", "ram", null), c291, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                EvalContext b = c291;
                string c = "child";
                string d = "name";
                string e = "ID";
                string f = "ram";
                XFunc[] g = new XFunc [1];
                XFunc[] h = g;
                int i = 0;
                XFunc j;

                if ((kai != null))
                {
                    j = kai;

                }

                else
                {
                    j = new XFunc(jpd.mar);
                    kai = j;

                }

                h[i] = j;
                bool u;

                // The representative is consulted only when no seller ID with schemeID 'VA' or
                // 'FC' was found.
                if (!RT.EBV(RT.Axis(a, b, c, d, e, f, g)))
                {
                    System.Collections.Generic.List<object> k = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c291), c291, "child", "name", "CrossIndustryInvoice", "rsm", null), c291, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c291, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c291, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c291, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    EvalContext l = c291;
                    string m = "child";
                    string n = "name";
                    string o = "ID";
                    string p = "ram";
                    XFunc[] q = new XFunc [1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;

                    if ((kaj != null))
                    {
                        t = kaj;

                    }

                    else
                    {
                        t = new XFunc(jpd.mas);
                        kaj = t;

                    }

                    r[s] = t;
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));

                }

                else
                {
                    // A seller match alone makes the result true.
                    u = true;

                }

                return RT.B(u);

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mar(EvalContext c292)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c292), c292, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[]{RT.S("VA"), RT.S("FC")}));

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mas(EvalContext c293)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c293), c293, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// Unlike mal, this accepts zero: it is true when RateApplicablePercent is at least 0.
            /// Example: '0' passes here but fails mal, '-5' fails both, and an absent element still
            /// gives false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mat(EvalContext c294)
            {
                return RT.Cmp(">=", false, RT.Axis(RT.Dot(c294), c294, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));

            }

            /// <summary>
            /// Selects charge tax categories with code 'O' in the same way as mae, with predicates
            /// mav and maw kept in kam and kan.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mau(EvalContext c295)
            {
                System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] b = a;
                int c = 0;
                System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c295), c295, "descendant-or-self", "kind", "node", "", null);
                EvalContext e = c295;
                string f = "child";
                string g = "name";
                string h = "SpecifiedTradeAllowanceCharge";
                string i = "ram";
                XFunc[] j = new XFunc [1];
                XFunc[] k = j;
                int l = 0;
                XFunc m;

                if ((kam != null))
                {
                    m = kam;

                }

                else
                {
                    m = new XFunc(jpd.mav);
                    kam = m;

                }

                k[l] = m;
                // The category step below sees only charges whose indicator is 'true'.
                System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
                EvalContext o = c295;
                string p = "child";
                string q = "name";
                string r = "CategoryTradeTax";
                string s = "ram";
                XFunc[] t = new XFunc [1];
                XFunc[] u = t;
                int v = 0;
                XFunc w;

                if ((kan != null))
                {
                    w = kan;

                }

                else
                {
                    w = new XFunc(jpd.maw);
                    kan = w;

                }

                u[v] = w;
                b[c] = RT.Axis(n, o, p, q, r, s, t);
                a[1] = RT.Empty();
                // Only a[0] carries nodes. a[1] is the empty right operand.
                return RT.Union(a);

            }

            /// <summary>
            /// Charge-indicator predicate for the 'O' selection, the same comparison as maf.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mav(EvalContext c296)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c296), c296, "child", "name", "ChargeIndicator", "ram", null), c296, "child", "name", "Indicator", "udt", null), RT.S("true"));

            }

            /// <summary>
            /// Category predicate that is true when ram:CategoryCode equals 'O'.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> maw(EvalContext c297)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c297), c297, "child", "name", "CategoryCode", "ram", null), RT.S("O"));

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> may(EvalContext c298)
            {
                // a, b and c are the context, function name and one-argument array for the first
                // not() call. c is filled through its alias d before the call.
                EvalContext a = c298;
                string b = "not";
                System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
                System.Collections.Generic.List<object>[] d = c;
                int e = 0;
                System.Collections.Generic.List<object> f = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c298), c298, "child", "name", "CrossIndustryInvoice", "rsm", null), c298, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c298, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c298, "child", "name", "SellerTradeParty", "ram", null), c298, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                EvalContext g = c298;
                string h = "child";
                string i = "name";
                string j = "ID";
                string k = "ram";
                XFunc[] l = new XFunc [1];
                XFunc[] m = l;
                int n = 0;
                XFunc o;

                if ((kap != null))
                {
                    o = kap;

                }

                else
                {
                    o = new XFunc(jpd.maz);
                    kap = o;

                }

                m[n] = o;
                // The filtered seller ID sequence becomes the only argument of not().
                d[e] = RT.Axis(f, g, h, i, j, k, l);
                bool @as;

                // not() is true only when no seller ID has schemeID 'VA'. Otherwise the whole
                // conjunction is already false.
                if (RT.EBV(RT.Call(a, b, c)))
                {
                    EvalContext p = c298;
                    string q = "not";
                    System.Collections.Generic.List<object>[] r = new System.Collections.Generic.List<object>[1];
                    System.Collections.Generic.List<object>[] s = r;
                    int t = 0;
                    // The representative path is built only after the seller condition held.
                    System.Collections.Generic.List<object> u = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c298), c298, "child", "name", "CrossIndustryInvoice", "rsm", null), c298, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c298, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c298, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c298, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    EvalContext v = c298;
                    string w = "child";
                    string x = "name";
                    string y = "ID";
                    string z = "ram";
                    XFunc[] ac = new XFunc [1];
                    XFunc[] ae = ac;
                    int ag = 0;
                    XFunc ar;

                    if ((kaq != null))
                    {
                        ar = kaq;

                    }

                    else
                    {
                        ar = new XFunc(jpd.mba);
                        kaq = ar;

                    }

                    ae[ag] = ar;
                    s[t] = RT.Axis(u, v, w, x, y, z, ac);
                    @as = RT.EBV(RT.Call(p, q, r));

                }

                else
                {
                    // The seller had a 'VA' ID, so @as is false and the buyer check below is
                    // skipped as well.
                    @as = false;

                }

                bool cs;

                // The third condition runs only when both earlier not() calls were true.
                if (RT.EBV(RT.B(@as)))
                {
                    EvalContext at = c298;
                    string ax = "not";
                    System.Collections.Generic.List<object>[] ba = new System.Collections.Generic.List<object>[1];
                    System.Collections.Generic.List<object>[] bb = ba;
                    int bc = 0;
                    // Unlike the seller paths, the buyer path starts with descendant-or-self from
                    // the root, so a BuyerTradeParty at any depth counts.
                    System.Collections.Generic.List<object> bd = RT.Axis(RT.Axis(RT.Axis(RT.Root(c298), c298, "descendant-or-self", "kind", "node", "", null), c298, "child", "name", "BuyerTradeParty", "ram", null), c298, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    EvalContext bl = c298;
                    string bs = "child";
                    string bv = "name";
                    string by = "ID";
                    string cb = "ram";
                    XFunc[] cc = new XFunc [1];
                    XFunc[] ch = cc;
                    int ck = 0;
                    XFunc cp;

                    if ((kar != null))
                    {
                        cp = kar;

                    }

                    else
                    {
                        cp = new XFunc(jpd.mbb);
                        kar = cp;

                    }

                    ch[ck] = cp;
                    // The buyer IDs that pass mbb become the argument of the final not().
                    bb[bc] = RT.Axis(bd, bl, bs, bv, by, cb, cc);
                    cs = RT.EBV(RT.Call(at, ax, ba));

                }

                else
                {
                    // The seller or the representative had a 'VA' ID.
                    cs = false;

                }

                return RT.B(cs);

            }

            /// <summary>
            /// The three predicates used by may (maz, mba and mbb) accept only 'VA'. Unlike maj, an
            /// 'FC' schemeID does not count.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> maz(EvalContext c299)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c299), c299, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// schemeID 'VA' predicate for the representative registration ID.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mba(EvalContext c300)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c300), c300, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// schemeID 'VA' predicate for the buyer registration ID.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbb(EvalContext c301)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c301), c301, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// True when the context node has no ram:RateApplicablePercent child. Any such child,
            /// even an empty element, makes not() false because the sequence is non-empty.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbc(EvalContext c302)
            {
                return RT.Call(c302, "not", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c302), c302, "child", "name", "RateApplicablePercent", "ram", null)});

            }

            /// <summary>
            /// Selects charge tax categories with code 'S' in the same pattern as mae, with
            /// predicates mbe and mbf kept in kau and kav.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbd(EvalContext c303)
            {
                System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] b = a;
                int c = 0;
                System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c303), c303, "descendant-or-self", "kind", "node", "", null);
                EvalContext e = c303;
                string f = "child";
                string g = "name";
                string h = "SpecifiedTradeAllowanceCharge";
                string i = "ram";
                XFunc[] j = new XFunc [1];
                XFunc[] k = j;
                int l = 0;
                XFunc m;

                if ((kau != null))
                {
                    m = kau;

                }

                else
                {
                    m = new XFunc(jpd.mbe);
                    kau = m;

                }

                k[l] = m;
                // After this step only charges with indicator 'true' remain for the 'S' category
                // filter.
                System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
                EvalContext o = c303;
                string p = "child";
                string q = "name";
                string r = "CategoryTradeTax";
                string s = "ram";
                XFunc[] t = new XFunc [1];
                XFunc[] u = t;
                int v = 0;
                XFunc w;

                if ((kav != null))
                {
                    w = kav;

                }

                else
                {
                    w = new XFunc(jpd.mbf);
                    kav = w;

                }

                u[v] = w;
                b[c] = RT.Axis(n, o, p, q, r, s, t);
                a[1] = RT.Empty();
                return RT.Union(a);

            }

            /// <summary>
            /// Charge-indicator predicate for the 'S' selection.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbe(EvalContext c304)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c304), c304, "child", "name", "ChargeIndicator", "ram", null), c304, "child", "name", "Indicator", "udt", null), RT.S("true"));

            }

            /// <summary>
            /// Category predicate that is true when ram:CategoryCode equals 'S'.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbf(EvalContext c305)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c305), c305, "child", "name", "CategoryCode", "ram", null), RT.S("S"));

            }

            /// <summary>
            /// Seller-or-representative registration test identical in logic to mai, with
            /// predicates mbh and mbi kept in kax and kay.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbg(EvalContext c306)
            {
                System.Collections.Generic.List<object> a = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c306), c306, "child", "name", "CrossIndustryInvoice", "rsm", null), c306, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c306, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c306, "child", "name", "SellerTradeParty", "ram", null), c306, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                EvalContext b = c306;
                string c = "child";
                string d = "name";
                string e = "ID";
                string f = "ram";
                XFunc[] g = new XFunc [1];
                XFunc[] h = g;
                int i = 0;
                XFunc j;

                if ((kax != null))
                {
                    j = kax;

                }

                else
                {
                    j = new XFunc(jpd.mbh);
                    kax = j;

                }

                h[i] = j;
                bool u;

                // The fallback to the representative runs only when the seller selection is empty.
                if (!RT.EBV(RT.Axis(a, b, c, d, e, f, g)))
                {
                    System.Collections.Generic.List<object> k = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c306), c306, "child", "name", "CrossIndustryInvoice", "rsm", null), c306, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c306, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c306, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c306, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    EvalContext l = c306;
                    string m = "child";
                    string n = "name";
                    string o = "ID";
                    string p = "ram";
                    XFunc[] q = new XFunc [1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;

                    if ((kay != null))
                    {
                        t = kay;

                    }

                    else
                    {
                        t = new XFunc(jpd.mbi);
                        kay = t;

                    }

                    r[s] = t;
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));

                }

                else
                {
                    // A seller ID with schemeID 'VA' or 'FC' settles the result.
                    u = true;

                }

                return RT.B(u);

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mbh(EvalContext c307)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c307), c307, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[]{RT.S("VA"), RT.S("FC")}));

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mbi(EvalContext c308)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c308), c308, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// Same strictly positive rate test as mal: '0' fails and an absent element fails.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbj(EvalContext c309)
            {
                return RT.Cmp(">", false, RT.Axis(RT.Dot(c309), c309, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));

            }

            /// <summary>
            /// Selects charge tax categories with code 'Z' in the same pattern, with predicates mbl
            /// and mbm kept in kbb and kbc.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbk(EvalContext c310)
            {
                System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
                System.Collections.Generic.List<object>[] b = a;
                int c = 0;
                System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c310), c310, "descendant-or-self", "kind", "node", "", null);
                EvalContext e = c310;
                string f = "child";
                string g = "name";
                string h = "SpecifiedTradeAllowanceCharge";
                string i = "ram";
                XFunc[] j = new XFunc [1];
                XFunc[] k = j;
                int l = 0;
                XFunc m;

                if ((kbb != null))
                {
                    m = kbb;

                }

                else
                {
                    m = new XFunc(jpd.mbl);
                    kbb = m;

                }

                k[l] = m;
                // Non-charges are filtered out here, before the 'Z' code is checked.
                System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
                EvalContext o = c310;
                string p = "child";
                string q = "name";
                string r = "CategoryTradeTax";
                string s = "ram";
                XFunc[] t = new XFunc [1];
                XFunc[] u = t;
                int v = 0;
                XFunc w;

                if ((kbc != null))
                {
                    w = kbc;

                }

                else
                {
                    w = new XFunc(jpd.mbm);
                    kbc = w;

                }

                u[v] = w;
                b[c] = RT.Axis(n, o, p, q, r, s, t);
                a[1] = RT.Empty();
                return RT.Union(a);

            }

            /// <summary>
            /// Charge-indicator predicate for the 'Z' selection.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbl(EvalContext c311)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c311), c311, "child", "name", "ChargeIndicator", "ram", null), c311, "child", "name", "Indicator", "udt", null), RT.S("true"));

            }

            /// <summary>
            /// Category predicate that is true when ram:CategoryCode equals 'Z'.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbm(EvalContext c312)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c312), c312, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));

            }

            /// <summary>
            /// Seller-or-representative registration test again, with predicates mbo and mbp kept
            /// in kbe and kbf.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbn(EvalContext c313)
            {
                System.Collections.Generic.List<object> a = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c313), c313, "child", "name", "CrossIndustryInvoice", "rsm", null), c313, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c313, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c313, "child", "name", "SellerTradeParty", "ram", null), c313, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                EvalContext b = c313;
                string c = "child";
                string d = "name";
                string e = "ID";
                string f = "ram";
                XFunc[] g = new XFunc [1];
                XFunc[] h = g;
                int i = 0;
                XFunc j;

                if ((kbe != null))
                {
                    j = kbe;

                }

                else
                {
                    j = new XFunc(jpd.mbo);
                    kbe = j;

                }

                h[i] = j;
                bool u;

                // The representative is checked only if no seller ID matched 'VA' or 'FC'.
                if (!RT.EBV(RT.Axis(a, b, c, d, e, f, g)))
                {
                    System.Collections.Generic.List<object> k = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c313), c313, "child", "name", "CrossIndustryInvoice", "rsm", null), c313, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c313, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c313, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c313, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    EvalContext l = c313;
                    string m = "child";
                    string n = "name";
                    string o = "ID";
                    string p = "ram";
                    XFunc[] q = new XFunc [1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;

                    if ((kbf != null))
                    {
                        t = kbf;

                    }

                    else
                    {
                        t = new XFunc(jpd.mbp);
                        kbf = t;

                    }

                    r[s] = t;
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));

                }

                else
                {
                    u = true;

                }

                return RT.B(u);

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mbo(EvalContext c314)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c314), c314, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[]{RT.S("VA"), RT.S("FC")}));

            }

            [SpecialName()]
            internal System.Collections.Generic.List<object> mbp(EvalContext c315)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c315), c315, "attribute", "name", "schemeID", "", null), RT.S("VA"));

            }

            /// <summary>
            /// Exact-zero rate test, true when RateApplicablePercent equals 0. Compare mal (greater
            /// than 0) and mat (at least 0). A missing element gives false.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbq(EvalContext c316)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c316), c316, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));

            }

            /// <summary>
            /// Selects every ram:SpecifiedTradeSettlementHeaderMonetarySummation in the document at
            /// any depth, unioned with an empty sequence that adds nothing.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbr(EvalContext c317)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Root(c317), c317, "descendant-or-self", "kind", "node", "", null), c317, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), RT.Empty()});

            }

            /// <summary>
            /// True when the context node's LineTotalAmount equals the sum of all line
            /// LineTotalAmount values rounded to two decimals. The sum goes up two parent levels
            /// from the context node, then down through
            /// IncludedSupplyChainTradeLineItem/SpecifiedLineTradeSettlement/SpecifiedTradeSettlementLineMonetarySummation.
            /// Rounding is round(sum * 100) div 100 in xs:decimal. Example: 10.004 + 5.003 =
            /// 15.007, times 100 is 1500.7, which rounds to 1501, and dividing by 100 gives 15.01.
            /// With no lines the sum is 0.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbs(EvalContext c318)
            {
                return RT.Cmp("=", false, RT.Call(c318, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c318), c318, "child", "name", "LineTotalAmount", "ram", null)}), RT.Arith("div", RT.Call(c318, "round", new System.Collections.Generic.List<object>[]{RT.Arith("*", RT.Call(c318, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Call(c318, "sum", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c318), c318, "parent", "kind", "node", "", null), c318, "parent", "kind", "node", "", null), c318, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c318, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c318, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c318, "child", "name", "LineTotalAmount", "ram", null)})}), RT.Call(c318, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.I(100M)}))}), RT.Call(c318, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.I(100M)})));

            }

            /// <summary>
            /// Value selection of the context node's ram:LineTotalAmount child, with no predicate
            /// applied.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbt(EvalContext c319)
            {
                return RT.Axis(RT.Dot(c319), c319, "child", "name", "LineTotalAmount", "ram", null);

            }

            /// <summary>
            /// Same kind of selection for the ram:TaxBasisTotalAmount child.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbu(EvalContext c320)
            {
                return RT.Axis(RT.Dot(c320), c320, "child", "name", "TaxBasisTotalAmount", "ram", null);

            }

            /// <summary>
            /// Selection of the ram:GrandTotalAmount child of the context node.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbv(EvalContext c321)
            {
                return RT.Axis(RT.Dot(c321), c321, "child", "name", "GrandTotalAmount", "ram", null);

            }

            /// <summary>
            /// Selection of the ram:DuePayableAmount child. Like the three before it, this applies
            /// no predicate or comparison.
            /// </summary>
            [SpecialName()]
            internal System.Collections.Generic.List<object> mbw(EvalContext c322)
            {
                return RT.Axis(RT.Dot(c322), c322, "child", "name", "DuePayableAmount", "ram", null);

            }

        }
    
        #pragma warning restore 1591
    }
}
