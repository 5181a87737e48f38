/*
 * Evaluates a set of validation expressions over an invoice-style XML tree whose elements use the
 * rsm, ram and udt prefixes. The checks cover allowance and charge entries, their tax categories
 * and the VAT registration IDs of the seller, the seller's tax representative and the buyer. Every
 * method takes an EvalContext and returns a List<object>. Node selectors return a union of
 * matching nodes, and the boolean tests wrap a C# bool with RT.B. Step filters reach RT.Axis as
 * one-element XFunc arrays that point at the small comparison methods reached through eud. Each
 * such delegate is built on first use and then kept in an fn field for later calls.
 */
namespace AlviNia.Validation.Rules
{
   using System.Collections.Generic;
   
   
   internal partial class FX_MINIMUM : CompiledRuleSet {
      
      internal sealed partial class fn {
         
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqd(EvalContext c460) {
            // The result is assembled in two slots that RT.Union merges. Slot 0 receives the path
            // result and slot 1 receives RT.Empty(), so the union only ever combines the selected
            // nodes with an empty sequence.
            System.Collections.Generic.List<object>[] h = new System.Collections.Generic.List<object>[2];
            System.Collections.Generic.List<object>[] a = h;
            int b = 0;
            // The walk starts at the document root with a descendant-or-self node step and then
            // takes a child step for ram:SpecifiedTaxRegistration. Registrations at any depth are
            // therefore taken, not only those under one fixed header path.
            System.Collections.Generic.List<object> c = RT.Axis(RT.Axis(RT.Root(c460), c460, "descendant-or-self", "kind", "node", "", null), c460, "child", "name", "SpecifiedTaxRegistration", "ram", null);
            EvalContext d = c460;
            string e = "child";
            string f = "name";
            string g = "ID";
            string j = "ram";
            // The only filter for the coming ID step goes into this one-element array. i and u are
            // the same array, so the value stored through u[k] is what the final Axis call
            // receives through i.
            XFunc[] i = new XFunc[1];
            XFunc[] u = i;
            int k = 0;
            XFunc l;
            // The XFunc wrapping eud.gqe is created only when flz is still null. Later calls reuse
            // the instance held in flz instead of allocating a new delegate each time.
            if ((flz != null)) {
               l = flz;
            }
            else {
               l = new XFunc(FX_MINIMUM.fn.eud.gqe);
               flz = l;
            }
            u[k] = l;
            // This selects the ram:ID children of the registrations found above, keeping only
            // those for which the gqe filter holds, that is, whose schemeID attribute equals VA.
            a[b] = RT.Axis(c, d, e, f, g, j, i);
            a[1] = RT.Empty();
            return RT.Union(h);
         }
         
         /// <summary>
         /// Filter for gqd. It compares the schemeID attribute of the current node with the string
         /// VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqe(EvalContext c461) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c461), c461, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Checks that the first two characters of the current value occur as a whole code in the
         /// space-separated list. substring receives start 1 and length 2, and concat puts a space
         /// on each side of the result. For a value DE123 the probe becomes " DE ", which is found.
         /// A one-character value E gives " E ", which is not found, even though an unpadded E
         /// would match inside AE.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqf(EvalContext c462) {
            return RT.Call(c462, "contains", new System.Collections.Generic.List<object>[] {
                        RT.S(" 1A AD AE AF AG AI AL AM AN AO AQ AR AS AT AU AW AX AZ BA BB BD BE BF BG BH BI BL BJ BM BN BO BQ BR BS BT BV BW BY BZ CA CC CD CF CG CH CI CK CL CM CN CO CR CU CV CW CX CY CZ DE DJ DK DM DO DZ EC EE EG EH EL ER ES ET FI FJ FK FM FO FR GA GB GD GE GF GG GH GI GL GM GN GP GQ GR GS GT GU GW GY HK HM HN HR HT HU ID IE IL IM IN IO IQ IR IS IT JE JM JO JP KE KG KH KI KM KN KP KR KW KY KZ LA LB LC LI LK LR LS LT LU LV LY MA MC MD ME MF MG MH MK ML MM MN MO MP MQ MR MS MT MU MV MW MX MY MZ NA NC NE NF NG NI NL NO NP NR NU NZ OM PA PE PF PG PH PK PL PM PN PR PS PT PW PY QA RE RO RS RU RW SA SB SC SD SE SG SH SI SJ SK SL SM SN SO SR ST SV SX SY SZ TC TD TF TG TH TJ TK TL TM TN TO TR TT TV TW TZ UA UG UM US UY UZ VA VC VE VG VI VN VU WF WS XI YE YT ZA ZM ZW "),
                        RT.Call(c462, "concat", new System.Collections.Generic.List<object>[] {
                                RT.S(" "),
                                RT.Call(c462, "substring", new System.Collections.Generic.List<object>[] {
                                        RT.Dot(c462),
                                        RT.I(1M),
                                        RT.I(2M)}),
                                RT.S(" ")})});
         }
         
         /// <summary>
         /// Returns every ram:SpecifiedTradeAllowanceCharge below the root, wherever it sits,
         /// merged with an empty sequence. Unlike the two-stage selectors further down, no filter
         /// is applied here.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqg(EvalContext c463) {
            return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Root(c463), c463, "descendant-or-self", "kind", "node", "", null), c463, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null),
                        RT.Empty()});
         }
         
         /// <summary>
         /// Selects the ram:ChargeIndicator children of the current node, with no predicate
         /// attached.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqh(EvalContext c464) {
            return RT.Axis(RT.Dot(c464), c464, "child", "name", "ChargeIndicator", "ram", null);
         }
         
         /// <summary>
         /// Two filtered steps run in sequence. First, allowance-charge entries anywhere below the
         /// root are kept when gqj holds. Then their ram:CategoryTradeTax children are kept when
         /// gqk holds. A CategoryTradeTax with code E under an entry whose indicator is true is
         /// therefore not selected, because its parent already failed the first filter.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqi(EvalContext c465) {
            System.Collections.Generic.List<object>[] n = new System.Collections.Generic.List<object>[2];
            System.Collections.Generic.List<object>[] a = n;
            int b = 0;
            System.Collections.Generic.List<object> c = RT.Axis(RT.Root(c465), c465, "descendant-or-self", "kind", "node", "", null);
            EvalContext d = c465;
            string e = "child";
            string f = "name";
            string g = "SpecifiedTradeAllowanceCharge";
            string j = "ram";
            XFunc[] i = new XFunc[1];
            XFunc[] h = i;
            int k = 0;
            XFunc l;
            // The two steps cache their delegates separately: fme holds the entry filter and fmf
            // holds the category filter.
            if ((fme != null)) {
               l = fme;
            }
            else {
               l = new XFunc(FX_MINIMUM.fn.eud.gqj);
               fme = l;
            }
            h[k] = l;
            // m holds the entries that passed gqj and is the input to the CategoryTradeTax step
            // below.
            System.Collections.Generic.List<object> m = RT.Axis(c, d, e, f, g, j, i);
            EvalContext o = c465;
            string p = "child";
            string q = "name";
            string r = "CategoryTradeTax";
            string s = "ram";
            XFunc[] t = new XFunc[1];
            XFunc[] u = t;
            int v = 0;
            XFunc w;
            if ((fmf != null)) {
               w = fmf;
            }
            else {
               w = new XFunc(FX_MINIMUM.fn.eud.gqk);
               fmf = w;
            }
            u[v] = w;
            // Slot 0 receives the final category nodes and slot 1 is left empty, the same pattern
            // as gqd.
            a[b] = RT.Axis(m, o, p, q, r, s, t);
            a[1] = RT.Empty();
            return RT.Union(n);
         }
         
         /// <summary>
         /// True when the udt:Indicator inside the entry's ram:ChargeIndicator equals the string
         /// false. The literal is text built with RT.S, not a boolean value.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqj(EvalContext c466) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c466), c466, "child", "name", "ChargeIndicator", "ram", null), c466, "child", "name", "Indicator", "udt", null), RT.S("false"));
         }
         
         /// <summary>
         /// Keeps a CategoryTradeTax whose ram:CategoryCode equals E.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqk(EvalContext c467) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c467), c467, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
         }
         
         /// <summary>
         /// Returns true when the seller has a registration ID with schemeID VA or FC. The seller
         /// is reached along the fixed path rsm:CrossIndustryInvoice, SupplyChainTradeTransaction,
         /// ApplicableHeaderTradeAgreement. If the seller has no such ID, the test falls back to
         /// the seller tax representative's registration IDs with schemeID VA. The two sides
         /// combine like an or that stops at the first true side.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gql(EvalContext c468) {
            System.Collections.Generic.List<object> o = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c468), c468, "child", "name", "CrossIndustryInvoice", "rsm", null), c468, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c468, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c468, "child", "name", "SellerTradeParty", "ram", null), c468, "child", "name", "SpecifiedTaxRegistration", "ram", null);
            EvalContext a = c468;
            string b = "child";
            string c = "name";
            string d = "ID";
            string e = "ram";
            XFunc[] q = new XFunc[1];
            XFunc[] p = q;
            int f = 0;
            XFunc g;
            if ((fmh != null)) {
               g = fmh;
            }
            else {
               g = new XFunc(FX_MINIMUM.fn.eud.gqm);
               fmh = g;
            }
            p[f] = g;
            bool u;
            // RT.EBV reduces the selected seller IDs to a bool. Only when that bool is false is
            // the representative path built and evaluated, so a seller with a matching ID skips
            // the second lookup entirely.
            if ((RT.EBV(RT.Axis(o, a, b, c, d, e, q)) == false)) {
               System.Collections.Generic.List<object> h = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c468), c468, "child", "name", "CrossIndustryInvoice", "rsm", null), c468, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c468, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c468, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c468, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext i = c468;
               string j = "child";
               string k = "name";
               string l = "ID";
               string m = "ram";
               XFunc[] r = new XFunc[1];
               XFunc[] s = r;
               int t = 0;
               XFunc n;
               if ((fmi != null)) {
                  n = fmi;
               }
               else {
                  n = new XFunc(FX_MINIMUM.fn.eud.gqn);
                  fmi = n;
               }
               s[t] = n;
               u = RT.EBV(RT.Axis(h, i, j, k, l, m, r));
            }
            else {
               // The seller side already matched, so the result is true without looking at the
               // representative.
               u = true;
            }
            return RT.B(u);
         }
         
         /// <summary>
         /// Seller filter for gql. The schemeID attribute is compared with a two-item sequence, so
         /// either VA or FC satisfies it. The representative filter accepts VA alone.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqm(EvalContext c469) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c469), c469, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                            RT.S("VA"),
                            RT.S("FC")}));
         }
         
         /// <summary>
         /// Representative filter for gql. schemeID must equal VA, and FC is not accepted on this
         /// side.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqn(EvalContext c470) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c470), c470, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// True when a ram:RateApplicablePercent child of the current node equals 0. The
         /// right-hand side is built by RT.I from the decimal 0M rather than from a string.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqo(EvalContext c471) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c471), c471, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));
         }
         
         /// <summary>
         /// Uses the same two-stage selection as gqi. The entry filter gqq again requires
         /// ChargeIndicator false, while the category filter gqr requires code G. The delegates are
         /// cached in fml and fmm, apart from those used by gqi.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqp(EvalContext c472) {
            System.Collections.Generic.List<object>[] n = new System.Collections.Generic.List<object>[2];
            System.Collections.Generic.List<object>[] a = n;
            int b = 0;
            System.Collections.Generic.List<object> c = RT.Axis(RT.Root(c472), c472, "descendant-or-self", "kind", "node", "", null);
            EvalContext d = c472;
            string e = "child";
            string f = "name";
            string g = "SpecifiedTradeAllowanceCharge";
            string j = "ram";
            XFunc[] i = new XFunc[1];
            XFunc[] h = i;
            int k = 0;
            XFunc l;
            if ((fml != null)) {
               l = fml;
            }
            else {
               l = new XFunc(FX_MINIMUM.fn.eud.gqq);
               fml = l;
            }
            h[k] = l;
            System.Collections.Generic.List<object> m = RT.Axis(c, d, e, f, g, j, i);
            EvalContext o = c472;
            string p = "child";
            string q = "name";
            string r = "CategoryTradeTax";
            string s = "ram";
            XFunc[] t = new XFunc[1];
            XFunc[] u = t;
            int v = 0;
            XFunc w;
            if ((fmm != null)) {
               w = fmm;
            }
            else {
               w = new XFunc(FX_MINIMUM.fn.eud.gqr);
               fmm = w;
            }
            u[v] = w;
            a[b] = RT.Axis(m, o, p, q, r, s, t);
            a[1] = RT.Empty();
            return RT.Union(n);
         }
         
         /// <summary>
         /// Performs the same comparison as gqj: the entry's ChargeIndicator/Indicator must be the
         /// string false.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqq(EvalContext c473) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c473), c473, "child", "name", "ChargeIndicator", "ram", null), c473, "child", "name", "Indicator", "udt", null), RT.S("false"));
         }
         
         /// <summary>
         /// Keeps categories whose ram:CategoryCode is G.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqr(EvalContext c474) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c474), c474, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
         }
         
         /// <summary>
         /// Works like gql but finds the parties by a descendant search from the root instead of
         /// the fixed header path, so a ram:SellerTradeParty at any depth counts. Both filters
         /// here, gqt and gqu, accept VA only. The representative is checked only when no seller ID
         /// matched.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqs(EvalContext c475) {
            System.Collections.Generic.List<object> g = RT.Axis(RT.Axis(RT.Axis(RT.Root(c475), c475, "descendant-or-self", "kind", "node", "", null), c475, "child", "name", "SellerTradeParty", "ram", null), c475, "child", "name", "SpecifiedTaxRegistration", "ram", null);
            EvalContext a = c475;
            string b = "child";
            string c = "name";
            string d = "ID";
            string e = "ram";
            XFunc[] h = new XFunc[1];
            XFunc[] i = h;
            int f = 0;
            XFunc j;
            if ((fmo != null)) {
               j = fmo;
            }
            else {
               j = new XFunc(FX_MINIMUM.fn.eud.gqt);
               fmo = j;
            }
            i[f] = j;
            bool u;
            // A non-empty set of matching seller IDs counts as true and skips the representative
            // branch.
            if ((RT.EBV(RT.Axis(g, a, b, c, d, e, h)) == false)) {
               System.Collections.Generic.List<object> n = RT.Axis(RT.Axis(RT.Axis(RT.Root(c475), c475, "descendant-or-self", "kind", "node", "", null), c475, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c475, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext k = c475;
               string l = "child";
               string m = "name";
               string o = "ID";
               string p = "ram";
               XFunc[] q = new XFunc[1];
               XFunc[] r = q;
               int s = 0;
               XFunc t;
               if ((fmp != null)) {
                  t = fmp;
               }
               else {
                  t = new XFunc(FX_MINIMUM.fn.eud.gqu);
                  fmp = t;
               }
               r[s] = t;
               u = RT.EBV(RT.Axis(n, k, l, m, o, p, q));
            }
            else {
               u = true;
            }
            return RT.B(u);
         }
         
         /// <summary>
         /// Seller filter for gqs: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqt(EvalContext c476) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c476), c476, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Representative filter for gqs: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqu(EvalContext c477) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c477), c477, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Applies the same rate test as gqo: RateApplicablePercent is compared with the decimal
         /// 0.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqv(EvalContext c478) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c478), c478, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));
         }
         
         /// <summary>
         /// Selects tax categories with code K. Entries are kept by gqx (ChargeIndicator false),
         /// and then their CategoryTradeTax children are kept by gqy. The delegates are cached in
         /// fms and fmt.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqw(EvalContext c479) {
            System.Collections.Generic.List<object>[] n = new System.Collections.Generic.List<object>[2];
            System.Collections.Generic.List<object>[] a = n;
            int b = 0;
            System.Collections.Generic.List<object> c = RT.Axis(RT.Root(c479), c479, "descendant-or-self", "kind", "node", "", null);
            EvalContext d = c479;
            string e = "child";
            string f = "name";
            string g = "SpecifiedTradeAllowanceCharge";
            string j = "ram";
            XFunc[] i = new XFunc[1];
            XFunc[] h = i;
            int k = 0;
            XFunc l;
            if ((fms != null)) {
               l = fms;
            }
            else {
               l = new XFunc(FX_MINIMUM.fn.eud.gqx);
               fms = l;
            }
            h[k] = l;
            System.Collections.Generic.List<object> m = RT.Axis(c, d, e, f, g, j, i);
            EvalContext o = c479;
            string p = "child";
            string q = "name";
            string r = "CategoryTradeTax";
            string s = "ram";
            XFunc[] t = new XFunc[1];
            XFunc[] u = t;
            int v = 0;
            XFunc w;
            if ((fmt != null)) {
               w = fmt;
            }
            else {
               w = new XFunc(FX_MINIMUM.fn.eud.gqy);
               fmt = w;
            }
            u[v] = w;
            a[b] = RT.Axis(m, o, p, q, r, s, t);
            a[1] = RT.Empty();
            return RT.Union(n);
         }
         
         /// <summary>
         /// Entry filter for gqw: ChargeIndicator/Indicator must be the string false.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqx(EvalContext c480) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c480), c480, "child", "name", "ChargeIndicator", "ram", null), c480, "child", "name", "Indicator", "udt", null), RT.S("false"));
         }
         
         /// <summary>
         /// Keeps categories whose ram:CategoryCode is K.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqy(EvalContext c481) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c481), c481, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
         }
         
         /// <summary>
         /// Joins two conditions with and. The first is the seller-or-representative VA test from
         /// gqs. The second asks whether the buyer has a registration ID with schemeID VA. For
         /// example, if the seller has a VA ID and the buyer has none, u is true, the buyer set is
         /// empty and the result is false.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gqz(EvalContext c482) {
            System.Collections.Generic.List<object> g = RT.Axis(RT.Axis(RT.Axis(RT.Root(c482), c482, "descendant-or-self", "kind", "node", "", null), c482, "child", "name", "SellerTradeParty", "ram", null), c482, "child", "name", "SpecifiedTaxRegistration", "ram", null);
            EvalContext a = c482;
            string b = "child";
            string c = "name";
            string d = "ID";
            string e = "ram";
            XFunc[] h = new XFunc[1];
            XFunc[] i = h;
            int f = 0;
            XFunc j;
            if ((fmv != null)) {
               j = fmv;
            }
            else {
               j = new XFunc(FX_MINIMUM.fn.eud.gra);
               fmv = j;
            }
            i[f] = j;
            bool u;
            // The representative is searched only when no seller ID matched, and the same
            // descendant search is used.
            if ((RT.EBV(RT.Axis(g, a, b, c, d, e, h)) == false)) {
               System.Collections.Generic.List<object> n = RT.Axis(RT.Axis(RT.Axis(RT.Root(c482), c482, "descendant-or-self", "kind", "node", "", null), c482, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c482, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext k = c482;
               string l = "child";
               string m = "name";
               string o = "ID";
               string p = "ram";
               XFunc[] q = new XFunc[1];
               XFunc[] r = q;
               int s = 0;
               XFunc t;
               if ((fmw != null)) {
                  t = fmw;
               }
               else {
                  t = new XFunc(FX_MINIMUM.fn.eud.grb);
                  fmw = t;
               }
               r[s] = t;
               u = RT.EBV(RT.Axis(n, k, l, m, o, p, q));
            }
            else {
               u = true;
            }
            bool at;
            // u is wrapped with RT.B and read back through RT.EBV before branching. The buyer
            // lookup runs only when the seller side is true.
            if (RT.EBV(RT.B(u))) {
               System.Collections.Generic.List<object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c482), c482, "descendant-or-self", "kind", "node", "", null), c482, "child", "name", "BuyerTradeParty", "ram", null), c482, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext w = c482;
               string x = "child";
               string y = "name";
               string z = "ID";
               string ac = "ram";
               XFunc[] ae = new XFunc[1];
               XFunc[] ag = ae;
               int ar = 0;
               XFunc @as;
               if ((fmx != null)) {
                  @as = fmx;
               }
               else {
                  @as = new XFunc(FX_MINIMUM.fn.eud.grc);
                  fmx = @as;
               }
               ag[ar] = @as;
               at = RT.EBV(RT.Axis(v, w, x, y, z, ac, ae));
            }
            else {
               // No VA ID was found on the seller side, so the buyer is never looked up and the
               // result is false.
               at = false;
            }
            return RT.B(at);
         }
         
         /// <summary>
         /// Seller filter for gqz: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gra(EvalContext c483) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c483), c483, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Representative filter for gqz: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grb(EvalContext c484) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c484), c484, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Buyer filter for gqz: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grc(EvalContext c485) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c485), c485, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Applies the same rate test as gqo: RateApplicablePercent is compared with the decimal
         /// 0.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grd(EvalContext c486) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c486), c486, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));
         }
         
         /// <summary>
         /// Selects tax categories with code O. Entries are kept by grf (ChargeIndicator false),
         /// and then their CategoryTradeTax children are kept by grg. The delegates are cached in
         /// fna and fnb.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gre(EvalContext c487) {
            System.Collections.Generic.List<object>[] n = new System.Collections.Generic.List<object>[2];
            System.Collections.Generic.List<object>[] a = n;
            int b = 0;
            System.Collections.Generic.List<object> c = RT.Axis(RT.Root(c487), c487, "descendant-or-self", "kind", "node", "", null);
            EvalContext d = c487;
            string e = "child";
            string f = "name";
            string g = "SpecifiedTradeAllowanceCharge";
            string j = "ram";
            XFunc[] i = new XFunc[1];
            XFunc[] h = i;
            int k = 0;
            XFunc l;
            if ((fna != null)) {
               l = fna;
            }
            else {
               l = new XFunc(FX_MINIMUM.fn.eud.grf);
               fna = l;
            }
            h[k] = l;
            System.Collections.Generic.List<object> m = RT.Axis(c, d, e, f, g, j, i);
            EvalContext o = c487;
            string p = "child";
            string q = "name";
            string r = "CategoryTradeTax";
            string s = "ram";
            XFunc[] t = new XFunc[1];
            XFunc[] u = t;
            int v = 0;
            XFunc w;
            if ((fnb != null)) {
               w = fnb;
            }
            else {
               w = new XFunc(FX_MINIMUM.fn.eud.grg);
               fnb = w;
            }
            u[v] = w;
            a[b] = RT.Axis(m, o, p, q, r, s, t);
            a[1] = RT.Empty();
            return RT.Union(n);
         }
         
         /// <summary>
         /// Entry filter for gre: ChargeIndicator/Indicator must be the string false.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grf(EvalContext c488) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c488), c488, "child", "name", "ChargeIndicator", "ram", null), c488, "child", "name", "Indicator", "udt", null), RT.S("false"));
         }
         
         /// <summary>
         /// Keeps categories whose ram:CategoryCode is O.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grg(EvalContext c489) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c489), c489, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
         }
         
         /// <summary>
         /// True only when none of the three parties has a VA registration ID. The seller and
         /// representative are found on the fixed header path, and the buyer is found anywhere
         /// below the root. Each party's ID set is passed to not. A later test runs only while the
         /// earlier results are still true, so the first party with a VA ID ends the evaluation
         /// with false.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grh(EvalContext c490) {
            EvalContext a = c490;
            string b = "not";
            System.Collections.Generic.List<object>[] s = new System.Collections.Generic.List<object>[1];
            System.Collections.Generic.List<object>[] c = s;
            int d = 0;
            System.Collections.Generic.List<object> e = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c490), c490, "child", "name", "CrossIndustryInvoice", "rsm", null), c490, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c490, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c490, "child", "name", "SellerTradeParty", "ram", null), c490, "child", "name", "SpecifiedTaxRegistration", "ram", null);
            EvalContext f = c490;
            string g = "child";
            string h = "name";
            string i = "ID";
            string j = "ram";
            XFunc[] k = new XFunc[1];
            XFunc[] l = k;
            int m = 0;
            XFunc n;
            if ((fnd != null)) {
               n = fnd;
            }
            else {
               n = new XFunc(FX_MINIMUM.fn.eud.gri);
               fnd = n;
            }
            l[m] = n;
            // c and s are the same array, so storing the seller IDs in c[d] fills the single
            // argument that RT.Call passes to not just below.
            c[d] = RT.Axis(e, f, g, h, i, j, k);
            bool @as;
            if (RT.EBV(RT.Call(a, b, s))) {
               EvalContext o = c490;
               string p = "not";
               System.Collections.Generic.List<object>[] q = new System.Collections.Generic.List<object>[1];
               System.Collections.Generic.List<object>[] r = q;
               int t = 0;
               System.Collections.Generic.List<object> u = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c490), c490, "child", "name", "CrossIndustryInvoice", "rsm", null), c490, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c490, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c490, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c490, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext v = c490;
               string w = "child";
               string x = "name";
               string y = "ID";
               string z = "ram";
               XFunc[] ac = new XFunc[1];
               XFunc[] ae = ac;
               int ag = 0;
               XFunc ar;
               if ((fne != null)) {
                  ar = fne;
               }
               else {
                  ar = new XFunc(FX_MINIMUM.fn.eud.grj);
                  fne = ar;
               }
               ae[ag] = ar;
               r[t] = RT.Axis(u, v, w, x, y, z, ac);
               // When the seller has no VA ID, the representative's IDs go through not in the same
               // way, using q as the argument array.
               @as = RT.EBV(RT.Call(o, p, q));
            }
            else {
               // The seller has a VA ID, so the representative is not examined and the partial
               // result is false.
               @as = false;
            }
            bool cs;
            if (RT.EBV(RT.B(@as))) {
               EvalContext at = c490;
               string ax = "not";
               System.Collections.Generic.List<object>[] ba = new System.Collections.Generic.List<object>[1];
               System.Collections.Generic.List<object>[] bb = ba;
               int bc = 0;
               // Unlike the seller and representative lookups, the buyer path uses a descendant
               // search, so a ram:BuyerTradeParty at any depth is considered.
               System.Collections.Generic.List<object> bd = RT.Axis(RT.Axis(RT.Axis(RT.Root(c490), c490, "descendant-or-self", "kind", "node", "", null), c490, "child", "name", "BuyerTradeParty", "ram", null), c490, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext bl = c490;
               string bs = "child";
               string bv = "name";
               string by = "ID";
               string cb = "ram";
               XFunc[] cc = new XFunc[1];
               XFunc[] ch = cc;
               int ck = 0;
               XFunc cp;
               if ((fnf != null)) {
                  cp = fnf;
               }
               else {
                  cp = new XFunc(FX_MINIMUM.fn.eud.grk);
                  fnf = cp;
               }
               ch[ck] = cp;
               bb[bc] = RT.Axis(bd, bl, bs, bv, by, cb, cc);
               cs = RT.EBV(RT.Call(at, ax, ba));
            }
            else {
               // One of the earlier parties had a VA ID, so the buyer is skipped and the result is
               // false.
               cs = false;
            }
            return RT.B(cs);
         }
         
         /// <summary>
         /// Seller filter for grh: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gri(EvalContext c491) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c491), c491, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Representative filter for grh: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grj(EvalContext c492) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c492), c492, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// Buyer filter for grh: schemeID must equal VA.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grk(EvalContext c493) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c493), c493, "attribute", "name", "schemeID", "", null), RT.S("VA"));
         }
         
         /// <summary>
         /// True when the current node has no ram:RateApplicablePercent child. The selected set is
         /// passed to not, so any such child makes the result false, even one holding 0.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grl(EvalContext c494) {
            return RT.Call(c494, "not", new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Dot(c494), c494, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Uses the same two-stage shape as gqi, but the entry filter grn requires the indicator
         /// string true, while gro still requires category code E. Entries whose indicator is false
         /// are dropped here, which is the reverse of gqi. The delegates are cached in fni and fnj.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grm(EvalContext c495) {
            System.Collections.Generic.List<object>[] n = new System.Collections.Generic.List<object>[2];
            System.Collections.Generic.List<object>[] a = n;
            int b = 0;
            System.Collections.Generic.List<object> c = RT.Axis(RT.Root(c495), c495, "descendant-or-self", "kind", "node", "", null);
            EvalContext d = c495;
            string e = "child";
            string f = "name";
            string g = "SpecifiedTradeAllowanceCharge";
            string j = "ram";
            XFunc[] i = new XFunc[1];
            XFunc[] h = i;
            int k = 0;
            XFunc l;
            if ((fni != null)) {
               l = fni;
            }
            else {
               l = new XFunc(FX_MINIMUM.fn.eud.grn);
               fni = l;
            }
            h[k] = l;
            System.Collections.Generic.List<object> m = RT.Axis(c, d, e, f, g, j, i);
            EvalContext o = c495;
            string p = "child";
            string q = "name";
            string r = "CategoryTradeTax";
            string s = "ram";
            XFunc[] t = new XFunc[1];
            XFunc[] u = t;
            int v = 0;
            XFunc w;
            if ((fnj != null)) {
               w = fnj;
            }
            else {
               w = new XFunc(FX_MINIMUM.fn.eud.gro);
               fnj = w;
            }
            u[v] = w;
            a[b] = RT.Axis(m, o, p, q, r, s, t);
            a[1] = RT.Empty();
            return RT.Union(n);
         }
         
         /// <summary>
         /// Entry filter for grm: ChargeIndicator/Indicator must be the string true.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grn(EvalContext c496) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c496), c496, "child", "name", "ChargeIndicator", "ram", null), c496, "child", "name", "Indicator", "udt", null), RT.S("true"));
         }
         
         /// <summary>
         /// Keeps categories whose ram:CategoryCode is E.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> gro(EvalContext c497) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c497), c497, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
         }
         
         /// <summary>
         /// Applies the same test as gql along the fixed header path. Seller IDs whose schemeID is
         /// VA or FC are checked through grr. If none match, representative IDs with VA are checked
         /// through grs. The delegates are cached in fnl and fnm, separate from those of gql.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grq(EvalContext c498) {
            System.Collections.Generic.List<object> g = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c498), c498, "child", "name", "CrossIndustryInvoice", "rsm", null), c498, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c498, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c498, "child", "name", "SellerTradeParty", "ram", null), c498, "child", "name", "SpecifiedTaxRegistration", "ram", null);
            EvalContext a = c498;
            string b = "child";
            string c = "name";
            string d = "ID";
            string e = "ram";
            XFunc[] h = new XFunc[1];
            XFunc[] i = h;
            int f = 0;
            XFunc j;
            if ((fnl != null)) {
               j = fnl;
            }
            else {
               j = new XFunc(FX_MINIMUM.fn.eud.grr);
               fnl = j;
            }
            i[f] = j;
            bool u;
            // The representative path is only built when the seller's ID set comes out empty or
            // false.
            if ((RT.EBV(RT.Axis(g, a, b, c, d, e, h)) == false)) {
               System.Collections.Generic.List<object> n = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c498), c498, "child", "name", "CrossIndustryInvoice", "rsm", null), c498, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c498, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c498, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c498, "child", "name", "SpecifiedTaxRegistration", "ram", null);
               EvalContext k = c498;
               string l = "child";
               string m = "name";
               string o = "ID";
               string p = "ram";
               XFunc[] q = new XFunc[1];
               XFunc[] r = q;
               int s = 0;
               XFunc t;
               if ((fnm != null)) {
                  t = fnm;
               }
               else {
                  t = new XFunc(FX_MINIMUM.fn.eud.grs);
                  fnm = t;
               }
               r[s] = t;
               u = RT.EBV(RT.Axis(n, k, l, m, o, p, q));
            }
            else {
               // The seller matched, so the result is true without evaluating the representative
               // branch.
               u = true;
            }
            return RT.B(u);
         }
         
         /// <summary>
         /// Seller filter for grq: schemeID may be either VA or FC, because it is compared against
         /// the two-item sequence.
         /// </summary>
         [System.Runtime.CompilerServices.SpecialName()]
         internal System.Collections.Generic.List<object> grr(EvalContext c499) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c499), c499, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                            RT.S("VA"),
                            RT.S("FC")}));
         }
      }
   }
}
