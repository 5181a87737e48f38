/*
 * Evaluates expressions for checks on the header trade settlement part of a CrossIndustryInvoice
 * document, each method taking an EvalContext and returning a List<object> result. Most groups
 * follow one pattern: one method builds an absolute child path from the document root to a
 * settlement element, the next reads the context item or one of its attributes, and some groups
 * end with a method that tests a codeValue variable against FACTUR-X_BASIC_codedb.xml. Each of
 * those code-list methods passes at once when its variable has zero length. Otherwise it looks for
 * a cl element with a fixed id whose enumeration children include the value. The predicate
 * delegates for those lookups are built on first use and kept in static fields of fq, so repeated
 * evaluations share them.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using Microsoft.VisualBasic;

    #pragma warning disable 1591

    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Compares the context node's value attribute with variable codeValue19 through a
            /// general "=" comparison; unlike the code-list predicates below, no delegate over this
            /// method is built or cached in this file.
            /// </summary>
            internal List<object> mzw(EvalContext c941)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c941), c941, "attribute", "name", "value", "", null), RT.Var(c941, "codeValue19"));
            }
            
            /// <summary>
            /// Selects
            /// rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode
            /// from the root. Every step is on the child axis, so a TypeCode at any other depth is
            /// not picked up, and a document missing any link in the chain yields an empty
            /// selection.
            /// </summary>
            internal List<object> mzx(EvalContext c942)
            {
                // The union's only non-empty member is the path; the second member is an empty
                // sequence.
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c942), c942, "child", "name", "CrossIndustryInvoice", "rsm", null), c942, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c942, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c942, "child", "name", "ApplicableTradeTax", "ram", null), c942, "child", "name", "TypeCode", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Hands back the context item itself, the "." expression, with no step or filter
            /// applied.
            /// </summary>
            internal List<object> mzy(EvalContext c943)
            {
                return RT.Dot(c943);
            }
            
            /// <summary>
            /// Membership test of variable codeValue7 in code list 7 of FACTUR-X_BASIC_codedb.xml,
            /// returned through RT.B of the bool u. Example: with codeValue7 of length 0, u is true
            /// and the database is never read. With a three-character value, u is true only if some
            /// cl with id 7 has an enumeration whose value attribute equals it, and is false
            /// otherwise.
            /// </summary>
            internal List<object> mzz(EvalContext c944)
            {
                bool u;
                // The lookup branch is taken only when string-length of codeValue7 is not 0, so an
                // empty variable short-circuits to a pass.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c944, "string-length", new List<object>[] {
RT.Var(c944, "codeValue7")}), RT.I(decimal.Zero))))
                {
                    // First step: the document loaded from FACTUR-X_BASIC_codedb.xml, with no
                    // filter predicates, then its codedb children in the empty prefix.
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c944, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c944, null), c944, "child", "name", "codedb", "", null);
                    // Locals b through g are the arguments of the cl step, in call order: context,
                    // axis "child", test kind "name", local name "cl", empty prefix and a one-slot
                    // predicate array.
                    EvalContext b = c944;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    // h is the same array as g, so the store through h[i] below fills the
                    // predicate slot that g carries into the cl step.
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // The delegate over jpd.CodeList7IdPredicate is created on the first call and
                    // stored in static kzo, and later calls reuse it instead of allocating a new
                    // XFunc each time.
                    if ((FX_BASIC.fq.kzo != null))
                    {
                        j = FX_BASIC.fq.kzo;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.CodeList7IdPredicate);
                        FX_BASIC.fq.kzo = j;
                    }
                    h[i] = j;
                    // k holds the codedb/cl elements that pass the id-7 predicate; if the database
                    // has no such list, k is empty, the enumeration step selects nothing and u
                    // ends up false.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    // Locals l through q repeat the argument pattern for the enumeration step; r
                    // aliases q, so r[s] fills the array passed as the last argument.
                    EvalContext l = c944;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Same lazy caching for the value predicate in kzp. The predicate reads
                    // codeValue7 through the context it is given on each call, so reusing the
                    // delegate does not fix the value it compares with.
                    if ((FX_BASIC.fq.kzp != null))
                    {
                        t = FX_BASIC.fq.kzp;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.CodeValue7Predicate);
                        FX_BASIC.fq.kzp = t;
                    }
                    r[s] = t;
                    // u is the effective boolean value of cl[@id = 7]/enumeration[@value =
                    // $codeValue7]; one matching enumeration anywhere in the selected lists is
                    // enough.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Filter for cl elements: the id attribute compared with the decimal 7 through a
            /// general "=" comparison.
            /// </summary>
            internal List<object> CodeList7IdPredicate(EvalContext c945)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c945), c945, "attribute", "name", "id", "", null), RT.I(new decimal(7)));
            }
            
            /// <summary>
            /// Filter for enumeration elements: the value attribute equal to variable codeValue7,
            /// looked up through this predicate's own context.
            /// </summary>
            internal List<object> CodeValue7Predicate(EvalContext c946)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c946), c946, "attribute", "name", "value", "", null), RT.Var(c946, "codeValue7"));
            }
            
            /// <summary>
            /// Selects the udt:DateTimeString under ram:BillingSpecifiedPeriod/ram:EndDateTime in
            /// the header settlement; the last step uses prefix udt, while the other steps use rsm
            /// and ram.
            /// </summary>
            internal List<object> nac(EvalContext c947)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c947), c947, "child", "name", "CrossIndustryInvoice", "rsm", null), c947, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c947, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c947, "child", "name", "BillingSpecifiedPeriod", "ram", null), c947, "child", "name", "EndDateTime", "ram", null), c947, "child", "name", "DateTimeString", "udt", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the format attribute of the context node; nae below builds exactly the same
            /// selection.
            /// </summary>
            internal List<object> nad(EvalContext c948)
            {
                return RT.Axis(RT.Dot(c948), c948, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Identical to nad: the format attribute of the context node, empty when the node has
            /// no such attribute.
            /// </summary>
            internal List<object> nae(EvalContext c949)
            {
                return RT.Axis(RT.Dot(c949), c949, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same pass-when-empty membership test as mzz, this time for codeValue3 against cl id
            /// 3. Its delegates are cached in kzu and kzv, which are separate from the ones nal
            /// uses for the same list.
            /// </summary>
            internal List<object> naf(EvalContext c950)
            {
                bool u;
                // A zero-length codeValue3 skips the database lookup and sets u to true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c950, "string-length", new List<object>[] {
RT.Var(c950, "codeValue3")}), RT.I(decimal.Zero))))
                {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c950, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c950, null), c950, "child", "name", "codedb", "", null);
                    EvalContext b = c950;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // First call builds the delegate over jpd.EndDateCodeList3IdPredicate and
                    // stores it in kzu; afterwards the stored instance is used.
                    if ((FX_BASIC.fq.kzu != null))
                    {
                        j = FX_BASIC.fq.kzu;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.EndDateCodeList3IdPredicate);
                        FX_BASIC.fq.kzu = j;
                    }
                    h[i] = j;
                    // k is the set of cl elements whose id equals 3; the enumeration step below
                    // only searches inside these.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c950;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // The value-predicate delegate is cached separately in kzv, so changing
                    // EndDateCodeValue3Predicate affects only this method.
                    if ((FX_BASIC.fq.kzv != null))
                    {
                        t = FX_BASIC.fq.kzv;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.EndDateCodeValue3Predicate);
                        FX_BASIC.fq.kzv = t;
                    }
                    r[s] = t;
                    // True only when at least one enumeration under an id-3 list has a value
                    // attribute equal to codeValue3.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Matches cl elements whose id attribute equals the decimal 3.
            /// </summary>
            internal List<object> EndDateCodeList3IdPredicate(EvalContext c951)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c951), c951, "attribute", "name", "id", "", null), RT.I(new decimal(3)));
            }
            
            /// <summary>
            /// Matches enumeration elements whose value attribute equals variable codeValue3 from
            /// the given context.
            /// </summary>
            internal List<object> EndDateCodeValue3Predicate(EvalContext c952)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c952), c952, "attribute", "name", "value", "", null), RT.Var(c952, "codeValue3"));
            }
            
            /// <summary>
            /// Selects the udt:DateTimeString under ram:BillingSpecifiedPeriod/ram:StartDateTime,
            /// the start-date counterpart of the nac path.
            /// </summary>
            internal List<object> nai(EvalContext c953)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c953), c953, "child", "name", "CrossIndustryInvoice", "rsm", null), c953, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c953, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c953, "child", "name", "BillingSpecifiedPeriod", "ram", null), c953, "child", "name", "StartDateTime", "ram", null), c953, "child", "name", "DateTimeString", "udt", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the format attribute of the context node.
            /// </summary>
            internal List<object> naj(EvalContext c954)
            {
                return RT.Axis(RT.Dot(c954), c954, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same format-attribute selection as naj.
            /// </summary>
            internal List<object> nak(EvalContext c955)
            {
                return RT.Axis(RT.Dot(c955), c955, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Checks codeValue3 against list 3 exactly as naf does, but with its own predicate
            /// methods and its own cached delegates in laa and lab. Editing one method does not
            /// change the other.
            /// </summary>
            internal List<object> nal(EvalContext c956)
            {
                bool u;
                // Passes outright when codeValue3 has string length 0.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c956, "string-length", new List<object>[] {
RT.Var(c956, "codeValue3")}), RT.I(decimal.Zero))))
                {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c956, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c956, null), c956, "child", "name", "codedb", "", null);
                    EvalContext b = c956;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // Caches the delegate over jpd.StartDateCodeList3IdPredicate in laa on the
                    // first call.
                    if ((FX_BASIC.fq.laa != null))
                    {
                        j = FX_BASIC.fq.laa;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.StartDateCodeList3IdPredicate);
                        FX_BASIC.fq.laa = j;
                    }
                    h[i] = j;
                    // k holds the codedb/cl elements with id 3.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c956;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Caches the value-predicate delegate in lab on the first call.
                    if ((FX_BASIC.fq.lab != null))
                    {
                        t = FX_BASIC.fq.lab;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.StartDateCodeValue3Predicate);
                        FX_BASIC.fq.lab = t;
                    }
                    r[s] = t;
                    // Result of the enumeration[@value = $codeValue3] step under k, reduced to a
                    // boolean.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Matches cl elements with id attribute equal to the decimal 3; same test as
            /// EndDateCodeList3IdPredicate.
            /// </summary>
            internal List<object> StartDateCodeList3IdPredicate(EvalContext c957)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c957), c957, "attribute", "name", "id", "", null), RT.I(new decimal(3)));
            }
            
            /// <summary>
            /// Matches enumeration elements whose value attribute equals codeValue3.
            /// </summary>
            internal List<object> StartDateCodeValue3Predicate(EvalContext c958)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c958), c958, "attribute", "name", "value", "", null), RT.Var(c958, "codeValue3"));
            }
            
            /// <summary>
            /// Selects ram:CreditorReferenceID directly under the header settlement: a four-step
            /// path with no deeper element.
            /// </summary>
            internal List<object> nao(EvalContext c959)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c959), c959, "child", "name", "CrossIndustryInvoice", "rsm", null), c959, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c959, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c959, "child", "name", "CreditorReferenceID", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the schemeID attribute of the context node.
            /// </summary>
            internal List<object> nap(EvalContext c960)
            {
                return RT.Axis(RT.Dot(c960), c960, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects ram:InvoiceCurrencyCode directly under the header settlement.
            /// </summary>
            internal List<object> naq(EvalContext c961)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c961), c961, "child", "name", "CrossIndustryInvoice", "rsm", null), c961, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c961, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c961, "child", "name", "InvoiceCurrencyCode", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Returns the context item unchanged by any step, for use on the currency-code node.
            /// </summary>
            internal List<object> nar(EvalContext c962)
            {
                return RT.Dot(c962);
            }
            
            /// <summary>
            /// Membership test of codeValue17 in cl id 17: an empty value passes, and a non-empty
            /// one needs a matching enumeration. Delegates are cached in lah and lai.
            /// </summary>
            internal List<object> nas(EvalContext c963)
            {
                bool u;
                // A zero-length codeValue17 means no lookup and u = true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c963, "string-length", new List<object>[] {
RT.Var(c963, "codeValue17")}), RT.I(decimal.Zero))))
                {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c963, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c963, null), c963, "child", "name", "codedb", "", null);
                    EvalContext b = c963;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // Builds the id-17 predicate delegate once and keeps it in lah.
                    if ((FX_BASIC.fq.lah != null))
                    {
                        j = FX_BASIC.fq.lah;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.CodeList17IdPredicate);
                        FX_BASIC.fq.lah = j;
                    }
                    h[i] = j;
                    // k holds the cl elements whose id equals 17.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c963;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Builds the value predicate delegate once and keeps it in lai.
                    if ((FX_BASIC.fq.lai != null))
                    {
                        t = FX_BASIC.fq.lai;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.CodeValue17Predicate);
                        FX_BASIC.fq.lai = t;
                    }
                    r[s] = t;
                    // True when some enumeration under an id-17 list has value equal to
                    // codeValue17.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Matches cl elements with id equal to the decimal 17.
            /// </summary>
            internal List<object> CodeList17IdPredicate(EvalContext c964)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c964), c964, "attribute", "name", "id", "", null), RT.I(new decimal(17)));
            }
            
            /// <summary>
            /// Matches enumeration elements whose value equals codeValue17.
            /// </summary>
            internal List<object> CodeValue17Predicate(EvalContext c965)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c965), c965, "attribute", "name", "value", "", null), RT.Var(c965, "codeValue17"));
            }
            
            /// <summary>
            /// Selects the DateTimeString under
            /// ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime. Its last step uses prefix
            /// qdt, whereas both billing-period paths use udt.
            /// </summary>
            internal List<object> naw(EvalContext c966)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c966), c966, "child", "name", "CrossIndustryInvoice", "rsm", null), c966, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c966, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c966, "child", "name", "InvoiceReferencedDocument", "ram", null), c966, "child", "name", "FormattedIssueDateTime", "ram", null), c966, "child", "name", "DateTimeString", "qdt", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the format attribute of the context node.
            /// </summary>
            internal List<object> nax(EvalContext c967)
            {
                return RT.Axis(RT.Dot(c967), c967, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same format-attribute selection as nax.
            /// </summary>
            internal List<object> nay(EvalContext c968)
            {
                return RT.Axis(RT.Dot(c968), c968, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Membership test of codeValue25 in cl id 25, passing on an empty value; delegates are
            /// cached in lan and lao.
            /// </summary>
            internal List<object> naz(EvalContext c969)
            {
                bool u;
                // The lookup is skipped whenever string-length of codeValue25 is 0.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c969, "string-length", new List<object>[] {
RT.Var(c969, "codeValue25")}), RT.I(decimal.Zero))))
                {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c969, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c969, null), c969, "child", "name", "codedb", "", null);
                    EvalContext b = c969;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // First use builds the id-25 predicate delegate and stores it in lan.
                    if ((FX_BASIC.fq.lan != null))
                    {
                        j = FX_BASIC.fq.lan;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.CodeList25IdPredicate);
                        FX_BASIC.fq.lan = j;
                    }
                    h[i] = j;
                    // k holds the cl elements whose id equals 25.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c969;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // First use builds the value predicate delegate and stores it in lao.
                    if ((FX_BASIC.fq.lao != null))
                    {
                        t = FX_BASIC.fq.lao;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.CodeValue25Predicate);
                        FX_BASIC.fq.lao = t;
                    }
                    r[s] = t;
                    // True when an enumeration in an id-25 list carries a value equal to
                    // codeValue25.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Matches cl elements with id equal to the decimal 25.
            /// </summary>
            internal List<object> CodeList25IdPredicate(EvalContext c970)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c970), c970, "attribute", "name", "id", "", null), RT.I(new decimal(25)));
            }
            
            /// <summary>
            /// Matches enumeration elements whose value equals codeValue25.
            /// </summary>
            internal List<object> CodeValue25Predicate(EvalContext c971)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c971), c971, "attribute", "name", "value", "", null), RT.Var(c971, "codeValue25"));
            }
            
            /// <summary>
            /// Selects ram:IssuerAssignedID of each ram:InvoiceReferencedDocument under the header
            /// settlement; with several referenced documents, all their IDs are selected.
            /// </summary>
            internal List<object> nbc(EvalContext c972)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c972), c972, "child", "name", "CrossIndustryInvoice", "rsm", null), c972, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c972, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c972, "child", "name", "InvoiceReferencedDocument", "ram", null), c972, "child", "name", "IssuerAssignedID", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the schemeID attribute of the context node.
            /// </summary>
            internal List<object> nbd(EvalContext c973)
            {
                return RT.Axis(RT.Dot(c973), c973, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the ram:PayeeTradeParty elements under the header settlement; the three
            /// count checks that follow read children of such a node.
            /// </summary>
            internal List<object> nbe(EvalContext c974)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c974), c974, "child", "name", "CrossIndustryInvoice", "rsm", null), c974, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c974, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c974, "child", "name", "PayeeTradeParty", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Child count check: count(ram:ID) &lt;= 1. Example: 0 IDs gives 0 &lt;= 1, true,
            /// while 2 IDs gives false, so the element is optional but not repeatable.
            /// </summary>
            internal List<object> nbf(EvalContext c975)
            {
                return RT.Cmp("<=", false, RT.Call(c975, "count", new List<object>[] {
RT.Axis(RT.Dot(c975), c975, "child", "name", "ID", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// count(ram:GlobalID) &lt;= 1 on the context node: absent or single passes, and two or
            /// more fail.
            /// </summary>
            internal List<object> nbg(EvalContext c976)
            {
                return RT.Cmp("<=", false, RT.Call(c976, "count", new List<object>[] {
RT.Axis(RT.Dot(c976), c976, "child", "name", "GlobalID", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// count(ram:Name) = 1: exactly one Name is required, so both 0 and 2 give false.
            /// </summary>
            internal List<object> nbh(EvalContext c977)
            {
                return RT.Cmp("=", false, RT.Call(c977, "count", new List<object>[] {
RT.Axis(RT.Dot(c977), c977, "child", "name", "Name", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Selects ram:GlobalID under PayeeTradeParty; each GlobalID found is a separate node
            /// in the result.
            /// </summary>
            internal List<object> nbi(EvalContext c978)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c978), c978, "child", "name", "CrossIndustryInvoice", "rsm", null), c978, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c978, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c978, "child", "name", "PayeeTradeParty", "ram", null), c978, "child", "name", "GlobalID", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the schemeID attribute of the context node.
            /// </summary>
            internal List<object> nbj(EvalContext c979)
            {
                return RT.Axis(RT.Dot(c979), c979, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same schemeID selection as nbj.
            /// </summary>
            internal List<object> nbk(EvalContext c980)
            {
                return RT.Axis(RT.Dot(c980), c980, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Membership test of codeValue11 in cl id 11. An empty value passes without a lookup;
            /// the delegates live in laz and lba.
            /// </summary>
            internal List<object> nbl(EvalContext c981)
            {
                bool u;
                // Zero string length of codeValue11 sets u to true directly.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c981, "string-length", new List<object>[] {
RT.Var(c981, "codeValue11")}), RT.I(decimal.Zero))))
                {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c981, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c981, null), c981, "child", "name", "codedb", "", null);
                    EvalContext b = c981;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // The id-11 predicate delegate is created on the first call and kept in laz.
                    if ((FX_BASIC.fq.laz != null))
                    {
                        j = FX_BASIC.fq.laz;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.CodeList11IdPredicate);
                        FX_BASIC.fq.laz = j;
                    }
                    h[i] = j;
                    // k holds the cl elements whose id equals 11.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c981;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // The value predicate delegate is created on the first call and kept in lba.
                    if ((FX_BASIC.fq.lba != null))
                    {
                        t = FX_BASIC.fq.lba;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.CodeValue11Predicate);
                        FX_BASIC.fq.lba = t;
                    }
                    r[s] = t;
                    // u is true when some enumeration in an id-11 list has value equal to
                    // codeValue11.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Matches cl elements with id equal to the decimal 11.
            /// </summary>
            internal List<object> CodeList11IdPredicate(EvalContext c982)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c982), c982, "attribute", "name", "id", "", null), RT.I(new decimal(11)));
            }
            
            /// <summary>
            /// Matches enumeration elements whose value equals codeValue11.
            /// </summary>
            internal List<object> CodeValue11Predicate(EvalContext c983)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c983), c983, "attribute", "name", "value", "", null), RT.Var(c983, "codeValue11"));
            }
            
            /// <summary>
            /// Selects ram:ID directly under PayeeTradeParty. This does not include the ID under
            /// SpecifiedLegalOrganization, which nbs selects.
            /// </summary>
            internal List<object> nbo(EvalContext c984)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c984), c984, "child", "name", "CrossIndustryInvoice", "rsm", null), c984, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c984, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c984, "child", "name", "PayeeTradeParty", "ram", null), c984, "child", "name", "ID", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the schemeID attribute of the context node.
            /// </summary>
            internal List<object> nbp(EvalContext c985)
            {
                return RT.Axis(RT.Dot(c985), c985, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects ram:PostalTradeAddress under PayeeTradeParty.
            /// </summary>
            internal List<object> nbq(EvalContext c986)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c986), c986, "child", "name", "CrossIndustryInvoice", "rsm", null), c986, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c986, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c986, "child", "name", "PayeeTradeParty", "ram", null), c986, "child", "name", "PostalTradeAddress", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Calls the zero-argument true function; the context node is not read.
            /// </summary>
            internal List<object> nbr(EvalContext c987)
            {
                return RT.Call(c987, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects ram:ID under PayeeTradeParty/ram:SpecifiedLegalOrganization, one level
            /// deeper than the nbo path.
            /// </summary>
            internal List<object> nbs(EvalContext c988)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c988), c988, "child", "name", "CrossIndustryInvoice", "rsm", null), c988, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c988, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c988, "child", "name", "PayeeTradeParty", "ram", null), c988, "child", "name", "SpecifiedLegalOrganization", "ram", null), c988, "child", "name", "ID", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Selects the schemeID attribute of the context node.
            /// </summary>
            internal List<object> nbt(EvalContext c989)
            {
                return RT.Axis(RT.Dot(c989), c989, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Membership test of codeValue12 in cl id 12, passing on an empty value; the delegates
            /// are cached in lbi and lbj.
            /// </summary>
            internal List<object> nbu(EvalContext c990)
            {
                bool u;
                // When codeValue12 has length 0, u is true and the database is not read.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c990, "string-length", new List<object>[] {
RT.Var(c990, "codeValue12")}), RT.I(decimal.Zero))))
                {
                    List<object> a = RT.Axis(RT.Filter(RT.Call(c990, "document", new List<object>[] {
RT.S("FACTUR-X_BASIC_codedb.xml")}), c990, null), c990, "child", "name", "codedb", "", null);
                    EvalContext b = c990;
                    string c = "child";
                    string d = "name";
                    string e = "cl";
                    string f = "";
                    XFunc[] g = new XFunc[1];
                    XFunc[] h = g;
                    int i = 0;
                    XFunc j;
                    // Caches the id-12 predicate delegate in lbi on the first call.
                    if ((FX_BASIC.fq.lbi != null))
                    {
                        j = FX_BASIC.fq.lbi;
                    }
                    else
                    {
                        j = new XFunc(FX_BASIC.fq.jpd.CodeList12IdPredicate);
                        FX_BASIC.fq.lbi = j;
                    }
                    h[i] = j;
                    // k holds the cl elements whose id equals 12.
                    List<object> k = RT.Axis(a, b, c, d, e, f, g);
                    EvalContext l = c990;
                    string m = "child";
                    string n = "name";
                    string o = "enumeration";
                    string p = "";
                    XFunc[] q = new XFunc[1];
                    XFunc[] r = q;
                    int s = 0;
                    XFunc t;
                    // Caches the value predicate delegate in lbj on the first call.
                    if ((FX_BASIC.fq.lbj != null))
                    {
                        t = FX_BASIC.fq.lbj;
                    }
                    else
                    {
                        t = new XFunc(FX_BASIC.fq.jpd.CodeValue12Predicate);
                        FX_BASIC.fq.lbj = t;
                    }
                    r[s] = t;
                    // True when some enumeration in an id-12 list has value equal to codeValue12.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else
                    u = true;
                return RT.B(u);
            }

            /// <summary>
            /// Matches cl elements with id equal to the decimal 12.
            /// </summary>
            internal List<object> CodeList12IdPredicate(EvalContext c991)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c991), c991, "attribute", "name", "id", "", null), RT.I(new decimal(12)));
            }
            
            /// <summary>
            /// Matches enumeration elements whose value equals codeValue12.
            /// </summary>
            internal List<object> CodeValue12Predicate(EvalContext c992)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c992), c992, "attribute", "name", "value", "", null), RT.Var(c992, "codeValue12"));
            }
            
            /// <summary>
            /// Selects ram:TradingBusinessName under
            /// PayeeTradeParty/ram:SpecifiedLegalOrganization.
            /// </summary>
            internal List<object> nbx(EvalContext c993)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c993), c993, "child", "name", "CrossIndustryInvoice", "rsm", null), c993, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c993, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c993, "child", "name", "PayeeTradeParty", "ram", null), c993, "child", "name", "SpecifiedLegalOrganization", "ram", null), c993, "child", "name", "TradingBusinessName", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Calls the zero-argument true function without reading the context.
            /// </summary>
            internal List<object> nby(EvalContext c994)
            {
                return RT.Call(c994, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects ram:SpecifiedTaxRegistration under PayeeTradeParty; several registrations
            /// give several nodes.
            /// </summary>
            internal List<object> nbz(EvalContext c995)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c995), c995, "child", "name", "CrossIndustryInvoice", "rsm", null), c995, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c995, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c995, "child", "name", "PayeeTradeParty", "ram", null), c995, "child", "name", "SpecifiedTaxRegistration", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call; the context is passed but not inspected.
            /// </summary>
            internal List<object> nca(EvalContext c996)
            {
                return RT.Call(c996, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects ram:URIUniversalCommunication under PayeeTradeParty.
            /// </summary>
            internal List<object> ncb(EvalContext c997)
            {
                return RT.Union(new List<object>[] {
RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c997), c997, "child", "name", "CrossIndustryInvoice", "rsm", null), c997, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c997, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c997, "child", "name", "PayeeTradeParty", "ram", null), c997, "child", "name", "URIUniversalCommunication", "ram", null), 
RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call, like nbr, nby and nca; the result does not depend on the
            /// node selected by ncb.
            /// </summary>
            internal List<object> ncc(EvalContext c998)
            {
                return RT.Call(c998, "true", new List<object>[0]);
            }
        }
    }

    #pragma warning restore 1591
}
