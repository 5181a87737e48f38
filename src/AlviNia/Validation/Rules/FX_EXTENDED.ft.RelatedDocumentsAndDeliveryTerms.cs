/*
 * Compiled path expressions and tests run over a CrossIndustryInvoice document, each method taking
 * an EvalContext and returning a sequence as List<object>. Selector methods walk from the root
 * through SupplyChainTradeTransaction and ApplicableHeaderTradeAgreement to
 * AdditionalReferencedDocument entries or ApplicableTradeDeliveryTerms, then pick a child element.
 * Test methods work on the current context node (RT.Dot): counting children, reading attributes,
 * returning true(), or looking a variable up in FACTUR-X_EXTENDED_codedb.xml. Filter predicates go
 * to RT.Axis as one-element XFunc arrays and are created on first use, then kept in fields, so
 * later calls reuse the same delegate.
 */
namespace AlviNia.Validation.Rules
{

   using System.Collections.Generic;

   internal partial class FX_EXTENDED : CompiledRuleSet
   {
         internal sealed partial class ft
         {
               /// <summary>
               /// Selects the TypeCode children of those AdditionalReferencedDocument elements
               /// whose own TypeCode equals "50".
               /// </summary>
               internal List<object> xht(EvalContext c1858)
               {
                  // Each step is an RT.Axis call on the child axis with a local name and prefix;
                  // only the AdditionalReferencedDocument step has a predicate. That predicate is
                  // built from nps.xhu and stored in qka the first time, and later reads find it
                  // non-null. Slot 1 of the union array is always RT.Empty(), so every node in the
                  // result comes from the path in slot 0.
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1858), c1858, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1858, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1858, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1858; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qka != null) { m = qka; } else { m = new XFunc(nps.xhu); qka = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1858, @"child", @"name", @"TypeCode", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               /// <summary>
               /// Predicate for xht, evaluated with each AdditionalReferencedDocument as the
               /// context node.
               /// </summary>
               internal List<object> xhu(EvalContext c1859)
               {
                  // Reads the TypeCode children of the context node and compares them with the
                  // string "50"; the result is a boolean sequence that RT.Axis uses to keep or
                  // drop the node.
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1859), c1859, @"child", @"name", @"TypeCode", @"ram", null), RT.S("50"));
               }
               /// <summary>
               /// Returns the context item unchanged, so the value under test is the selected node
               /// itself.
               /// </summary>
               internal List<object> xhv(EvalContext c1860)
               {
                  return RT.Dot(c1860);
               }
               /// <summary>
               /// Checks codeValue39 against code list 39 in the external code database, treating
               /// an empty value as a pass.
               /// </summary>
               internal List<object> xhw(EvalContext c1861)
               {
                  // Worked case: if codeValue39 has string-length 0, the comparison with 0 is
                  // true, the branch is skipped, u becomes true, and the document is never loaded.
                  // Otherwise the path runs document(...)/codedb/cl[xhx]/enumeration[xhy]. RT.EBV
                  // of that node sequence is true when at least one enumeration matches and false
                  // when it is empty. For example, a value that no enumeration under cl id 39
                  // carries gives false. The names codedb, cl and enumeration use an empty prefix,
                  // unlike the invoice paths. Both predicates are kept in qkd and qke after their
                  // first use.
                  bool u; if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c1861, @"string-length", new List<object>[] { RT.Var(c1861, "codeValue39") }), RT.I(0m)))) { List<object> a = RT.Axis(RT.Filter(RT.Call(c1861, @"document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c1861, null), c1861, @"child", @"name", @"codedb", "", null); EvalContext b = c1861; string c = @"child"; string d = @"name"; string e = @"cl"; string f = ""; XFunc[] g = new XFunc[1]; XFunc[] h = g; int i = 0; XFunc j; if (qkd != null) { j = qkd; } else { j = new XFunc(nps.xhx); qkd = j; } h[i] = j; List<object> k = RT.Axis(a, b, c, d, e, f, g); EvalContext l = c1861; string m = @"child"; string n = @"name"; string o = @"enumeration"; string p = ""; XFunc[] q = new XFunc[1]; XFunc[] r = q; int s = 0; XFunc t; if (qke != null) { t = qke; } else { t = new XFunc(nps.xhy); qke = t; } r[s] = t; u = RT.EBV(RT.Axis(k, l, m, n, o, p, q)); } else { u = true; } return RT.B(u);
               }
               /// <summary>
               /// Predicate on cl elements: keeps the one whose id attribute equals the number 39.
               /// </summary>
               internal List<object> xhx(EvalContext c1862)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1862), c1862, @"attribute", @"name", @"id", "", null), RT.I(39m));
               }
               /// <summary>
               /// Predicate on enumeration elements: keeps those whose value attribute equals the
               /// codeValue39 variable read from the context.
               /// </summary>
               internal List<object> xhy(EvalContext c1863)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1863), c1863, @"attribute", @"name", @"value", "", null), RT.Var(c1863, "codeValue39"));
               }
               /// <summary>
               /// Selects the URIID children of AdditionalReferencedDocument entries whose TypeCode
               /// is "50", with the predicate from xia kept in qkg.
               /// </summary>
               internal List<object> xhz(EvalContext c1864)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1864), c1864, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1864, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1864, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1864; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qkg != null) { m = qkg; } else { m = new XFunc(nps.xia); qkg = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1864, @"child", @"name", @"URIID", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xia(EvalContext c1865)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1865), c1865, @"child", @"name", @"TypeCode", @"ram", null), RT.S("50"));
               }
               /// <summary>
               /// Always yields true(), so any node checked with it passes.
               /// </summary>
               internal List<object> xib(EvalContext c1866)
               {
                  return RT.Call(c1866, @"true", new List<object>[0]);
               }
               /// <summary>
               /// Selects the AdditionalReferencedDocument elements themselves whose TypeCode is
               /// "916", with no further child step.
               /// </summary>
               internal List<object> xic(EvalContext c1867)
               {
                  // Unlike the other selectors, the filtered axis result goes straight into slot 0
                  // without a trailing child step. The predicate comes from xid and is kept in
                  // qkj.
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1867), c1867, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1867, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1867, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1867; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qkj != null) { m = qkj; } else { m = new XFunc(nps.xid); qkj = m; } k[l] = m; b[c] = RT.Axis(d, e, f, g, h, i, j); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xid(EvalContext c1868)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1868), c1868, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Passes only when the context node has exactly one IssuerAssignedID child.
               /// </summary>
               internal List<object> xie(EvalContext c1869)
               {
                  // Worked case: zero or two IssuerAssignedID children give a count of 0 or 2,
                  // which is not equal to 1, so the check fails.
                  return RT.Cmp(@"=", false, RT.Call(c1869, @"count", new List<object>[] { RT.Axis(RT.Dot(c1869), c1869, @"child", @"name", @"IssuerAssignedID", @"ram", null) }), RT.I(1m));
               }
               /// <summary>
               /// Requires exactly one TypeCode child on the context node, so both a missing and a
               /// repeated TypeCode fail.
               /// </summary>
               internal List<object> xif(EvalContext c1870)
               {
                  return RT.Cmp(@"=", false, RT.Call(c1870, @"count", new List<object>[] { RT.Axis(RT.Dot(c1870), c1870, @"child", @"name", @"TypeCode", @"ram", null) }), RT.I(1m));
               }
               /// <summary>
               /// Allows zero or one Name child: a count of 0 or 1 passes, and 2 gives 2 &lt;= 1,
               /// which is false.
               /// </summary>
               internal List<object> xig(EvalContext c1871)
               {
                  return RT.Cmp(@"<=", false, RT.Call(c1871, @"count", new List<object>[] { RT.Axis(RT.Dot(c1871), c1871, @"child", @"name", @"Name", @"ram", null) }), RT.I(1m));
               }
               /// <summary>
               /// Same zero-or-one bound as xig, applied to AttachmentBinaryObject children.
               /// </summary>
               internal List<object> xih(EvalContext c1872)
               {
                  return RT.Cmp(@"<=", false, RT.Call(c1872, @"count", new List<object>[] { RT.Axis(RT.Dot(c1872), c1872, @"child", @"name", @"AttachmentBinaryObject", @"ram", null) }), RT.I(1m));
               }
               /// <summary>
               /// Selects AttachmentBinaryObject children of AdditionalReferencedDocument entries
               /// with TypeCode "916". The predicate comes from xij and is kept in qkp.
               /// </summary>
               internal List<object> xii(EvalContext c1873)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1873), c1873, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1873, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1873, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1873; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qkp != null) { m = qkp; } else { m = new XFunc(nps.xij); qkp = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1873, @"child", @"name", @"AttachmentBinaryObject", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xij(EvalContext c1874)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1874), c1874, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Returns the mimeCode attribute of the context node, or an empty sequence if it
               /// has none.
               /// </summary>
               internal List<object> xik(EvalContext c1875)
               {
                  return RT.Axis(RT.Dot(c1875), c1875, @"attribute", @"name", @"mimeCode", "", null);
               }
               /// <summary>
               /// Identical to xik; it reads the same mimeCode attribute of the context node.
               /// </summary>
               internal List<object> xil(EvalContext c1876)
               {
                  return RT.Axis(RT.Dot(c1876), c1876, @"attribute", @"name", @"mimeCode", "", null);
               }
               /// <summary>
               /// Code-list check of codeValue19 against cl id 19, built like xhw. An empty value
               /// yields true without opening FACTUR-X_EXTENDED_codedb.xml.
               /// </summary>
               internal List<object> xim(EvalContext c1877)
               {
                  // A non-empty codeValue19 passes only when some enumeration under cl[@id = 19]
                  // has a value attribute equal to it. Its predicates are kept in qkt and qku.
                  bool u; if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c1877, @"string-length", new List<object>[] { RT.Var(c1877, "codeValue19") }), RT.I(0m)))) { List<object> a = RT.Axis(RT.Filter(RT.Call(c1877, @"document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c1877, null), c1877, @"child", @"name", @"codedb", "", null); EvalContext b = c1877; string c = @"child"; string d = @"name"; string e = @"cl"; string f = ""; XFunc[] g = new XFunc[1]; XFunc[] h = g; int i = 0; XFunc j; if (qkt != null) { j = qkt; } else { j = new XFunc(nps.xin); qkt = j; } h[i] = j; List<object> k = RT.Axis(a, b, c, d, e, f, g); EvalContext l = c1877; string m = @"child"; string n = @"name"; string o = @"enumeration"; string p = ""; XFunc[] q = new XFunc[1]; XFunc[] r = q; int s = 0; XFunc t; if (qku != null) { t = qku; } else { t = new XFunc(nps.xio); qku = t; } r[s] = t; u = RT.EBV(RT.Axis(k, l, m, n, o, p, q)); } else { u = true; } return RT.B(u);
               }
               /// <summary>
               /// Predicate selecting the cl element whose id attribute equals 19.
               /// </summary>
               internal List<object> xin(EvalContext c1878)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1878), c1878, @"attribute", @"name", @"id", "", null), RT.I(19m));
               }
               /// <summary>
               /// Predicate keeping enumeration elements whose value attribute equals codeValue19.
               /// </summary>
               internal List<object> xio(EvalContext c1879)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1879), c1879, @"attribute", @"name", @"value", "", null), RT.Var(c1879, "codeValue19"));
               }
               /// <summary>
               /// Returns the filename attribute of the context node.
               /// </summary>
               internal List<object> xip(EvalContext c1880)
               {
                  return RT.Axis(RT.Dot(c1880), c1880, @"attribute", @"name", @"filename", "", null);
               }
               /// <summary>
               /// Selects the DateTimeString children, under the qdt prefix, of
               /// FormattedIssueDateTime within AdditionalReferencedDocument entries with TypeCode
               /// "916".
               /// </summary>
               internal List<object> xiq(EvalContext c1881)
               {
                  // This is the only path here that goes two levels below
                  // AdditionalReferencedDocument, and its last step switches from the ram prefix
                  // to qdt. The predicate from xir is kept in qkx.
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1881), c1881, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1881, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1881, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1881; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qkx != null) { m = qkx; } else { m = new XFunc(nps.xir); qkx = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1881, @"child", @"name", @"FormattedIssueDateTime", @"ram", null), c1881, @"child", @"name", @"DateTimeString", @"qdt", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xir(EvalContext c1882)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1882), c1882, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Returns the format attribute of the context node.
               /// </summary>
               internal List<object> xis(EvalContext c1883)
               {
                  return RT.Axis(RT.Dot(c1883), c1883, @"attribute", @"name", @"format", "", null);
               }
               /// <summary>
               /// Same as xis: yields the format attribute of the context node.
               /// </summary>
               internal List<object> xit(EvalContext c1884)
               {
                  return RT.Axis(RT.Dot(c1884), c1884, @"attribute", @"name", @"format", "", null);
               }
               /// <summary>
               /// Code-list check of codeValue17 against cl id 17, following xhw. An empty value
               /// passes without loading the code database, and the predicates from xiv and xiw are
               /// kept in qlb and qlc.
               /// </summary>
               internal List<object> xiu(EvalContext c1885)
               {
                  bool u; if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c1885, @"string-length", new List<object>[] { RT.Var(c1885, "codeValue17") }), RT.I(0m)))) { List<object> a = RT.Axis(RT.Filter(RT.Call(c1885, @"document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c1885, null), c1885, @"child", @"name", @"codedb", "", null); EvalContext b = c1885; string c = @"child"; string d = @"name"; string e = @"cl"; string f = ""; XFunc[] g = new XFunc[1]; XFunc[] h = g; int i = 0; XFunc j; if (qlb != null) { j = qlb; } else { j = new XFunc(nps.xiv); qlb = j; } h[i] = j; List<object> k = RT.Axis(a, b, c, d, e, f, g); EvalContext l = c1885; string m = @"child"; string n = @"name"; string o = @"enumeration"; string p = ""; XFunc[] q = new XFunc[1]; XFunc[] r = q; int s = 0; XFunc t; if (qlc != null) { t = qlc; } else { t = new XFunc(nps.xiw); qlc = t; } r[s] = t; u = RT.EBV(RT.Axis(k, l, m, n, o, p, q)); } else { u = true; } return RT.B(u);
               }
               /// <summary>
               /// Predicate on cl elements matching an id attribute equal to 17.
               /// </summary>
               internal List<object> xiv(EvalContext c1886)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1886), c1886, @"attribute", @"name", @"id", "", null), RT.I(17m));
               }
               /// <summary>
               /// Predicate keeping enumeration elements whose value attribute equals codeValue17.
               /// </summary>
               internal List<object> xiw(EvalContext c1887)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1887), c1887, @"attribute", @"name", @"value", "", null), RT.Var(c1887, "codeValue17"));
               }
               /// <summary>
               /// Selects IssuerAssignedID children of AdditionalReferencedDocument entries with
               /// TypeCode "916", filtered through xiy and kept in qle.
               /// </summary>
               internal List<object> xix(EvalContext c1888)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1888), c1888, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1888, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1888, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1888; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qle != null) { m = qle; } else { m = new XFunc(nps.xiy); qle = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1888, @"child", @"name", @"IssuerAssignedID", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xiy(EvalContext c1889)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1889), c1889, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Returns the schemeID attribute of the context node, which is empty when the
               /// attribute is absent.
               /// </summary>
               internal List<object> xiz(EvalContext c1890)
               {
                  return RT.Axis(RT.Dot(c1890), c1890, @"attribute", @"name", @"schemeID", "", null);
               }
               /// <summary>
               /// Selects LineID children of AdditionalReferencedDocument entries with TypeCode
               /// "916", filtered through xjb and kept in qlh.
               /// </summary>
               internal List<object> xja(EvalContext c1891)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1891), c1891, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1891, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1891, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1891; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qlh != null) { m = qlh; } else { m = new XFunc(nps.xjb); qlh = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1891, @"child", @"name", @"LineID", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xjb(EvalContext c1892)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1892), c1892, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Returns true() regardless of the context node.
               /// </summary>
               internal List<object> xjc(EvalContext c1893)
               {
                  return RT.Call(c1893, @"true", new List<object>[0]);
               }
               /// <summary>
               /// Selects ReferenceTypeCode children of AdditionalReferencedDocument entries with
               /// TypeCode "916". The predicate comes from xje and is kept in qlk.
               /// </summary>
               internal List<object> xjd(EvalContext c1894)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1894), c1894, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1894, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1894, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1894; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qlk != null) { m = qlk; } else { m = new XFunc(nps.xje); qlk = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1894, @"child", @"name", @"ReferenceTypeCode", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xje(EvalContext c1895)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1895), c1895, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Constant true(), just as in xib and xjc.
               /// </summary>
               internal List<object> xjf(EvalContext c1896)
               {
                  return RT.Call(c1896, @"true", new List<object>[0]);
               }
               /// <summary>
               /// Selects TypeCode children of AdditionalReferencedDocument entries whose TypeCode
               /// is "916", so each result carries that value. The predicate comes from xjh and is
               /// kept in qln.
               /// </summary>
               internal List<object> xjg(EvalContext c1897)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1897), c1897, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1897, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1897, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1897; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qln != null) { m = qln; } else { m = new XFunc(nps.xjh); qln = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1897, @"child", @"name", @"TypeCode", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xjh(EvalContext c1898)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1898), c1898, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Returns the context item, so the selected TypeCode node itself is the value
               /// checked.
               /// </summary>
               internal List<object> xji(EvalContext c1899)
               {
                  return RT.Dot(c1899);
               }
               internal List<object> xjj(EvalContext c1900)
               {
                  // Its predicates from xjk and xjl are kept in qlq and qlr.
                  bool u; if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c1900, @"string-length", new List<object>[] { RT.Var(c1900, "codeValue38") }), RT.I(0m)))) { List<object> a = RT.Axis(RT.Filter(RT.Call(c1900, @"document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c1900, null), c1900, @"child", @"name", @"codedb", "", null); EvalContext b = c1900; string c = @"child"; string d = @"name"; string e = @"cl"; string f = ""; XFunc[] g = new XFunc[1]; XFunc[] h = g; int i = 0; XFunc j; if (qlq != null) { j = qlq; } else { j = new XFunc(nps.xjk); qlq = j; } h[i] = j; List<object> k = RT.Axis(a, b, c, d, e, f, g); EvalContext l = c1900; string m = @"child"; string n = @"name"; string o = @"enumeration"; string p = ""; XFunc[] q = new XFunc[1]; XFunc[] r = q; int s = 0; XFunc t; if (qlr != null) { t = qlr; } else { t = new XFunc(nps.xjl); qlr = t; } r[s] = t; u = RT.EBV(RT.Axis(k, l, m, n, o, p, q)); } else { u = true; } return RT.B(u);
               }
               /// <summary>
               /// Predicate on cl elements whose id attribute equals 38.
               /// </summary>
               internal List<object> xjk(EvalContext c1901)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1901), c1901, @"attribute", @"name", @"id", "", null), RT.I(38m));
               }
               /// <summary>
               /// Predicate keeping enumeration elements whose value attribute equals codeValue38.
               /// </summary>
               internal List<object> xjl(EvalContext c1902)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1902), c1902, @"attribute", @"name", @"value", "", null), RT.Var(c1902, "codeValue38"));
               }
               /// <summary>
               /// Selects URIID children of AdditionalReferencedDocument entries with TypeCode
               /// "916". This is the same path as xhz except for the type code, with the predicate
               /// from xjn kept in qlt.
               /// </summary>
               internal List<object> xjm(EvalContext c1903)
               {
                  List<object>[] a = new List<object>[2]; List<object>[] b = a; int c = 0; List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1903), c1903, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1903, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1903, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null); EvalContext e = c1903; string f = @"child"; string g = @"name"; string h = @"AdditionalReferencedDocument"; string i = @"ram"; XFunc[] j = new XFunc[1]; XFunc[] k = j; int l = 0; XFunc m; if (qlt != null) { m = qlt; } else { m = new XFunc(nps.xjn); qlt = m; } k[l] = m; b[c] = RT.Axis(RT.Axis(d, e, f, g, h, i, j), c1903, @"child", @"name", @"URIID", @"ram", null); a[1] = RT.Empty(); return RT.Union(a);
               }
               internal List<object> xjn(EvalContext c1904)
               {
                  return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c1904), c1904, @"child", @"name", @"TypeCode", @"ram", null), RT.S("916"));
               }
               /// <summary>
               /// Returns the schemeID attribute of the context node, the same as xiz.
               /// </summary>
               internal List<object> xjo(EvalContext c1905)
               {
                  return RT.Axis(RT.Dot(c1905), c1905, @"attribute", @"name", @"schemeID", "", null);
               }
               /// <summary>
               /// Selects every ApplicableTradeDeliveryTerms element under the header trade
               /// agreement. No predicate is needed, so the union array is built inline rather than
               /// step by step.
               /// </summary>
               internal List<object> xjp(EvalContext c1906)
               {
                  return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1906), c1906, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1906, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1906, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c1906, @"child", @"name", @"ApplicableTradeDeliveryTerms", @"ram", null), RT.Empty() });
               }
               /// <summary>
               /// Passes only when the context node has exactly one DeliveryTypeCode child; no
               /// child, or two of them, fail.
               /// </summary>
               internal List<object> xjq(EvalContext c1907)
               {
                  return RT.Cmp(@"=", false, RT.Call(c1907, @"count", new List<object>[] { RT.Axis(RT.Dot(c1907), c1907, @"child", @"name", @"DeliveryTypeCode", @"ram", null) }), RT.I(1m));
               }
               /// <summary>
               /// Selects the DeliveryTypeCode children of ApplicableTradeDeliveryTerms by
               /// extending the path of xjp one step further.
               /// </summary>
               internal List<object> xjr(EvalContext c1908)
               {
                  return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1908), c1908, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c1908, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c1908, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c1908, @"child", @"name", @"ApplicableTradeDeliveryTerms", @"ram", null), c1908, @"child", @"name", @"DeliveryTypeCode", @"ram", null), RT.Empty() });
               }
               /// <summary>
               /// Returns the context item, so the selected DeliveryTypeCode node is the value
               /// under test.
               /// </summary>
               internal List<object> xjs(EvalContext c1909)
               {
                  return RT.Dot(c1909);
               }
         }
   }
}
