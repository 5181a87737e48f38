#pragma warning disable 1591

namespace AlviNia.Validation
{
    namespace Rules
    {
        
        /// <summary>
        ///Schematron validation
        ///</summary>
        internal partial class FX_EXTENDED : global::AlviNia.Validation.CompiledRuleSet
        {
            internal sealed partial class ft
            {
                /// <summary>
                /// Selects the seller's legal-organization identifier elements. The nested Axis
                /// calls, read from the innermost outward, take Root of the context through child
                /// steps rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction,
                /// ram:ApplicableHeaderTradeAgreement, ram:SellerTradeParty,
                /// ram:SpecifiedLegalOrganization and ram:ID. Each step passes null as its last
                /// argument, so no step is narrowed by a predicate. If the document lacks any
                /// element on that chain, the later steps have nothing to start from.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yga(global::AlviNia.Validation.EvalContext c2487)
                {
                    // The second Union operand is RT.Empty(), so it contributes no nodes and the
                    // outcome rests on the path alone.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2487), c2487, "child", "name", "CrossIndustryInvoice", "rsm", null), c2487, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2487, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2487, "child", "name", "SellerTradeParty", "ram", null), c2487, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2487, "child", "name", "ID", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>
                /// Reads the schemeID attribute of the node the context currently holds, as
                /// obtained through Dot. The empty namespace argument matters because attributes
                /// here are unprefixed, unlike the "rsm" and "ram" element steps.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygb(global::AlviNia.Validation.EvalContext c2488)
                {
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2488), c2488, "attribute", "name", "schemeID", "", null);
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygc(global::AlviNia.Validation.EvalContext c2489)
                {
                    // Yields true when codeValue12 is empty, or when the codedb file has a cl
                    // element whose id equals 12 with an enumeration child whose value attribute
                    // equals codeValue12. Example: if codeValue12 has string length 0, the "="
                    // comparison with zero holds, the negated condition is false, and the else
                    // branch sets u to true without loading the file. For a non-empty value that
                    // has no matching enumeration, the lookup selects nothing and u becomes the
                    // EBV of that selection.
                    bool u;
                    // The negation means the file lookup runs only for a non-empty variable.
                    // Swapping the branches would fail every empty value and pass every filled one
                    // unchecked.
                    if (!global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2489, "string-length", new global::System.Collections.Generic.List<object>[] {
                                    global::AlviNia.Validation.RT.Var(c2489, "codeValue12")}), global::AlviNia.Validation.RT.I(global::System.Decimal.Zero))))
                    {
                        // Locals a through t hold the arguments of the two Axis calls below. The
                        // first group, a through j, serves the cl step, and the second group, k
                        // through t, serves the enumeration step.
                        global::System.Collections.Generic.List<object> a;
                        global::AlviNia.Validation.EvalContext b;
                        string c, d, e, f;
                        global::AlviNia.Validation.XFunc[] g;
                        global::AlviNia.Validation.XFunc[] h;
                        int i;
                        global::AlviNia.Validation.XFunc j;
                        global::System.Collections.Generic.List<object> k;
                        global::AlviNia.Validation.EvalContext l;
                        string m, n, o, p;
                        global::AlviNia.Validation.XFunc[] q;
                        global::AlviNia.Validation.XFunc[] r;
                        int s;
                        global::AlviNia.Validation.XFunc t;
                        // Calls document() on the codedb XML file name, passes the result through
                        // Filter with a null predicate, and steps to its unprefixed codedb child.
                        // This happens each time the non-empty branch runs.
                        a = global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Filter(global::AlviNia.Validation.RT.Call(c2489, "document", new global::System.Collections.Generic.List<object>[] {
                                        global::AlviNia.Validation.RT.S(@"FACTUR-X_EXTENDED_codedb.xml")}), c2489, null), c2489, "child", "name", "codedb", "", null);
                        // The context, the child axis, the name test, the local name "cl" and an
                        // empty namespace make up the first step's remaining arguments.
                        b = c2489;
                        c = "child";
                        d = "name";
                        e = "cl";
                        f = "";
                        // g is a one-slot predicate array. h refers to the same array object, so
                        // the store through h[i] with i at 0 fills the array later passed to Axis
                        // as g.
                        g = new global::AlviNia.Validation.XFunc[1];
                        h = g;
                        i = 0;
                        // Reuses the delegate cached in the static field rip when one exists.
                        // Otherwise it wraps ygd of ft.nps in a new XFunc and stores it in rip, so
                        // later calls skip creating a delegate.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rip != null)
                        {
                            j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rip;
                        }
                        else
                        {
                            j = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ygd);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rip = j;
                        }
                        // Without this store the single predicate slot would stay null, and the cl
                        // step would not be limited to id 12.
                        h[i] = j;
                        // k receives the cl children of codedb that ygd accepts, meaning those
                        // whose id attribute equals 12.
                        k = global::AlviNia.Validation.RT.Axis(a, b, c, d, e, f, g);
                        // These values set up the second step: the same context, the child axis,
                        // the name test and the local name "enumeration", with no namespace.
                        l = c2489;
                        m = "child";
                        n = "name";
                        o = "enumeration";
                        p = "";
                        // q and r are again one array under two names. The store through r[s],
                        // with s at 0, fills the slot that q carries into the call.
                        q = new global::AlviNia.Validation.XFunc[1];
                        r = q;
                        s = 0;
                        // riq caches the XFunc over yge in the same way that rip caches the one
                        // over ygd.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.riq != null)
                        {
                            t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.riq;
                        }
                        else
                        {
                            t = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yge);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.riq = t;
                        }
                        r[s] = t;
                        // u becomes the EBV of the enumeration children of the matching cl
                        // elements that pass yge. Without a matching cl element or value, the
                        // selection handed to EBV is empty.
                        u = global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Axis(k, l, m, n, o, p, q));
                    }
                    else
                    {
                        // An empty codeValue12 is treated as passing.
                        u = true;
                    }
                    // The bool is handed to RT.B, and its result is returned so that this test has
                    // the same List<object> return type as the path methods.
                    return global::AlviNia.Validation.RT.B(u);
                }
                /// <summary>
                /// Predicate for the cl step in ygc. It compares the id attribute of the candidate
                /// node with RT.I applied to the Decimal 12, using Cmp with "=" and false.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygd(global::AlviNia.Validation.EvalContext c2490)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2490), c2490, "attribute", "name", "id", "", null), global::AlviNia.Validation.RT.I(new global::System.Decimal(12L)));
                }
                /// <summary>
                /// Predicate for the enumeration step in ygc. It compares the candidate's value
                /// attribute with the codeValue12 variable read through the context, so it matches
                /// the same variable that ygc tests for emptiness.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yge(global::AlviNia.Validation.EvalContext c2491)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2491), c2491, "attribute", "name", "value", "", null), global::AlviNia.Validation.RT.Var(c2491, "codeValue12"));
                }
                /// <summary>COUNTRY-ID</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygf(global::AlviNia.Validation.EvalContext c2492)
                {
                    // Follows the yga chain down to ram:SpecifiedLegalOrganization and then steps
                    // to ram:PostalTradeAddress instead of ram:ID. The result is the seller legal
                    // organization's address elements, with no predicate on any step.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2492), c2492, "child", "name", "CrossIndustryInvoice", "rsm", null), c2492, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2492, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2492, "child", "name", "SellerTradeParty", "ram", null), c2492, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2492, "child", "name", "PostalTradeAddress", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygg(global::AlviNia.Validation.EvalContext c2493)
                {
                    // Builds count(ram:CountryID) = 1 on the context node, so it passes only for
                    // exactly one CountryID child. Example: an address with none gives 0 = 1,
                    // which is false, and one with two gives 2 = 1, also false.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2493, "count", new global::System.Collections.Generic.List<object>[] {
                                global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2493), c2493, "child", "name", "CountryID", "ram", null)}), global::AlviNia.Validation.RT.I(global::System.Decimal.One));
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygh(global::AlviNia.Validation.EvalContext c2494)
                {
                    // Uses "<=" rather than "=", so zero or one CountrySubDivisionName child
                    // passes and only two or more fail. Example: count 0 gives 0 <= 1, which is
                    // true, and count 2 gives 2 <= 1, which is false.
                    return global::AlviNia.Validation.RT.Cmp("<=", false, global::AlviNia.Validation.RT.Call(c2494, "count", new global::System.Collections.Generic.List<object>[] {
                                global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2494), c2494, "child", "name", "CountrySubDivisionName", "ram", null)}), global::AlviNia.Validation.RT.I(global::System.Decimal.One));
                }
                /// <summary>
                /// Extends the ygf path by one child step to ram:CountryID. It selects the country
                /// identifier elements inside the seller legal organization's postal address.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygi(global::AlviNia.Validation.EvalContext c2495)
                {
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2495), c2495, "child", "name", "CrossIndustryInvoice", "rsm", null), c2495, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2495, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2495, "child", "name", "SellerTradeParty", "ram", null), c2495, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2495, "child", "name", "PostalTradeAddress", "ram", null), c2495, "child", "name", "CountryID", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>
                /// Returns Dot of the context unchanged, with no step or comparison applied, so the
                /// result is whatever node the context is positioned on.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygj(global::AlviNia.Validation.EvalContext c2496)
                {
                    return global::AlviNia.Validation.RT.Dot(c2496);
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygk(global::AlviNia.Validation.EvalContext c2497)
                {
                    // Performs the same code-list check as ygc, but on codeValue10 and a cl
                    // element whose id equals 10. Its two predicates, ygl and ygm, are cached in
                    // rix and riy. An empty codeValue10 passes without the codedb file being read.
                    bool u;
                    // The condition is true only when the string length of codeValue10 differs
                    // from zero. That is the only case that reaches the lookup.
                    if (!global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2497, "string-length", new global::System.Collections.Generic.List<object>[] {
                                    global::AlviNia.Validation.RT.Var(c2497, "codeValue10")}), global::AlviNia.Validation.RT.I(global::System.Decimal.Zero))))
                    {
                        // These locals split the two Axis calls into separately assigned
                        // arguments, in the same order as in ygc.
                        global::System.Collections.Generic.List<object> a;
                        global::AlviNia.Validation.EvalContext b;
                        string c, d, e, f;
                        global::AlviNia.Validation.XFunc[] g;
                        global::AlviNia.Validation.XFunc[] h;
                        int i;
                        global::AlviNia.Validation.XFunc j;
                        global::System.Collections.Generic.List<object> k;
                        global::AlviNia.Validation.EvalContext l;
                        string m, n, o, p;
                        global::AlviNia.Validation.XFunc[] q;
                        global::AlviNia.Validation.XFunc[] r;
                        int s;
                        global::AlviNia.Validation.XFunc t;
                        // a holds the codedb element of the file, reached through document(), a
                        // Filter with a null predicate and an unprefixed child step.
                        a = global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Filter(global::AlviNia.Validation.RT.Call(c2497, "document", new global::System.Collections.Generic.List<object>[] {
                                        global::AlviNia.Validation.RT.S(@"FACTUR-X_EXTENDED_codedb.xml")}), c2497, null), c2497, "child", "name", "codedb", "", null);
                        // The first step's arguments again name the child axis and the unprefixed
                        // local name "cl".
                        b = c2497;
                        c = "child";
                        d = "name";
                        e = "cl";
                        f = "";
                        // h aliases g, so assigning h[i] with i at 0 places the id predicate into
                        // the array handed to the cl step.
                        g = new global::AlviNia.Validation.XFunc[1];
                        h = g;
                        i = 0;
                        // On the first pass rix is null, so a delegate over ygl is created and
                        // stored. Later passes read the stored one.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rix != null)
                        {
                            j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rix;
                        }
                        else
                        {
                            j = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ygl);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rix = j;
                        }
                        // This store must happen before the Axis call below, because the call
                        // receives g, which is the same array as h.
                        h[i] = j;
                        // k becomes the cl elements whose id attribute ygl finds equal to 10.
                        k = global::AlviNia.Validation.RT.Axis(a, b, c, d, e, f, g);
                        // The second step's arguments use the local name "enumeration" with no
                        // namespace.
                        l = c2497;
                        m = "child";
                        n = "name";
                        o = "enumeration";
                        p = "";
                        // r aliases q, so the value-match predicate assigned through r[s] reaches
                        // the enumeration step.
                        q = new global::AlviNia.Validation.XFunc[1];
                        r = q;
                        s = 0;
                        // riy caches the delegate over ygm with the same null check as rix.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.riy != null)
                        {
                            t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.riy;
                        }
                        else
                        {
                            t = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ygm);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.riy = t;
                        }
                        r[s] = t;
                        // u takes the EBV of the enumeration children under the id-10 lists whose
                        // value attribute matches codeValue10.
                        u = global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Axis(k, l, m, n, o, p, q));
                    }
                    else
                    {
                        // An empty codeValue10 gives true without any lookup.
                        u = true;
                    }
                    // The outcome is passed to RT.B so the test returns a List<object> like the
                    // other methods.
                    return global::AlviNia.Validation.RT.B(u);
                }
                /// <summary>
                /// Predicate for the cl step in ygk. It compares the id attribute with RT.I of the
                /// Decimal 10.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygl(global::AlviNia.Validation.EvalContext c2498)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2498), c2498, "attribute", "name", "id", "", null), global::AlviNia.Validation.RT.I(new global::System.Decimal(10L)));
                }
                /// <summary>
                /// Predicate for the enumeration step in ygk. It tests whether the value attribute
                /// equals codeValue10.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygm(global::AlviNia.Validation.EvalContext c2499)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2499), c2499, "attribute", "name", "value", "", null), global::AlviNia.Validation.RT.Var(c2499, "codeValue10"));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygn(global::AlviNia.Validation.EvalContext c2500)
                {
                    // Follows the seller legal organization's PostalTradeAddress path one step
                    // further to ram:PostcodeCode. No step on the chain carries a predicate.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2500), c2500, "child", "name", "CrossIndustryInvoice", "rsm", null), c2500, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2500, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2500, "child", "name", "SellerTradeParty", "ram", null), c2500, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2500, "child", "name", "PostalTradeAddress", "ram", null), c2500, "child", "name", "PostcodeCode", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>
                /// Reads the unprefixed listID attribute of the node at Dot.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygo(global::AlviNia.Validation.EvalContext c2501)
                {
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2501), c2501, "attribute", "name", "listID", "", null);
                }
                /// <summary>
                /// Reads the unprefixed listVersionID attribute of the node at Dot.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygp(global::AlviNia.Validation.EvalContext c2502)
                {
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2502), c2502, "attribute", "name", "listVersionID", "", null);
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygq(global::AlviNia.Validation.EvalContext c2503)
                {
                    // Selects the seller's ram:SpecifiedTaxRegistration elements, and unlike the
                    // earlier paths, this last step carries a predicate array. The expression rjd
                    // ?? (rjd = new XFunc(ygr)) returns the cached delegate or, on first use,
                    // creates it, stores it and yields it in one go. Only registrations whose ID
                    // scheme is neither "VA" nor "FC" are kept, as decided by ygr.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2503), c2503, "child", "name", "CrossIndustryInvoice", "rsm", null), c2503, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2503, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2503, "child", "name", "SellerTradeParty", "ram", null), c2503, "child", "name", "SpecifiedTaxRegistration", "ram", new global::AlviNia.Validation.XFunc[] {
                                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjd ?? (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjd = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ygr))}), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygr(global::AlviNia.Validation.EvalContext c2504)
                {
                    bool a;
                    // Combines two negated tests with short-circuiting. The first applies not() to
                    // ram:ID/@schemeID = "VA", and only when that holds is the "FC" test run.
                    // Example: schemeID "VA" makes the first not() false, so a is set to false at
                    // once; schemeID "XY" passes both and a is true.
                    if (global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Call(c2504, "not", new global::System.Collections.Generic.List<object>[] {
                                    global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2504), c2504, "child", "name", "ID", "ram", null), c2504, "attribute", "name", "schemeID", "", null), global::AlviNia.Validation.RT.S("VA"))})))
                    {
                        // This line is reached only after the "VA" test has passed, so a then
                        // depends solely on the schemeID not being "FC".
                        a = global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Call(c2504, "not", new global::System.Collections.Generic.List<object>[] {
                                        global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2504), c2504, "child", "name", "ID", "ram", null), c2504, "attribute", "name", "schemeID", "", null), global::AlviNia.Validation.RT.S("FC"))}));
                    }
                    else
                    {
                        // A registration whose ID scheme is "VA" is rejected here without the "FC"
                        // test being run.
                        a = false;
                    }
                    // The combined bool goes through RT.B, so ygr can serve as an XFunc predicate
                    // that returns a List<object>.
                    return global::AlviNia.Validation.RT.B(a);
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygs(global::AlviNia.Validation.EvalContext c2505)
                {
                    // Calls the true() function with an empty argument array. Its result does not
                    // read the context node at all.
                    return global::AlviNia.Validation.RT.Call(c2505, "true", new global::System.Collections.Generic.List<object>[] {});
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygt(global::AlviNia.Validation.EvalContext c2506)
                {
                    // Selects seller ram:SpecifiedTaxRegistration elements that pass ygu, meaning
                    // their ID has schemeID "FC". The predicate delegate is created once and held
                    // in rjg through the same ?? pattern as rjd.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2506), c2506, "child", "name", "CrossIndustryInvoice", "rsm", null), c2506, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2506, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2506, "child", "name", "SellerTradeParty", "ram", null), c2506, "child", "name", "SpecifiedTaxRegistration", "ram", new global::AlviNia.Validation.XFunc[] {
                                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjg ?? (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjg = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ygu))}), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygu(global::AlviNia.Validation.EvalContext c2507)
                {
                    // Compares the schemeID attribute of the ram:ID children of the context node
                    // with RT.S of the string "FC". This is the same comparison ygx makes.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2507), c2507, "child", "name", "ID", "ram", null), c2507, "attribute", "name", "schemeID", "", null), global::AlviNia.Validation.RT.S("FC"));
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygv(global::AlviNia.Validation.EvalContext c2508)
                {
                    // Builds count(ram:ID) = 1 on the context node, so a registration with no ID
                    // or with two IDs fails. Example: two ID children give 2 = 1, which is false.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2508, "count", new global::System.Collections.Generic.List<object>[] {
                                global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2508), c2508, "child", "name", "ID", "ram", null)}), global::AlviNia.Validation.RT.I(global::System.Decimal.One));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygw(global::AlviNia.Validation.EvalContext c2509)
                {
                    // Applies the "FC" registration filter through its own delegate, rjj over ygx,
                    // and then adds a child step to ram:ID. The result is the ID elements of those
                    // registrations rather than the registrations themselves.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2509), c2509, "child", "name", "CrossIndustryInvoice", "rsm", null), c2509, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2509, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2509, "child", "name", "SellerTradeParty", "ram", null), c2509, "child", "name", "SpecifiedTaxRegistration", "ram", new global::AlviNia.Validation.XFunc[] {
                                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjj ?? (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjj = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ygx))}), c2509, "child", "name", "ID", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygx(global::AlviNia.Validation.EvalContext c2510)
                {
                    // Predicate used by ygw. It has the same comparison of ID/@schemeID with "FC"
                    // as ygu, kept in a separate method with its own cached field.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2510), c2510, "child", "name", "ID", "ram", null), c2510, "attribute", "name", "schemeID", "", null), global::AlviNia.Validation.RT.S("FC"));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygy(global::AlviNia.Validation.EvalContext c2511)
                {
                    // Reads schemeID from the node at Dot, with no namespace on the attribute
                    // step.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2511), c2511, "attribute", "name", "schemeID", "", null);
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> ygz(global::AlviNia.Validation.EvalContext c2512)
                {
                    // Selects seller ram:SpecifiedTaxRegistration elements whose ID has schemeID
                    // "VA". The filter is yha, and its delegate is cached in rjm on first use.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2512), c2512, "child", "name", "CrossIndustryInvoice", "rsm", null), c2512, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2512, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2512, "child", "name", "SellerTradeParty", "ram", null), c2512, "child", "name", "SpecifiedTaxRegistration", "ram", new global::AlviNia.Validation.XFunc[] {
                                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjm ?? (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjm = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yha))}), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yha(global::AlviNia.Validation.EvalContext c2513)
                {
                    // Compares ram:ID/@schemeID of the context node with RT.S of "VA".
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2513), c2513, "child", "name", "ID", "ram", null), c2513, "attribute", "name", "schemeID", "", null), global::AlviNia.Validation.RT.S("VA"));
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhb(global::AlviNia.Validation.EvalContext c2514)
                {
                    // Builds count(ram:ID) = 1, so the test passes only for a single ID child.
                    // This is the same shape as ygv.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2514, "count", new global::System.Collections.Generic.List<object>[] {
                                global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2514), c2514, "child", "name", "ID", "ram", null)}), global::AlviNia.Validation.RT.I(global::System.Decimal.One));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhc(global::AlviNia.Validation.EvalContext c2515)
                {
                    // Filters registrations to schemeID "VA" through yhd, with the delegate cached
                    // in rjp, and then steps to their ram:ID children.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2515), c2515, "child", "name", "CrossIndustryInvoice", "rsm", null), c2515, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2515, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2515, "child", "name", "SellerTradeParty", "ram", null), c2515, "child", "name", "SpecifiedTaxRegistration", "ram", new global::AlviNia.Validation.XFunc[] {
                                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjp ?? (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjp = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yhd))}), c2515, "child", "name", "ID", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhd(global::AlviNia.Validation.EvalContext c2516)
                {
                    // Predicate for yhc. It matches when the schemeID of the context's ram:ID
                    // children equals "VA".
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2516), c2516, "child", "name", "ID", "ram", null), c2516, "attribute", "name", "schemeID", "", null), global::AlviNia.Validation.RT.S("VA"));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhe(global::AlviNia.Validation.EvalContext c2517)
                {
                    // Reads the unprefixed schemeID attribute of the node at Dot.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2517), c2517, "attribute", "name", "schemeID", "", null);
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhf(global::AlviNia.Validation.EvalContext c2518)
                {
                    // Selects the seller's ram:URIUniversalCommunication elements through a
                    // five-step child path with no predicates.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2518), c2518, "child", "name", "CrossIndustryInvoice", "rsm", null), c2518, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2518, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2518, "child", "name", "SellerTradeParty", "ram", null), c2518, "child", "name", "URIUniversalCommunication", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhg(global::AlviNia.Validation.EvalContext c2519)
                {
                    // Builds count(ram:URIID) = 1 on the context node, so a missing or repeated
                    // URIID fails. Example: 0 = 1 is false.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2519, "count", new global::System.Collections.Generic.List<object>[] {
                                global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2519), c2519, "child", "name", "URIID", "ram", null)}), global::AlviNia.Validation.RT.I(global::System.Decimal.One));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhh(global::AlviNia.Validation.EvalContext c2520)
                {
                    // Extends the URIUniversalCommunication path to ram:CompleteNumber children.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2520), c2520, "child", "name", "CrossIndustryInvoice", "rsm", null), c2520, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2520, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2520, "child", "name", "SellerTradeParty", "ram", null), c2520, "child", "name", "URIUniversalCommunication", "ram", null), c2520, "child", "name", "CompleteNumber", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhi(global::AlviNia.Validation.EvalContext c2521)
                {
                    // Calls true() with no arguments, so the result does not depend on the context
                    // node.
                    return global::AlviNia.Validation.RT.Call(c2521, "true", new global::System.Collections.Generic.List<object>[] {});
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhj(global::AlviNia.Validation.EvalContext c2522)
                {
                    // Extends the URIUniversalCommunication path to ram:URIID children.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2522), c2522, "child", "name", "CrossIndustryInvoice", "rsm", null), c2522, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2522, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2522, "child", "name", "SellerTradeParty", "ram", null), c2522, "child", "name", "URIUniversalCommunication", "ram", null), c2522, "child", "name", "URIID", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhk(global::AlviNia.Validation.EvalContext c2523)
                {
                    // Reads the schemeID attribute of the node at Dot.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2523), c2523, "attribute", "name", "schemeID", "", null);
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhl(global::AlviNia.Validation.EvalContext c2524)
                {
                    // Performs the same attribute read as yhk, as a separate method.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2524), c2524, "attribute", "name", "schemeID", "", null);
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhm(global::AlviNia.Validation.EvalContext c2525)
                {
                    // Runs the code-list check again, this time on codeValue13 against a cl
                    // element whose id equals 13. Its predicates yhn and yho are cached in rjz and
                    // rka. Example: an empty codeValue13 has string length 0, the else branch
                    // runs, and u is true.
                    bool u;
                    // Only a non-empty codeValue13 reaches the document lookup inside this branch.
                    if (!global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2525, "string-length", new global::System.Collections.Generic.List<object>[] {
                                    global::AlviNia.Validation.RT.Var(c2525, "codeValue13")}), global::AlviNia.Validation.RT.I(global::System.Decimal.Zero))))
                    {
                        global::System.Collections.Generic.List<object> a;
                        global::AlviNia.Validation.EvalContext b;
                        string c, d, e, f;
                        global::AlviNia.Validation.XFunc[] g;
                        global::AlviNia.Validation.XFunc[] h;
                        int i;
                        global::AlviNia.Validation.XFunc j;
                        global::System.Collections.Generic.List<object> k;
                        global::AlviNia.Validation.EvalContext l;
                        string m, n, o, p;
                        global::AlviNia.Validation.XFunc[] q;
                        global::AlviNia.Validation.XFunc[] r;
                        int s;
                        global::AlviNia.Validation.XFunc t;
                        // a is the codedb element of the file loaded through document() and
                        // Filter, as in the other code-list checks.
                        a = global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Filter(global::AlviNia.Validation.RT.Call(c2525, "document", new global::System.Collections.Generic.List<object>[] {
                                        global::AlviNia.Validation.RT.S(@"FACTUR-X_EXTENDED_codedb.xml")}), c2525, null), c2525, "child", "name", "codedb", "", null);
                        b = c2525;
                        c = "child";
                        d = "name";
                        e = "cl";
                        f = "";
                        // g and h are one array. The id predicate assigned through h[i] therefore
                        // travels with g into Axis.
                        g = new global::AlviNia.Validation.XFunc[1];
                        h = g;
                        i = 0;
                        // rjz is filled with a delegate over yhn the first time, and reused
                        // afterwards.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjz != null)
                        {
                            j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjz;
                        }
                        else
                        {
                            j = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yhn);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rjz = j;
                        }
                        h[i] = j;
                        // k holds the cl elements whose id is 13.
                        k = global::AlviNia.Validation.RT.Axis(a, b, c, d, e, f, g);
                        l = c2525;
                        m = "child";
                        n = "name";
                        o = "enumeration";
                        p = "";
                        // q and r share one array, so the predicate stored through r[s] filters
                        // the enumeration step.
                        q = new global::AlviNia.Validation.XFunc[1];
                        r = q;
                        s = 0;
                        // rka caches the delegate over yho.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rka != null)
                        {
                            t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rka;
                        }
                        else
                        {
                            t = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yho);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rka = t;
                        }
                        r[s] = t;
                        // u is the EBV of the id-13 list's enumeration children whose value
                        // matches codeValue13.
                        u = global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Axis(k, l, m, n, o, p, q));
                    }
                    else
                    {
                        // An empty codeValue13 passes.
                        u = true;
                    }
                    return global::AlviNia.Validation.RT.B(u);
                }
                /// <summary>
                /// Predicate for the cl step in yhm. It compares the id attribute with RT.I of the
                /// Decimal 13.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhn(global::AlviNia.Validation.EvalContext c2526)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2526), c2526, "attribute", "name", "id", "", null), global::AlviNia.Validation.RT.I(new global::System.Decimal(13L)));
                }
                /// <summary>
                /// Predicate for the enumeration step in yhm. It compares the value attribute with
                /// codeValue13.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yho(global::AlviNia.Validation.EvalContext c2527)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2527), c2527, "attribute", "name", "value", "", null), global::AlviNia.Validation.RT.Var(c2527, "codeValue13"));
                }
                /// <summary>SPECIFIED-PROCURING-PROJECT/ID<br/>Buyer project: ID, optional</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhp(global::AlviNia.Validation.EvalContext c2528)
                {
                    // Selects ram:ID under ram:SpecifiedProcuringProject. That element sits
                    // directly under ApplicableHeaderTradeAgreement, beside SellerTradeParty
                    // rather than inside it.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2528), c2528, "child", "name", "CrossIndustryInvoice", "rsm", null), c2528, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2528, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2528, "child", "name", "SpecifiedProcuringProject", "ram", null), c2528, "child", "name", "ID", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhq(global::AlviNia.Validation.EvalContext c2529)
                {
                    // Reads schemeID of the node at Dot, with no namespace.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2529), c2529, "attribute", "name", "schemeID", "", null);
                }
                /// <summary>ULTIMATE-CUSTOMER-ORDER-REFERENCED-DOCUMENT/ISSUER-ASSIGNED-ID<br/>Buyer order reference: Issuer’s order number.</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhr(global::AlviNia.Validation.EvalContext c2530)
                {
                    // Selects ram:UltimateCustomerOrderReferencedDocument through four child steps
                    // below Root, with no predicate.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2530), c2530, "child", "name", "CrossIndustryInvoice", "rsm", null), c2530, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2530, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2530, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhs(global::AlviNia.Validation.EvalContext c2531)
                {
                    // Builds count(ram:IssuerAssignedID) = 1, so exactly one such child is
                    // required. Example: 0 = 1 and 2 = 1 are both false.
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2531, "count", new global::System.Collections.Generic.List<object>[] {
                                global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2531), c2531, "child", "name", "IssuerAssignedID", "ram", null)}), global::AlviNia.Validation.RT.I(global::System.Decimal.One));
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yht(global::AlviNia.Validation.EvalContext c2532)
                {
                    // Extends the UltimateCustomerOrderReferencedDocument path to its
                    // ram:AttachmentBinaryObject children.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2532), c2532, "child", "name", "CrossIndustryInvoice", "rsm", null), c2532, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2532, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2532, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c2532, "child", "name", "AttachmentBinaryObject", "ram", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhu(global::AlviNia.Validation.EvalContext c2533)
                {
                    // Calls true() with an empty argument array, so the result is the same for any
                    // context node.
                    return global::AlviNia.Validation.RT.Call(c2533, "true", new global::System.Collections.Generic.List<object>[] {});
                }
                /// <summary>BT-12-1 - FORMATTED-ISSUE-DATE-TIME/DATE-TIME-STRING</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhv(global::AlviNia.Validation.EvalContext c2534)
                {
                    // Selects DateTimeString under FormattedIssueDateTime in the
                    // ultimate-customer-order document. The last step uses the "qdt" namespace
                    // argument instead of "ram", and that prefix must match for the step to find
                    // the element.
                    return global::AlviNia.Validation.RT.Union(new global::System.Collections.Generic.List<object>[] {
                            global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Root(c2534), c2534, "child", "name", "CrossIndustryInvoice", "rsm", null), c2534, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2534, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2534, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c2534, "child", "name", "FormattedIssueDateTime", "ram", null), c2534, "child", "name", "DateTimeString", "qdt", null), 
                            global::AlviNia.Validation.RT.Empty()});
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhw(global::AlviNia.Validation.EvalContext c2535)
                {
                    // Reads the unprefixed format attribute of the node at Dot.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2535), c2535, "attribute", "name", "format", "", null);
                }
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhx(global::AlviNia.Validation.EvalContext c2536)
                {
                    // Performs the same format attribute read as yhw, kept as a separate method.
                    return global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2536), c2536, "attribute", "name", "format", "", null);
                }
                /// <summary>Test whether expression argument is valid</summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhy(global::AlviNia.Validation.EvalContext c2537)
                {
                    // Applies the code-list check to codeValue17 and a cl element whose id equals
                    // 17. The predicates yhz and yia are cached in rkl and rkm. When codeValue17
                    // is empty, the string-length comparison with zero holds and u is set to true.
                    bool u;
                    // Negating the empty-length test sends only non-empty values into the codedb
                    // lookup.
                    if (!global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Call(c2537, "string-length", new global::System.Collections.Generic.List<object>[] {
                                    global::AlviNia.Validation.RT.Var(c2537, "codeValue17")}), global::AlviNia.Validation.RT.I(global::System.Decimal.Zero))))
                    {
                        global::System.Collections.Generic.List<object> a;
                        global::AlviNia.Validation.EvalContext b;
                        string c, d, e, f;
                        global::AlviNia.Validation.XFunc[] g;
                        global::AlviNia.Validation.XFunc[] h;
                        int i;
                        global::AlviNia.Validation.XFunc j;
                        global::System.Collections.Generic.List<object> k;
                        global::AlviNia.Validation.EvalContext l;
                        string m, n, o, p;
                        global::AlviNia.Validation.XFunc[] q;
                        global::AlviNia.Validation.XFunc[] r;
                        int s;
                        global::AlviNia.Validation.XFunc t;
                        // a selects the codedb element from the file read through document(), with
                        // a null Filter predicate, before the cl step.
                        a = global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Filter(global::AlviNia.Validation.RT.Call(c2537, "document", new global::System.Collections.Generic.List<object>[] {
                                        global::AlviNia.Validation.RT.S(@"FACTUR-X_EXTENDED_codedb.xml")}), c2537, null), c2537, "child", "name", "codedb", "", null);
                        // The first step's arguments name the child axis and the unprefixed local
                        // name "cl".
                        b = c2537;
                        c = "child";
                        d = "name";
                        e = "cl";
                        f = "";
                        // h aliases g, so the id-17 predicate stored through h[i] is in the array
                        // Axis receives.
                        g = new global::AlviNia.Validation.XFunc[1];
                        h = g;
                        i = 0;
                        // rkl holds the delegate over yhz once it has been created.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rkl != null)
                        {
                            j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rkl;
                        }
                        else
                        {
                            j = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yhz);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rkl = j;
                        }
                        h[i] = j;
                        // k receives the cl elements with id 17.
                        k = global::AlviNia.Validation.RT.Axis(a, b, c, d, e, f, g);
                        // The second step's arguments use the local name "enumeration" with no
                        // namespace.
                        l = c2537;
                        m = "child";
                        n = "name";
                        o = "enumeration";
                        p = "";
                        // r aliases q, so the value predicate stored through r[s] is in place for
                        // the enumeration step.
                        q = new global::AlviNia.Validation.XFunc[1];
                        r = q;
                        s = 0;
                        // rkm is checked and filled the same way, with a delegate over yia.
                        if (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rkm != null)
                        {
                            t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rkm;
                        }
                        else
                        {
                            t = new global::AlviNia.Validation.XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yia);
                            global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rkm = t;
                        }
                        r[s] = t;
                        // u is the EBV of the id-17 list's enumeration children accepted by yia.
                        u = global::AlviNia.Validation.RT.EBV(global::AlviNia.Validation.RT.Axis(k, l, m, n, o, p, q));
                    }
                    else
                    {
                        // An empty codeValue17 passes without any lookup.
                        u = true;
                    }
                    // The bool is returned through RT.B.
                    return global::AlviNia.Validation.RT.B(u);
                }
                /// <summary>
                /// Predicate for the cl step in yhy. It compares the id attribute with RT.I of the
                /// Decimal 17.
                /// </summary>
                [global::System.Runtime.CompilerServices.SpecialName()]
                internal global::System.Collections.Generic.List<object> yhz(global::AlviNia.Validation.EvalContext c2538)
                {
                    return global::AlviNia.Validation.RT.Cmp("=", false, global::AlviNia.Validation.RT.Axis(global::AlviNia.Validation.RT.Dot(c2538), c2538, "attribute", "name", "id", "", null), global::AlviNia.Validation.RT.I(new global::System.Decimal(17L)));
                }
            }
        }
    }
}
#pragma warning restore 1591
