/*
 * Implements the test and context expressions of a set of invoice validation rules as XPath-style
 * evaluations over a Cross Industry Invoice tree. Each method takes an EvalContext and returns its
 * result as a List<object> built from RT calls. Context methods select nodes, such as line-level
 * ApplicableTradeTax entries of one CategoryCode or DateTimeString elements of one format, by
 * filtering an axis step through a small predicate method wrapped in an XFunc. Test methods then
 * check party tax registrations, rate values, date text or payment terms, either relative to the
 * node in context (RT.Dot) or from the document root. Each predicate delegate is built on first
 * use from a method reached through ft.nps and stored in a static field of ft, so later
 * evaluations reuse the same XFunc. Boolean parts are read with RT.EBV, combined with C#
 * short-circuit operators and turned back into a sequence with RT.B.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;

    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Predicate on the context node: true when one of its ram:CategoryCode children equals
            /// K. Under XPath general comparison a node with no CategoryCode child gives false, not
            /// an error.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvn(EvalContext c1540) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1540), c1540, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }

            /// <summary>
            /// Requires that the seller or its tax representative, and also the buyer, each carry a
            /// tax registration ID whose schemeID is VA. Every party path starts with
            /// descendant-or-self from the root, so a matching party anywhere in the tree counts.
            /// The seller alternatives are computed first into u. The buyer path is walked only
            /// when u is true. For example, a seller with a VA registration and a buyer with none
            /// gives true &amp;&amp; false, so the test fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvo(EvalContext c1541) {
                // Each ID step is filtered by its own cached predicate (wvp for the seller, wvq
                // for the representative), so only IDs with schemeID VA survive. A non-empty
                // result makes RT.EBV true, and the second path is skipped when the first already
                // succeeds.
                bool u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1541), c1541, "descendant-or-self", "kind", "node", "", null), c1541, "child", "name", "SellerTradeParty", "ram", null), c1541, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1541, "child", "name", "ID", "ram", ft.pxv ?? (ft.pxv = new XFunc(ft.nps.wvp))))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1541), c1541, "descendant-or-self", "kind", "node", "", null), c1541, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1541, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1541, "child", "name", "ID", "ram", ft.pxw ?? (ft.pxw = new XFunc(ft.nps.wvq))));
                return RT.B(RT.EBV(RT.B(u))
                            && RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1541), c1541, "descendant-or-self", "kind", "node", "", null), c1541, "child", "name", "BuyerTradeParty", "ram", null), c1541, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1541, "child", "name", "ID", "ram", ft.pxx ?? (ft.pxx = new XFunc(ft.nps.wvr)))));
            }

            /// <summary>
            /// wvp, wvq and wvr apply the same schemeID = VA filter. Each one is bound to its own
            /// cached field (pxv, pxw, pxx). An ID element with no schemeID attribute compares as
            /// an empty sequence and is dropped.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvp(EvalContext c1542) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1542), c1542, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvq(EvalContext c1543) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1543), c1543, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvr(EvalContext c1544) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1544), c1544, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// True when some RateApplicablePercent child of the context node equals the integer 0.
            /// A node with no such child gives false, so a missing rate fails this test rather than
            /// passing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvs(EvalContext c1545) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1545), c1545, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0));
            }

            /// <summary>
            /// Context for category L line taxes: the path descends to SupplyChainTradeTransaction,
            /// through IncludedSupplyChainTradeLineItem and SpecifiedLineTradeSettlement, to
            /// ApplicableTradeTax, and keeps only the entries that wvu accepts. The second array
            /// slot holds an empty sequence, so RT.Union over the two slots adds nothing to the
            /// matched taxes. An invoice with no such lines yields an empty result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvt(EvalContext c1546) {
                List<object>[] TempMatch60 = new List<object>[2];
                TempMatch60[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1546), c1546, "descendant-or-self", "kind", "node", "", null), c1546, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1546, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1546, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1546, "child", "name", "ApplicableTradeTax", "ram", ft.pya ?? (ft.pya = new XFunc(ft.nps.wvu)));
                TempMatch60[1] = RT.Empty();
                return RT.Union(TempMatch60);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvu(EvalContext c1547) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1547), c1547, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Seller-side registration test using an absolute path from /rsm:CrossIndustryInvoice
            /// through ApplicableHeaderTradeAgreement, unlike the descendant paths in wvo. The
            /// seller's ID may carry schemeID VA or FC (wvw), while the tax representative's must
            /// be VA (wvx). Either alternative is enough, and the second is evaluated only when the
            /// first finds nothing. The buyer plays no part here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvv(EvalContext c1548) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1548), c1548, "child", "name", "CrossIndustryInvoice", "rsm", null), c1548, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1548, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1548, "child", "name", "SellerTradeParty", "ram", null), c1548, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1548, "child", "name", "ID", "ram", ft.pyc ?? (ft.pyc = new XFunc(ft.nps.wvw))))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1548), c1548, "child", "name", "CrossIndustryInvoice", "rsm", null), c1548, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1548, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1548, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1548, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1548, "child", "name", "ID", "ram", ft.pyd ?? (ft.pyd = new XFunc(ft.nps.wvx)))));
            }

            /// <summary>
            /// Comparing against the two-item sequence (VA, FC) is true when any schemeID attribute
            /// equals either value. For example, schemeID FC matches the second item and passes,
            /// while any other value fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvw(EvalContext c1549) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1549), c1549, "attribute", "name", "schemeID", "", null), RT.Seq(RT.S("VA"), RT.S("FC")));
            }

            /// <summary>
            /// The tax-representative alternative accepts only VA, not FC.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvx(EvalContext c1550) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1550), c1550, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// The rate must be strictly greater than 0. An explicit 0 fails, and so does a missing
            /// rate, because comparing an empty sequence yields false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvy(EvalContext c1551) {
                return RT.Cmp(">", false, RT.Axis(RT.Dot(c1551), c1551, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0));
            }

            /// <summary>
            /// Same context shape as wvt, but it selects the line-level taxes whose CategoryCode is
            /// M, through the wwa predicate cached in pyg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wvz(EvalContext c1552) {
                List<object>[] TempMatch61 = new List<object>[2];
                TempMatch61[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1552), c1552, "descendant-or-self", "kind", "node", "", null), c1552, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1552, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1552, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1552, "child", "name", "ApplicableTradeTax", "ram", ft.pyg ?? (ft.pyg = new XFunc(ft.nps.wwa)));
                TempMatch61[1] = RT.Empty();
                return RT.Union(TempMatch61);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwa(EvalContext c1553) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1553), c1553, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Repeats the seller-or-representative test of wvv, with its own predicate pair
            /// wwc/wwd cached in pyi/pyj. The split is the same: VA or FC for the seller, VA only
            /// for the representative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwb(EvalContext c1554) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1554), c1554, "child", "name", "CrossIndustryInvoice", "rsm", null), c1554, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1554, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1554, "child", "name", "SellerTradeParty", "ram", null), c1554, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1554, "child", "name", "ID", "ram", ft.pyi ?? (ft.pyi = new XFunc(ft.nps.wwc))))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1554), c1554, "child", "name", "CrossIndustryInvoice", "rsm", null), c1554, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1554, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1554, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1554, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1554, "child", "name", "ID", "ram", ft.pyj ?? (ft.pyj = new XFunc(ft.nps.wwd)))));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwc(EvalContext c1555) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1555), c1555, "attribute", "name", "schemeID", "", null), RT.Seq(RT.S("VA"), RT.S("FC")));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwd(EvalContext c1556) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1556), c1556, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// The &gt;= 0 comparison accepts zero as well as positive rates, unlike the strict
            /// tests in wvy and wwn. Only a negative rate or an absent rate element fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwe(EvalContext c1557) {
                return RT.Cmp(">=", false, RT.Axis(RT.Dot(c1557), c1557, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0));
            }

            /// <summary>
            /// Selects line-level ApplicableTradeTax entries whose CategoryCode is O, through wwg
            /// cached in pym. The union with the empty slot returns exactly those entries.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwf(EvalContext c1558) {
                List<object>[] TempMatch62 = new List<object>[2];
                TempMatch62[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1558), c1558, "descendant-or-self", "kind", "node", "", null), c1558, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1558, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1558, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1558, "child", "name", "ApplicableTradeTax", "ram", ft.pym ?? (ft.pym = new XFunc(ft.nps.wwg)));
                TempMatch62[1] = RT.Empty();
                return RT.Union(TempMatch62);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwg(EvalContext c1559) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1559), c1559, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Passes only when the context node has no RateApplicablePercent child at all. not()
            /// of a non-empty node sequence is false, so even a rate of 0 fails this test.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwh(EvalContext c1560) {
                return RT.Call(c1560, "not", RT.Axis(RT.Dot(c1560), c1560, "child", "name", "RateApplicablePercent", "ram", null));
            }

            /// <summary>
            /// Selects line-level ApplicableTradeTax entries whose CategoryCode is S, through wwj
            /// cached in pyp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwi(EvalContext c1561) {
                List<object>[] TempMatch63 = new List<object>[2];
                TempMatch63[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1561), c1561, "descendant-or-self", "kind", "node", "", null), c1561, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1561, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1561, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1561, "child", "name", "ApplicableTradeTax", "ram", ft.pyp ?? (ft.pyp = new XFunc(ft.nps.wwj)));
                TempMatch63[1] = RT.Empty();
                return RT.Union(TempMatch63);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwj(EvalContext c1562) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1562), c1562, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
            }

            /// <summary>
            /// Same seller-or-representative registration test as wvv and wwb, here bound to
            /// wwl/wwm through the fields pyr/pys.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwk(EvalContext c1563) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1563), c1563, "child", "name", "CrossIndustryInvoice", "rsm", null), c1563, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1563, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1563, "child", "name", "SellerTradeParty", "ram", null), c1563, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1563, "child", "name", "ID", "ram", ft.pyr ?? (ft.pyr = new XFunc(ft.nps.wwl))))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1563), c1563, "child", "name", "CrossIndustryInvoice", "rsm", null), c1563, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1563, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1563, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1563, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1563, "child", "name", "ID", "ram", ft.pys ?? (ft.pys = new XFunc(ft.nps.wwm)))));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwl(EvalContext c1564) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1564), c1564, "attribute", "name", "schemeID", "", null), RT.Seq(RT.S("VA"), RT.S("FC")));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwm(EvalContext c1565) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1565), c1565, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// Strictly positive rate required. A value of 0 or an absent RateApplicablePercent
            /// gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwn(EvalContext c1566) {
                return RT.Cmp(">", false, RT.Axis(RT.Dot(c1566), c1566, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0));
            }

            /// <summary>
            /// Selects line-level ApplicableTradeTax entries whose CategoryCode is Z, through wwp
            /// cached in pyv.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwo(EvalContext c1567) {
                List<object>[] TempMatch64 = new List<object>[2];
                TempMatch64[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1567), c1567, "descendant-or-self", "kind", "node", "", null), c1567, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1567, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1567, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1567, "child", "name", "ApplicableTradeTax", "ram", ft.pyv ?? (ft.pyv = new XFunc(ft.nps.wwp)));
                TempMatch64[1] = RT.Empty();
                return RT.Union(TempMatch64);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwp(EvalContext c1568) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1568), c1568, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }

            /// <summary>
            /// Same seller-or-representative test again, using wwr/wws through pyx/pyy. Only the
            /// header-agreement parties under the CrossIndustryInvoice root are considered.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwq(EvalContext c1569) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1569), c1569, "child", "name", "CrossIndustryInvoice", "rsm", null), c1569, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1569, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1569, "child", "name", "SellerTradeParty", "ram", null), c1569, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1569, "child", "name", "ID", "ram", ft.pyx ?? (ft.pyx = new XFunc(ft.nps.wwr))))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1569), c1569, "child", "name", "CrossIndustryInvoice", "rsm", null), c1569, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1569, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1569, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1569, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1569, "child", "name", "ID", "ram", ft.pyy ?? (ft.pyy = new XFunc(ft.nps.wws)))));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwr(EvalContext c1570) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1570), c1570, "attribute", "name", "schemeID", "", null), RT.Seq(RT.S("VA"), RT.S("FC")));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wws(EvalContext c1571) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1571), c1571, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// The rate must equal 0. A missing rate element gives false here, as it does in wvs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwt(EvalContext c1572) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1572), c1572, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0));
            }

            /// <summary>
            /// Context made of every udt:DateTimeString at any depth whose format attribute equals
            /// 102, as chosen by wwv. Elements with another format, or with no format attribute,
            /// are not selected.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwu(EvalContext c1573) {
                List<object>[] TempMatch65 = new List<object>[2];
                TempMatch65[0] = RT.Axis(RT.Axis(RT.Root(c1573), c1573, "descendant-or-self", "kind", "node", "", null), c1573, "child", "name", "DateTimeString", "udt", ft.pzb ?? (ft.pzb = new XFunc(ft.nps.wwv)));
                TempMatch65[1] = RT.Empty();
                return RT.Union(TempMatch65);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwv(EvalContext c1574) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1574), c1574, "attribute", "name", "format", "", null), RT.S("102"));
            }

            /// <summary>
            /// The string value of the context node must be exactly eight digits, allowing only
            /// whitespace before or after them. The digits are a four-digit year, a month from 01
            /// to 12 and a day from 01 to 31. Month and day are each checked only against their own
            /// range, so 13 as a month or 00 as a day fails. Hyphens or other separators also make
            /// the match fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> www(EvalContext c1575) {
                return RT.Call(c1575, "matches", RT.Dot(c1575), RT.S("^\\s*(\\d{4})(1[0-2]|0[1-9]){1}(3[01]|[12][0-9]|0[1-9]){1}\\s*$"));
            }

            /// <summary>
            /// Context made of every udt:DateTimeString whose format attribute equals 205, as
            /// chosen by wwy through the field pze.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwx(EvalContext c1576) {
                List<object>[] TempMatch66 = new List<object>[2];
                TempMatch66[0] = RT.Axis(RT.Axis(RT.Root(c1576), c1576, "descendant-or-self", "kind", "node", "", null), c1576, "child", "name", "DateTimeString", "udt", ft.pze ?? (ft.pze = new XFunc(ft.nps.wwy)));
                TempMatch66[1] = RT.Empty();
                return RT.Union(TempMatch66);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwy(EvalContext c1577) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1577), c1577, "attribute", "name", "format", "", null), RT.S("205"));
            }

            /// <summary>
            /// Requires twelve digits: the same year, month and day groups as in www, then an hour
            /// from 00 to 23 and a minute from 00 to 59, again with only optional surrounding
            /// whitespace. Seconds or a time-zone suffix make the match fail, as do 24 as an hour
            /// or 60 as a minute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wwz(EvalContext c1578) {
                return RT.Call(c1578, "matches", RT.Dot(c1578), RT.S("^\\s*(\\d{4})(1[0-2]|0[1-9])(3[01]|[12][0-9]|0[1-9])([01][0-9]|2[0-3])[0-5][0-9]\\s*$"));
            }

            /// <summary>
            /// Selects the root element only when it is rsm:CrossIndustryInvoice. The union with an
            /// empty sequence adds nothing, so a document with a different root yields an empty
            /// context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wxa(EvalContext c1579) {
                return RT.Union(RT.Axis(RT.Root(c1579), c1579, "child", "name", "CrossIndustryInvoice", "rsm", null), RT.Empty());
            }

            /// <summary>
            /// Context made of every ram:IncludedSupplyChainTradeLineItem at any depth, with no
            /// predicate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wxb(EvalContext c1580) {
                return RT.Axis(RT.Axis(RT.Root(c1580), c1580, "descendant-or-self", "kind", "node", "", null), c1580, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
            }

            /// <summary>
            /// Evaluates "if the amount due is above 0, then a due date or a payment terms
            /// description is required" as (A and B) or not A. A converts DuePayableAmount, found
            /// anywhere in the tree, with number() and compares it with 0. B requires some
            /// SpecifiedTradePaymentTerms to have a DueDateDateTime or a Description child. When
            /// DuePayableAmount is absent or not numeric, number() yields NaN, NaN &gt; 0 is false,
            /// and the not() branch makes the test pass. With an amount of 100 and neither child
            /// present, A is true, B is false and not A is false, so the test fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wxc(EvalContext c1581) {
                bool b = RT.EBV(RT.Cmp(">", false, RT.Call(c1581, "number", RT.Axis(RT.Axis(RT.Root(c1581), c1581, "descendant-or-self", "kind", "node", "", null), c1581, "child", "name", "DuePayableAmount", "ram", null)), RT.I(0)))
                            && RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1581), c1581, "descendant-or-self", "kind", "node", "", null), c1581, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c1581, "child", "name", "DueDateDateTime", "ram", null))
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1581), c1581, "descendant-or-self", "kind", "node", "", null), c1581, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c1581, "child", "name", "Description", "ram", null))));
                // A is evaluated a second time for the negated branch. Because of the
                // short-circuit ||, that happens only when b is false.
                return RT.B(RT.EBV(RT.B(b))
                            || RT.EBV(RT.Call(c1581, "not", RT.Cmp(">", false, RT.Call(c1581, "number", RT.Axis(RT.Axis(RT.Root(c1581), c1581, "descendant-or-self", "kind", "node", "", null), c1581, "child", "name", "DuePayableAmount", "ram", null)), RT.I(0)))));
            }

            /// <summary>
            /// The context node's
            /// ExchangedDocumentContext/GuidelineSpecifiedDocumentContextParameter/ID must exist
            /// and differ from the literal. Under general comparison an empty path result gives
            /// false, so a missing ID fails just as an ID whose value equals the literal does. If
            /// several ID nodes are present, one differing value is enough.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> wxd(EvalContext c1582) {
                return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1582), c1582, "child", "name", "ExchangedDocumentContext", "rsm", null), c1582, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), c1582, "child", "name", "ID", "ram", null), RT.S(""));
            }
        }
    }
}
