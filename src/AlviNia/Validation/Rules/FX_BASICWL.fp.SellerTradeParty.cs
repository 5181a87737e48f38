/*
 * Evaluates rules on the seller side of a cross-industry invoice document. Some methods select
 * nodes below
 * rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement.
 * Others test the current node, by counting children or comparing a schemeID, and return a
 * boolean. A few return the node itself or its schemeID attribute. Four methods check a code value
 * held in the variables codeValue5, codeValue6, codeValue7 or codeValue10 against
 * FACTUR-X_BASIC-WL_codedb.xml, and a zero-length value passes without a lookup. Filters are XFunc
 * delegates built from methods of fp.hcn and kept in static fields of fp, created by the first
 * call that needs one and reused after that.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using System.Resources;
    using System.Runtime;
    using System.Linq;
    using System.Runtime.CompilerServices;
    
    
    internal partial class FX_BASICWL : CompiledRuleSet {
        
        internal sealed partial class fp {
            
            /// <summary>
            /// Code-list check for the variable codeValue10. It is true when the value has zero
            /// length. Otherwise it is true only if the codedb document has a cl element with id 10
            /// holding an enumeration child whose value attribute equals the variable. Example:
            /// codeValue10 = "ABC" passes only if list 10 has an enumeration with value "ABC"; a
            /// zero-length value skips the lookup and passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbd(EvalContext c471) {
                bool u;
                // The negated string-length test sends zero-length values to the else branch, so
                // the code database is read only when there is something to look up.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c471, "string-length", new List<object>[] {
                                RT.Var(c471, "codeValue10")}), RT.I(0m)))) {
                    // Loads FACTUR-X_BASIC-WL_codedb.xml through the XPath document function and
                    // steps to its codedb children, the starting point of both filtered steps
                    // below.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c471, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")}), c471, null), c471, "child", "name", "codedb", "", null);
                    EvalContext b = c471;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    // g holds the single predicate for the cl step. h is the same array, so
                    // writing h[i] with i = 0 fills g before g is passed on.
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // The id predicate is built from fp.hcn.jbe on first use and stored in hus,
                    // and later calls reuse it. The delegate stays bound to hcn, not to the
                    // instance running this method.
                    if ((FX_BASICWL.fp.hus != null)) {
                        j = FX_BASICWL.fp.hus;
                    }
                    else {
                        j = new XFunc(FX_BASICWL.fp.hcn.jbe);
                        FX_BASICWL.fp.hus = j;
                    }
                    h[i] = j;
                    // k holds the cl elements of codedb that pass jbe, so only the list whose id
                    // attribute equals 10.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c471;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    // Same aliasing as for g and h: r and q are one array, so the value predicate
                    // stored through r reaches the call through q.
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // The value predicate jbf is cached in hut in the same way as the id predicate
                    // in hus.
                    if ((FX_BASICWL.fp.hut != null)) {
                        t = FX_BASICWL.fp.hut;
                    }
                    else {
                        t = new XFunc(FX_BASICWL.fp.hcn.jbf);
                        FX_BASICWL.fp.hut = t;
                    }
                    r[s] = t;
                    // Selects the enumeration children of the matching cl elements that pass jbf.
                    // The effective boolean value of that sequence is true when at least one
                    // enumeration matched and false when none did.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // A zero-length codeValue10 counts as valid without opening the code database.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for jbd: true when the id attribute compares equal to the number 10, so no
            /// other list is searched.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbe(EvalContext c472) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c472), c472, "attribute", "name", "id", "", null), RT.I(10m));
            }
            
            /// <summary>
            /// enumeration filter for jbd: compares the value attribute with codeValue10, which is
            /// read from the EvalContext on each call.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbf(EvalContext c473) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c473), c473, "attribute", "name", "value", "", null), RT.Var(c473, "codeValue10"));
            }
            
            /// <summary>
            /// Selects ram:URIUniversalCommunication under ram:SellerTaxRepresentativeTradeParty,
            /// walking down from the document root. This path goes through the tax representative
            /// party, not the seller party used elsewhere here. The second operand of the union is
            /// empty, so only that path's nodes remain.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbg(EvalContext c474) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c474), c474, "child", "name", "CrossIndustryInvoice", "rsm", null), c474, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c474, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c474, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c474, "child", "name", "URIUniversalCommunication", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the result of the XPath true() function, an expression that holds whatever
            /// the context node is.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbh(EvalContext c475) {
                return RT.Call(c475, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects ram:SellerTradeParty under the invoice's header trade agreement. If any step
            /// along the path is missing, the selection is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbi(EvalContext c476) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c476), c476, "child", "name", "CrossIndustryInvoice", "rsm", null), c476, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c476, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c476, "child", "name", "SellerTradeParty", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// True only when the current node has exactly one ram:Name child. A missing Name
            /// (count 0) and a repeated Name (count 2) both give false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbj(EvalContext c477) {
                return RT.Cmp("=", false, RT.Call(c477, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c477), c477, "child", "name", "Name", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// True only when the current node has exactly one ram:PostalTradeAddress child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbk(EvalContext c478) {
                return RT.Cmp("=", false, RT.Call(c478, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c478), c478, "child", "name", "PostalTradeAddress", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Allows zero or one ram:URIUniversalCommunication child: a count of 0 or 1 gives
            /// true, and a count of 2 gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbl(EvalContext c479) {
                return RT.Cmp("<=", false, RT.Call(c479, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c479), c479, "child", "name", "URIUniversalCommunication", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Counts only the ram:SpecifiedTaxRegistration children that pass jbn and allows at
            /// most one of them. Registrations under other schemes do not change the count. The
            /// filter delegate is created on first use and stored in hvb.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbm(EvalContext c480) {
                return RT.Cmp("<=", false, RT.Call(c480, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c480), c480, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                        ((FX_BASICWL.fp.hvb == null) ? FX_BASICWL.fp.hvb = new XFunc(FX_BASICWL.fp.hcn.jbn) : FX_BASICWL.fp.hvb)})}), RT.I(1m));
            }
            
            /// <summary>
            /// Filter for jbm: true when the registration's ram:ID child has a schemeID attribute
            /// equal to the string "VA".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbn(EvalContext c481) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c481), c481, "child", "name", "ID", "ram", null), c481, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Same at-most-one rule as jbm, but for registrations whose ID schemeID is "FC".
            /// Example: one "VA" and two "FC" registrations pass jbm but fail here. The filter is
            /// cached in hvd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbo(EvalContext c482) {
                return RT.Cmp("<=", false, RT.Call(c482, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c482), c482, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                        ((FX_BASICWL.fp.hvd == null) ? FX_BASICWL.fp.hvd = new XFunc(FX_BASICWL.fp.hcn.jbp) : FX_BASICWL.fp.hvd)})}), RT.I(1m));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbp(EvalContext c483) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c483), c483, "child", "name", "ID", "ram", null), c483, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            /// <summary>
            /// Selects the ram:GlobalID children of the seller trade party.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbq(EvalContext c484) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c484), c484, "child", "name", "CrossIndustryInvoice", "rsm", null), c484, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c484, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c484, "child", "name", "SellerTradeParty", "ram", null), c484, "child", "name", "GlobalID", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the current node rather than a boolean.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbr(EvalContext c485) {
                return RT.Axis(RT.Dot(c485), c485, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same schemeID selection as jbr, kept as a separate method.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbs(EvalContext c486) {
                return RT.Axis(RT.Dot(c486), c486, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list check for codeValue5 against the cl element with id 5. Its steps match
            /// jbd, including the pass for a zero-length value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbt(EvalContext c487) {
                bool u;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c487, "string-length", new List<object>[] {
                                RT.Var(c487, "codeValue5")}), RT.I(0m)))) {
                    // Opens the same code database file as jbd and steps to codedb.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c487, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")}), c487, null), c487, "child", "name", "codedb", "", null);
                    EvalContext b = c487;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    // g and h are one array, so the predicate stored at h[0] is the one the cl
                    // step receives through g.
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // Predicate jbu is cached in hvi and bound to hcn, like every cached delegate
                    // in this class.
                    if ((FX_BASICWL.fp.hvi != null)) {
                        j = FX_BASICWL.fp.hvi;
                    }
                    else {
                        j = new XFunc(FX_BASICWL.fp.hcn.jbu);
                        FX_BASICWL.fp.hvi = j;
                    }
                    h[i] = j;
                    // k is the cl element whose id equals 5.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c487;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Predicate jbv, which matches value against codeValue5, is cached in hvj.
                    if ((FX_BASICWL.fp.hvj != null)) {
                        t = FX_BASICWL.fp.hvj;
                    }
                    else {
                        t = new XFunc(FX_BASICWL.fp.hcn.jbv);
                        FX_BASICWL.fp.hvj = t;
                    }
                    r[s] = t;
                    // True when any enumeration in list 5 has a value equal to codeValue5.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // A zero-length codeValue5 passes without a lookup.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for jbt: id attribute equal to 5.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbu(EvalContext c488) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c488), c488, "attribute", "name", "id", "", null), RT.I(5m));
            }
            
            /// <summary>
            /// enumeration filter for jbt: value attribute equal to codeValue5.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbv(EvalContext c489) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c489), c489, "attribute", "name", "value", "", null), RT.Var(c489, "codeValue5"));
            }
            
            /// <summary>
            /// Selects the ram:ID children of the seller trade party.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbw(EvalContext c490) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c490), c490, "child", "name", "CrossIndustryInvoice", "rsm", null), c490, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c490, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c490, "child", "name", "SellerTradeParty", "ram", null), c490, "child", "name", "ID", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// schemeID attribute of the current node, the same selection as jbr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbx(EvalContext c491) {
                return RT.Axis(RT.Dot(c491), c491, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the seller's ram:PostalTradeAddress.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jby(EvalContext c492) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c492), c492, "child", "name", "CrossIndustryInvoice", "rsm", null), c492, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c492, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c492, "child", "name", "SellerTradeParty", "ram", null), c492, "child", "name", "PostalTradeAddress", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Requires exactly one ram:CountryID child. A missing or repeated CountryID gives
            /// false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jbz(EvalContext c493) {
                return RT.Cmp("=", false, RT.Call(c493, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c493), c493, "child", "name", "CountryID", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// ram:CountrySubDivisionName may appear at most once: 0 or 1 gives true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jca(EvalContext c494) {
                return RT.Cmp("<=", false, RT.Call(c494, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c494), c494, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Selects ram:CountryID inside the seller's postal address, one step deeper than jby.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcb(EvalContext c495) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c495), c495, "child", "name", "CrossIndustryInvoice", "rsm", null), c495, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c495, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c495, "child", "name", "SellerTradeParty", "ram", null), c495, "child", "name", "PostalTradeAddress", "ram", null), c495, "child", "name", "CountryID", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the context node itself rather than a value derived from it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcc(EvalContext c496) {
                return RT.Dot(c496);
            }
            
            /// <summary>
            /// Code-list check for codeValue7 against list id 7, built the same way as jbd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcd(EvalContext c497) {
                bool u;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c497, "string-length", new List<object>[] {
                                RT.Var(c497, "codeValue7")}), RT.I(0m)))) {
                    // Same code database load as jbd.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c497, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")}), c497, null), c497, "child", "name", "codedb", "", null);
                    EvalContext b = c497;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // Predicate jce is cached in hvs.
                    if ((FX_BASICWL.fp.hvs != null)) {
                        j = FX_BASICWL.fp.hvs;
                    }
                    else {
                        j = new XFunc(FX_BASICWL.fp.hcn.jce);
                        FX_BASICWL.fp.hvs = j;
                    }
                    h[i] = j;
                    // k is the cl element whose id equals 7.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c497;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Predicate jcf is cached in hvt.
                    if ((FX_BASICWL.fp.hvt != null)) {
                        t = FX_BASICWL.fp.hvt;
                    }
                    else {
                        t = new XFunc(FX_BASICWL.fp.hcn.jcf);
                        FX_BASICWL.fp.hvt = t;
                    }
                    r[s] = t;
                    // True when list 7 has an enumeration whose value equals codeValue7.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // A zero-length codeValue7 passes.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for jcd: id attribute equal to 7.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jce(EvalContext c498) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c498), c498, "attribute", "name", "id", "", null), RT.I(7m));
            }
            
            /// <summary>
            /// enumeration filter for jcd: value attribute equal to codeValue7.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcf(EvalContext c499) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c499), c499, "attribute", "name", "value", "", null), RT.Var(c499, "codeValue7"));
            }
            
            /// <summary>
            /// Selects ram:ID under the seller's ram:SpecifiedLegalOrganization. A seller without a
            /// legal organization gives an empty selection.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcg(EvalContext c500) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c500), c500, "child", "name", "CrossIndustryInvoice", "rsm", null), c500, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c500, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c500, "child", "name", "SellerTradeParty", "ram", null), c500, "child", "name", "SpecifiedLegalOrganization", "ram", null), c500, "child", "name", "ID", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// schemeID attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jch(EvalContext c501) {
                return RT.Axis(RT.Dot(c501), c501, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list check for codeValue6 against list id 6, with the same steps and
            /// zero-length pass as jbd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jci(EvalContext c502) {
                bool u;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c502, "string-length", new List<object>[] {
                                RT.Var(c502, "codeValue6")}), RT.I(0m)))) {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c502, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")}), c502, null), c502, "child", "name", "codedb", "", null);
                    EvalContext b = c502;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // Predicate jcj is cached in hvx.
                    if ((FX_BASICWL.fp.hvx != null)) {
                        j = FX_BASICWL.fp.hvx;
                    }
                    else {
                        j = new XFunc(FX_BASICWL.fp.hcn.jcj);
                        FX_BASICWL.fp.hvx = j;
                    }
                    h[i] = j;
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c502;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Predicate jck is cached in hvy.
                    if ((FX_BASICWL.fp.hvy != null)) {
                        t = FX_BASICWL.fp.hvy;
                    }
                    else {
                        t = new XFunc(FX_BASICWL.fp.hcn.jck);
                        FX_BASICWL.fp.hvy = t;
                    }
                    r[s] = t;
                    // True when list 6 has an enumeration whose value equals codeValue6.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // A zero-length codeValue6 passes.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for jci: id attribute equal to 6.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcj(EvalContext c503) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c503), c503, "attribute", "name", "id", "", null), RT.I(6m));
            }
            
            /// <summary>
            /// enumeration filter for jci: value attribute equal to codeValue6.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jck(EvalContext c504) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c504), c504, "attribute", "name", "value", "", null), RT.Var(c504, "codeValue6"));
            }
            
            /// <summary>
            /// Selects the seller's tax registrations whose ID schemeID is neither "VA" nor "FC".
            /// The filter jcm is cached in hwa.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcl(EvalContext c505) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c505), c505, "child", "name", "CrossIndustryInvoice", "rsm", null), c505, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c505, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c505, "child", "name", "SellerTradeParty", "ram", null), c505, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                ((FX_BASICWL.fp.hwa == null) ? FX_BASICWL.fp.hwa = new XFunc(FX_BASICWL.fp.hcn.jcm) : FX_BASICWL.fp.hwa)}), 
                        RT.Empty()});
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcm(EvalContext c506) {
                return RT.B((RT.EBV(RT.Call(c506, "not", new List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c506), c506, "child", "name", "ID", "ram", null), c506, "attribute", "name", "schemeID", "", null), RT.S("VA"))})) 
                            && RT.EBV(RT.Call(c506, "not", new List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c506), c506, "child", "name", "ID", "ram", null), c506, "attribute", "name", "schemeID", "", null), RT.S("FC"))}))));
            }
            
            /// <summary>
            /// Returns the XPath true() result, the same always-true expression as jbh.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcn(EvalContext c507) {
                return RT.Call(c507, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects the seller's tax registrations whose ID schemeID is "FC". The filter jcp is
            /// cached in hwd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jco(EvalContext c508) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c508), c508, "child", "name", "CrossIndustryInvoice", "rsm", null), c508, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c508, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c508, "child", "name", "SellerTradeParty", "ram", null), c508, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                ((FX_BASICWL.fp.hwd == null) ? FX_BASICWL.fp.hwd = new XFunc(FX_BASICWL.fp.hcn.jcp) : FX_BASICWL.fp.hwd)}), 
                        RT.Empty()});
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcp(EvalContext c509) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c509), c509, "child", "name", "ID", "ram", null), c509, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            /// <summary>
            /// True only when the current node has exactly one ram:ID child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcq(EvalContext c510) {
                return RT.Cmp("=", false, RT.Call(c510, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c510), c510, "child", "name", "ID", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Selects ram:ID inside the seller's "FC" tax registrations. jcs repeats jcp's test
            /// but has its own cache field, hwg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcr(EvalContext c511) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c511), c511, "child", "name", "CrossIndustryInvoice", "rsm", null), c511, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c511, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c511, "child", "name", "SellerTradeParty", "ram", null), c511, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                ((FX_BASICWL.fp.hwg == null) ? FX_BASICWL.fp.hwg = new XFunc(FX_BASICWL.fp.hcn.jcs) : FX_BASICWL.fp.hwg)}), c511, "child", "name", "ID", "ram", null), 
                        RT.Empty()});
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcs(EvalContext c512) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c512), c512, "child", "name", "ID", "ram", null), c512, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            /// <summary>
            /// schemeID attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jct(EvalContext c513) {
                return RT.Axis(RT.Dot(c513), c513, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the seller's tax registrations whose ID schemeID is "VA". The filter jcv is
            /// cached in hwj.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcu(EvalContext c514) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c514), c514, "child", "name", "CrossIndustryInvoice", "rsm", null), c514, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c514, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c514, "child", "name", "SellerTradeParty", "ram", null), c514, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                ((FX_BASICWL.fp.hwj == null) ? FX_BASICWL.fp.hwj = new XFunc(FX_BASICWL.fp.hcn.jcv) : FX_BASICWL.fp.hwj)}), 
                        RT.Empty()});
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcv(EvalContext c515) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c515), c515, "child", "name", "ID", "ram", null), c515, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// True only when the current registration has exactly one ram:ID child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcw(EvalContext c516) {
                return RT.Cmp("=", false, RT.Call(c516, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c516), c516, "child", "name", "ID", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Selects ram:ID inside the seller's "VA" tax registrations. The filter jcy is cached
            /// in hwm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcx(EvalContext c517) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c517), c517, "child", "name", "CrossIndustryInvoice", "rsm", null), c517, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c517, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c517, "child", "name", "SellerTradeParty", "ram", null), c517, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                                ((FX_BASICWL.fp.hwm == null) ? FX_BASICWL.fp.hwm = new XFunc(FX_BASICWL.fp.hcn.jcy) : FX_BASICWL.fp.hwm)}), c517, "child", "name", "ID", "ram", null), 
                        RT.Empty()});
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcy(EvalContext c518) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c518), c518, "child", "name", "ID", "ram", null), c518, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// schemeID attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jcz(EvalContext c519) {
                return RT.Axis(RT.Dot(c519), c519, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the seller's ram:URIUniversalCommunication, unlike jbg, which reads the tax
            /// representative's.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jda(EvalContext c520) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c520), c520, "child", "name", "CrossIndustryInvoice", "rsm", null), c520, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c520, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c520, "child", "name", "SellerTradeParty", "ram", null), c520, "child", "name", "URIUniversalCommunication", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// True only when the current node has exactly one ram:URIID child. An empty
            /// communication element gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jdb(EvalContext c521) {
                return RT.Cmp("=", false, RT.Call(c521, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c521), c521, "child", "name", "URIID", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Selects ram:URIID inside the seller's URIUniversalCommunication, one step deeper
            /// than jda.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> jdc(EvalContext c522) {
                return RT.Union(new List<object> [] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c522), c522, "child", "name", "CrossIndustryInvoice", "rsm", null), c522, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c522, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c522, "child", "name", "SellerTradeParty", "ram", null), c522, "child", "name", "URIUniversalCommunication", "ram", null), c522, "child", "name", "URIID", "ram", null), 
                        RT.Empty()});
            }
        }
    }
}
