#pragma warning disable 1591

namespace AlviNia.Validation.Rules {
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {
            
            /// <summary>
            /// Compares the count of ram:TotalAllowanceChargeAmount children of the RT.Dot node
            /// with 1 using "&lt;=". With zero or one such child the comparison holds; with two it
            /// does not.
            /// </summary>
            internal System.Collections.Generic.List<object> abdr(EvalContext c4453) {
                return RT.Cmp("<=", false, RT.Call(c4453, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c4453), c4453, "child", "name", "TotalAllowanceChargeAmount", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Builds the absolute chain Root, rsm:CrossIndustryInvoice,
            /// rsm:SupplyChainTradeTransaction, ram:IncludedSupplyChainTradeLineItem,
            /// ram:SpecifiedLineTradeSettlement, ram:SpecifiedTradeSettlementLineMonetarySummation,
            /// ram:AllowanceTotalAmount. Every step passes null as its filter array, so no
            /// predicate narrows the chain.
            /// </summary>
            internal System.Collections.Generic.List<object> abds(EvalContext c4454) {
                // The second union operand is RT.Empty(), so only the chain supplies nodes to the
                // union. The same two-operand shape is used by every chain builder below.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4454), c4454, "child", "name", "CrossIndustryInvoice", "rsm", null), c4454, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4454, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4454, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4454, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c4454, "child", "name", "AllowanceTotalAmount", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the currencyID attribute of the RT.Dot node. The same selector appears in
            /// abdv, abdx, abdz, abef, abel and abeq, each placed right after one of the amount
            /// builders.
            /// </summary>
            internal System.Collections.Generic.List<object> abdt(EvalContext c4455) {
                return RT.Axis(RT.Dot(c4455), c4455, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Same seven-step chain as abds, ending at ram:ChargeTotalAmount instead of
            /// AllowanceTotalAmount.
            /// </summary>
            internal System.Collections.Generic.List<object> abdu(EvalContext c4456) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4456), c4456, "child", "name", "CrossIndustryInvoice", "rsm", null), c4456, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4456, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4456, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4456, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c4456, "child", "name", "ChargeTotalAmount", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads currencyID from the RT.Dot node, in the same way as abdt.
            /// </summary>
            internal System.Collections.Generic.List<object> abdv(EvalContext c4457) {
                return RT.Axis(RT.Dot(c4457), c4457, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Same chain as abds, ending at ram:GrandTotalAmount.
            /// </summary>
            internal System.Collections.Generic.List<object> abdw(EvalContext c4458) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4458), c4458, "child", "name", "CrossIndustryInvoice", "rsm", null), c4458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4458, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4458, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4458, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c4458, "child", "name", "GrandTotalAmount", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads currencyID from the RT.Dot node, in the same way as abdt.
            /// </summary>
            internal System.Collections.Generic.List<object> abdx(EvalContext c4459) {
                return RT.Axis(RT.Dot(c4459), c4459, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Same chain as abds, ending at ram:LineTotalAmount.
            /// </summary>
            internal System.Collections.Generic.List<object> abdy(EvalContext c4460) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4460), c4460, "child", "name", "CrossIndustryInvoice", "rsm", null), c4460, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4460, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4460, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4460, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c4460, "child", "name", "LineTotalAmount", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads currencyID from the RT.Dot node, in the same way as abdt.
            /// </summary>
            internal System.Collections.Generic.List<object> abdz(EvalContext c4461) {
                return RT.Axis(RT.Dot(c4461), c4461, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Builds the TaxTotalAmount step under each line monetary summation with abeb as its
            /// single filter, then unions it with an empty operand. Each argument of that last step
            /// is staged in its own local before the one call, so the order of the assignments
            /// matters.
            /// </summary>
            internal System.Collections.Generic.List<object> abea(EvalContext c4462) {
                System.Collections.Generic.List<object>[] a;
                System.Collections.Generic.List<object>[] b;
                int c;
                System.Collections.Generic.List<object> d;
                EvalContext e;
                string f;
                string g;
                string h;
                string i;
                XFunc[] j;
                XFunc[] k;
                int l;
                XFunc m;
                // a has two slots: slot 0 takes the filtered TaxTotalAmount step and slot 1 the
                // empty operand. b is the same array, so writing b[c] with c = 0 fills a[0].
                a = new System.Collections.Generic.List<object>[2];
                b = a;
                c = 0;
                // d is the chain from the root down to
                // SpecifiedTradeSettlementLineMonetarySummation. The ram:TaxTotalAmount child step
                // is applied to it further down, together with the filter.
                d = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4462), c4462, "child", "name", "CrossIndustryInvoice", "rsm", null), c4462, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4462, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4462, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4462, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                e = c4462;
                f = "child";
                g = "name";
                h = "TaxTotalAmount";
                i = "ram";
                // j holds the single filter delegate for the TaxTotalAmount step. k is the same
                // array, so the store into k[l] with l = 0 is what the step call later reads from
                // j.
                j = new XFunc[1];
                k = j;
                l = 0;
                // The first call wraps nps.abeb in an XFunc and stores it in the static uhs field.
                // Later calls find uhs set and reuse that delegate instead of allocating a new
                // one.
                if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhs != null)) {
                    m = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhs;
                }
                else {
                    m = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abeb);
                    global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhs = m;
                }
                // This store has to come before the step call. Placed after it, j would still hold
                // its default null in slot 0 when passed.
                k[l] = m;
                b[c] = RT.Axis(d, e, f, g, h, i, j);
                // Slot 1 has to be set before RT.Union reads a; otherwise the union would receive
                // a null entry.
                a[1] = RT.Empty();
                return RT.Union(a);
            }
            
            /// <summary>
            /// Filter used by abea. It returns true only when the current node's currencyID matches
            /// neither the header InvoiceCurrencyCode nor the header TaxCurrencyCode. Example:
            /// currencyID GBP with invoice EUR and tax USD gives true. With currencyID USD and tax
            /// USD, the second test fails and the result is false.
            /// </summary>
            internal System.Collections.Generic.List<object> abeb(EvalContext c4463) {
                bool a;
                // Both header codes are reached by an absolute chain from the root through
                // ApplicableHeaderTradeSettlement, not relative to the amount being filtered.
                if (RT.EBV(RT.Call(c4463, "not", new System.Collections.Generic.List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Dot(c4463), c4463, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4463), c4463, "child", "name", "CrossIndustryInvoice", "rsm", null), c4463, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4463, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4463, "child", "name", "InvoiceCurrencyCode", "ram", null))}))) {
                    // This tax-currency test runs only after the not(...) around the
                    // invoice-currency comparison has come out true.
                    a = RT.EBV(RT.Call(c4463, "not", new System.Collections.Generic.List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Dot(c4463), c4463, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4463), c4463, "child", "name", "CrossIndustryInvoice", "rsm", null), c4463, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4463, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4463, "child", "name", "TaxCurrencyCode", "ram", null))}));
                }
                else {
                    // When the currencyID already equals the invoice currency, the tax-currency
                    // comparison is skipped and the filter yields false.
                    a = false;
                }
                // The C# bool is wrapped back into the List<object> form that every function here
                // returns.
                return RT.B(a);
            }
            
            /// <summary>
            /// Returns the result of calling the function named true with an empty argument array;
            /// nothing from the current node is passed as an argument.
            /// </summary>
            internal System.Collections.Generic.List<object> abec(EvalContext c4464) {
                return RT.Call(c4464, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Same staging as abea, selecting TaxTotalAmount under each line monetary summation
            /// but filtered by abee instead of abeb.
            /// </summary>
            internal System.Collections.Generic.List<object> abed(EvalContext c4465) {
                System.Collections.Generic.List<object>[] a;
                System.Collections.Generic.List<object>[] b;
                int c;
                System.Collections.Generic.List<object> d;
                EvalContext e;
                string f;
                string g;
                string h;
                string i;
                XFunc[] j;
                XFunc[] k;
                int l;
                XFunc m;
                a = new System.Collections.Generic.List<object>[2];
                b = a;
                c = 0;
                d = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4465), c4465, "child", "name", "CrossIndustryInvoice", "rsm", null), c4465, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4465, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4465, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4465, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                e = c4465;
                f = "child";
                g = "name";
                h = "TaxTotalAmount";
                i = "ram";
                j = new XFunc[1];
                k = j;
                l = 0;
                // The first call builds the abee delegate and stores it in uhv; later calls reuse
                // it.
                if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhv != null)) {
                    m = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhv;
                }
                else {
                    m = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abee);
                    global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhv = m;
                }
                // The filter must be in j before the step call below reads it.
                k[l] = m;
                b[c] = RT.Axis(d, e, f, g, h, i, j);
                a[1] = RT.Empty();
                return RT.Union(a);
            }
            
            /// <summary>
            /// Filter for abed: compares the current node's currencyID with the header
            /// InvoiceCurrencyCode using "=". Together with abeb (neither code) and abek
            /// (TaxCurrencyCode), the three filters cover the invoice-currency, tax-currency and
            /// other-currency cases.
            /// </summary>
            internal System.Collections.Generic.List<object> abee(EvalContext c4466) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4466), c4466, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4466), c4466, "child", "name", "CrossIndustryInvoice", "rsm", null), c4466, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4466, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4466, "child", "name", "InvoiceCurrencyCode", "ram", null));
            }
            
            /// <summary>
            /// Reads currencyID from the RT.Dot node, in the same way as abdt.
            /// </summary>
            internal System.Collections.Generic.List<object> abef(EvalContext c4467) {
                return RT.Axis(RT.Dot(c4467), c4467, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Code-list check for the variable codeValue31. When its string length compares equal
            /// to 0, the method returns true without opening the code document. Otherwise it walks
            /// codedb, then cl filtered by abeh (id 31), then enumeration filtered by abei (value
            /// equal to codeValue31). Example: an empty codeValue31 gives true. A value that
            /// appears as an enumeration under cl id 31 gives a non-empty selection.
            /// </summary>
            internal System.Collections.Generic.List<object> abeg(EvalContext c4468) {
                bool u;
                // The test is written as != true, so any outcome of the length comparison other
                // than a clear true goes to the lookup branch.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4468, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c4468, "codeValue31")}), RT.I(0M))) != true)) {
                    System.Collections.Generic.List<object> a;
                    EvalContext b;
                    string c;
                    string d;
                    string e;
                    string f;
                    XFunc[] g;
                    XFunc[] h;
                    int i;
                    XFunc j;
                    System.Collections.Generic.List<object> k;
                    EvalContext l;
                    string m;
                    string n;
                    string o;
                    string p;
                    XFunc[] q;
                    XFunc[] r;
                    int s;
                    XFunc t;
                    // a is the codedb element of the document loaded by name. The document call
                    // result goes through RT.Filter with null as its third argument before the
                    // child step.
                    a = RT.Axis(RT.Filter(RT.Call(c4468, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4468, null), c4468, "child", "name", "codedb", "", null);
                    b = c4468;
                    c = "child";
                    d = "name";
                    e = "cl";
                    f = "";
                    // g carries the single cl filter. h aliases g, so the delegate stored through
                    // h[i] with i = 0 is what the cl step receives.
                    g = new XFunc[1];
                    h = g;
                    i = 0;
                    // uhy caches the abeh delegate, which is built on first use and reused
                    // afterwards.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhy != null)) {
                        j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhy;
                    }
                    else {
                        j = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abeh);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhy = j;
                    }
                    h[i] = j;
                    // k holds the cl elements that passed abeh; the enumeration step below starts
                    // from them.
                    k = RT.Axis(a, b, c, d, e, f, g);
                    l = c4468;
                    m = "child";
                    n = "name";
                    o = "enumeration";
                    p = "";
                    q = new XFunc[1];
                    r = q;
                    s = 0;
                    // uhz caches the abei delegate in the same build-once way.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhz != null)) {
                        t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhz;
                    }
                    else {
                        t = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abei);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uhz = t;
                    }
                    r[s] = t;
                    // On this branch the result is RT.EBV of the enumeration selection, so the
                    // code-list lookup decides the outcome, not the length test.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // An empty codeValue31 is accepted: the method returns true without any
                    // lookup.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for abeg: keeps code lists whose id attribute compares equal to RT.I(31M).
            /// </summary>
            internal System.Collections.Generic.List<object> abeh(EvalContext c4469) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4469), c4469, "attribute", "name", "id", "", null), RT.I(31M));
            }
            
            /// <summary>
            /// enumeration filter for abeg: compares the value attribute with the codeValue31
            /// variable read from the context by name.
            /// </summary>
            internal System.Collections.Generic.List<object> abei(EvalContext c4470) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4470), c4470, "attribute", "name", "value", "", null), RT.Var(c4470, "codeValue31"));
            }
            
            /// <summary>
            /// Same staging as abea, selecting TaxTotalAmount under each line monetary summation
            /// filtered by abek.
            /// </summary>
            internal System.Collections.Generic.List<object> abej(EvalContext c4471) {
                System.Collections.Generic.List<object>[] a;
                System.Collections.Generic.List<object>[] b;
                int c;
                System.Collections.Generic.List<object> d;
                EvalContext e;
                string f;
                string g;
                string h;
                string i;
                XFunc[] j;
                XFunc[] k;
                int l;
                XFunc m;
                a = new System.Collections.Generic.List<object>[2];
                b = a;
                c = 0;
                d = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4471), c4471, "child", "name", "CrossIndustryInvoice", "rsm", null), c4471, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4471, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4471, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4471, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                e = c4471;
                f = "child";
                g = "name";
                h = "TaxTotalAmount";
                i = "ram";
                j = new XFunc[1];
                k = j;
                l = 0;
                // uib caches the abek delegate, created on the first call.
                if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uib != null)) {
                    m = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uib;
                }
                else {
                    m = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abek);
                    global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uib = m;
                }
                // The filter must be in j before the step call reads it.
                k[l] = m;
                b[c] = RT.Axis(d, e, f, g, h, i, j);
                a[1] = RT.Empty();
                return RT.Union(a);
            }
            
            /// <summary>
            /// Filter for abej: compares the current node's currencyID with the header
            /// TaxCurrencyCode using "=".
            /// </summary>
            internal System.Collections.Generic.List<object> abek(EvalContext c4472) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4472), c4472, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4472), c4472, "child", "name", "CrossIndustryInvoice", "rsm", null), c4472, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4472, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4472, "child", "name", "TaxCurrencyCode", "ram", null));
            }
            
            /// <summary>
            /// Reads currencyID from the RT.Dot node, in the same way as abdt.
            /// </summary>
            internal System.Collections.Generic.List<object> abel(EvalContext c4473) {
                return RT.Axis(RT.Dot(c4473), c4473, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Same code-list check as abeg, but for codeValue32. It uses cl filter aben (id 32)
            /// and enumeration filter abeo, cached in uif and uig. An empty codeValue32 returns
            /// true.
            /// </summary>
            internal System.Collections.Generic.List<object> abem(EvalContext c4474) {
                bool u;
                // As in abeg, any length outcome other than a clear true leads to the lookup.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4474, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c4474, "codeValue32")}), RT.I(0M))) != true)) {
                    System.Collections.Generic.List<object> a;
                    EvalContext b;
                    string c;
                    string d;
                    string e;
                    string f;
                    XFunc[] g;
                    XFunc[] h;
                    int i;
                    XFunc j;
                    System.Collections.Generic.List<object> k;
                    EvalContext l;
                    string m;
                    string n;
                    string o;
                    string p;
                    XFunc[] q;
                    XFunc[] r;
                    int s;
                    XFunc t;
                    // Loads the same named code document as abeg and steps to its codedb element.
                    a = RT.Axis(RT.Filter(RT.Call(c4474, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4474, null), c4474, "child", "name", "codedb", "", null);
                    b = c4474;
                    c = "child";
                    d = "name";
                    e = "cl";
                    f = "";
                    g = new XFunc[1];
                    h = g;
                    i = 0;
                    // uif holds the aben delegate once built.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uif != null)) {
                        j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uif;
                    }
                    else {
                        j = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.aben);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uif = j;
                    }
                    h[i] = j;
                    k = RT.Axis(a, b, c, d, e, f, g);
                    l = c4474;
                    m = "child";
                    n = "name";
                    o = "enumeration";
                    p = "";
                    q = new XFunc[1];
                    r = q;
                    s = 0;
                    // uig holds the abeo delegate once built.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uig != null)) {
                        t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uig;
                    }
                    else {
                        t = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abeo);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uig = t;
                    }
                    r[s] = t;
                    // The enumeration selection's RT.EBV value decides the result on this branch.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // An empty codeValue32 skips the lookup and passes.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for abem: id attribute compared with RT.I(32M).
            /// </summary>
            internal System.Collections.Generic.List<object> aben(EvalContext c4475) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4475), c4475, "attribute", "name", "id", "", null), RT.I(32M));
            }
            
            /// <summary>
            /// enumeration filter for abem: the value attribute compared with the codeValue32
            /// variable.
            /// </summary>
            internal System.Collections.Generic.List<object> abeo(EvalContext c4476) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4476), c4476, "attribute", "name", "value", "", null), RT.Var(c4476, "codeValue32"));
            }
            
            /// <summary>
            /// Same chain as abds, ending at ram:TotalAllowanceChargeAmount, the element whose
            /// count abdr compares with 1.
            /// </summary>
            internal System.Collections.Generic.List<object> abep(EvalContext c4477) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4477), c4477, "child", "name", "CrossIndustryInvoice", "rsm", null), c4477, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4477, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4477, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4477, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c4477, "child", "name", "TotalAllowanceChargeAmount", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads currencyID from the RT.Dot node, in the same way as abdt.
            /// </summary>
            internal System.Collections.Generic.List<object> abeq(EvalContext c4478) {
                return RT.Axis(RT.Dot(c4478), c4478, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// This chain is one step shorter than the settlement builders: it goes from each line
            /// item straight to ram:SpecifiedTradeProduct.
            /// </summary>
            internal System.Collections.Generic.List<object> aber(EvalContext c4479) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4479), c4479, "child", "name", "CrossIndustryInvoice", "rsm", null), c4479, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4479, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4479, "child", "name", "SpecifiedTradeProduct", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Requires exactly one ram:Name child: the count is compared with 1 using "=". Zero
            /// Name children and two Name children both fail.
            /// </summary>
            internal System.Collections.Generic.List<object> abes(EvalContext c4480) {
                return RT.Cmp("=", false, RT.Call(c4480, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c4480), c4480, "child", "name", "Name", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Allows at most one ram:Description child under the current node: zero or one pass,
            /// two fail.
            /// </summary>
            internal System.Collections.Generic.List<object> abet(EvalContext c4481) {
                return RT.Cmp("<=", false, RT.Call(c4481, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c4481), c4481, "child", "name", "Description", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Extends the product chain by one step to ram:ApplicableProductCharacteristic.
            /// </summary>
            internal System.Collections.Generic.List<object> abeu(EvalContext c4482) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4482), c4482, "child", "name", "CrossIndustryInvoice", "rsm", null), c4482, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4482, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4482, "child", "name", "SpecifiedTradeProduct", "ram", null), c4482, "child", "name", "ApplicableProductCharacteristic", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Same at-most-one Description count as abet, applied to whatever node is current when
            /// this function runs.
            /// </summary>
            internal System.Collections.Generic.List<object> abev(EvalContext c4483) {
                return RT.Cmp("<=", false, RT.Call(c4483, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c4483), c4483, "child", "name", "Description", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Allows at most one ram:Value child under the current node.
            /// </summary>
            internal System.Collections.Generic.List<object> abew(EvalContext c4484) {
                return RT.Cmp("<=", false, RT.Call(c4484, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c4484), c4484, "child", "name", "Value", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Extends the characteristic chain to ram:TypeCode.
            /// </summary>
            internal System.Collections.Generic.List<object> abex(EvalContext c4485) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4485), c4485, "child", "name", "CrossIndustryInvoice", "rsm", null), c4485, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4485, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4485, "child", "name", "SpecifiedTradeProduct", "ram", null), c4485, "child", "name", "ApplicableProductCharacteristic", "ram", null), c4485, "child", "name", "TypeCode", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the listID attribute of the RT.Dot node.
            /// </summary>
            internal System.Collections.Generic.List<object> abey(EvalContext c4486) {
                return RT.Axis(RT.Dot(c4486), c4486, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Reads the listVersionID attribute of the RT.Dot node.
            /// </summary>
            internal System.Collections.Generic.List<object> abez(EvalContext c4487) {
                return RT.Axis(RT.Dot(c4487), c4487, "attribute", "name", "listVersionID", "", null);
            }
            
            /// <summary>
            /// Product chain ending at ram:BatchID.
            /// </summary>
            internal System.Collections.Generic.List<object> abfa(EvalContext c4488) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4488), c4488, "child", "name", "CrossIndustryInvoice", "rsm", null), c4488, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4488, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4488, "child", "name", "SpecifiedTradeProduct", "ram", null), c4488, "child", "name", "BatchID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the RT.Dot node.
            /// </summary>
            internal System.Collections.Generic.List<object> abfb(EvalContext c4489) {
                return RT.Axis(RT.Dot(c4489), c4489, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Product chain ending at ram:BuyerAssignedID.
            /// </summary>
            internal System.Collections.Generic.List<object> abfc(EvalContext c4490) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4490), c4490, "child", "name", "CrossIndustryInvoice", "rsm", null), c4490, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4490, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4490, "child", "name", "SpecifiedTradeProduct", "ram", null), c4490, "child", "name", "BuyerAssignedID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads schemeID from the RT.Dot node, in the same way as abfb.
            /// </summary>
            internal System.Collections.Generic.List<object> abfd(EvalContext c4491) {
                return RT.Axis(RT.Dot(c4491), c4491, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Product chain ending at ram:DesignatedProductClassification.
            /// </summary>
            internal System.Collections.Generic.List<object> abfe(EvalContext c4492) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4492), c4492, "child", "name", "CrossIndustryInvoice", "rsm", null), c4492, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4492, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4492, "child", "name", "SpecifiedTradeProduct", "ram", null), c4492, "child", "name", "DesignatedProductClassification", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Allows at most one ram:ClassName child under the current node.
            /// </summary>
            internal System.Collections.Generic.List<object> abff(EvalContext c4493) {
                return RT.Cmp("<=", false, RT.Call(c4493, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c4493), c4493, "child", "name", "ClassName", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Classification chain extended to ram:ClassCode.
            /// </summary>
            internal System.Collections.Generic.List<object> abfg(EvalContext c4494) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4494), c4494, "child", "name", "CrossIndustryInvoice", "rsm", null), c4494, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4494, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4494, "child", "name", "SpecifiedTradeProduct", "ram", null), c4494, "child", "name", "DesignatedProductClassification", "ram", null), c4494, "child", "name", "ClassCode", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the listID attribute of the RT.Dot node.
            /// </summary>
            internal System.Collections.Generic.List<object> abfh(EvalContext c4495) {
                return RT.Axis(RT.Dot(c4495), c4495, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Same listID selector as abfh.
            /// </summary>
            internal System.Collections.Generic.List<object> abfi(EvalContext c4496) {
                return RT.Axis(RT.Dot(c4496), c4496, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Code-list check for the variable codeValue9. It uses cl filter abfk (id 9) and
            /// enumeration filter abfl, cached in ujc and ujd. An empty codeValue9 returns true;
            /// otherwise the lookup selection decides the result.
            /// </summary>
            internal System.Collections.Generic.List<object> abfj(EvalContext c4497) {
                bool u;
                // Any length outcome other than a clear true goes to the lookup.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4497, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c4497, "codeValue9")}), RT.I(0M))) != true)) {
                    System.Collections.Generic.List<object> a;
                    EvalContext b;
                    string c;
                    string d;
                    string e;
                    string f;
                    XFunc[] g;
                    XFunc[] h;
                    int i;
                    XFunc j;
                    System.Collections.Generic.List<object> k;
                    EvalContext l;
                    string m;
                    string n;
                    string o;
                    string p;
                    XFunc[] q;
                    XFunc[] r;
                    int s;
                    XFunc t;
                    // Steps from the named code document to its codedb element, as in abeg.
                    a = RT.Axis(RT.Filter(RT.Call(c4497, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4497, null), c4497, "child", "name", "codedb", "", null);
                    b = c4497;
                    c = "child";
                    d = "name";
                    e = "cl";
                    f = "";
                    g = new XFunc[1];
                    h = g;
                    i = 0;
                    // ujc holds the abfk delegate once built.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujc != null)) {
                        j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujc;
                    }
                    else {
                        j = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abfk);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujc = j;
                    }
                    h[i] = j;
                    k = RT.Axis(a, b, c, d, e, f, g);
                    l = c4497;
                    m = "child";
                    n = "name";
                    o = "enumeration";
                    p = "";
                    q = new XFunc[1];
                    r = q;
                    s = 0;
                    // ujd holds the abfl delegate once built.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujd != null)) {
                        t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujd;
                    }
                    else {
                        t = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abfl);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujd = t;
                    }
                    r[s] = t;
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // An empty codeValue9 passes without a lookup.
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl filter for abfj: id attribute compared with RT.I(9M).
            /// </summary>
            internal System.Collections.Generic.List<object> abfk(EvalContext c4498) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4498), c4498, "attribute", "name", "id", "", null), RT.I(9M));
            }
            
            /// <summary>
            /// enumeration filter for abfj: the value attribute compared with the codeValue9
            /// variable.
            /// </summary>
            internal System.Collections.Generic.List<object> abfl(EvalContext c4499) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4499), c4499, "attribute", "name", "value", "", null), RT.Var(c4499, "codeValue9"));
            }
            
            /// <summary>
            /// Product chain ending at ram:GlobalID.
            /// </summary>
            internal System.Collections.Generic.List<object> abfm(EvalContext c4500) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4500), c4500, "child", "name", "CrossIndustryInvoice", "rsm", null), c4500, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4500, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4500, "child", "name", "SpecifiedTradeProduct", "ram", null), c4500, "child", "name", "GlobalID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the RT.Dot node.
            /// </summary>
            internal System.Collections.Generic.List<object> abfn(EvalContext c4501) {
                return RT.Axis(RT.Dot(c4501), c4501, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same schemeID selector as abfn.
            /// </summary>
            internal System.Collections.Generic.List<object> abfo(EvalContext c4502) {
                return RT.Axis(RT.Dot(c4502), c4502, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list check for the variable codeValue8. It uses cl filter abfq and enumeration
            /// filter abfr, reached through nps and cached in uji and ujj. An empty codeValue8
            /// returns true.
            /// </summary>
            internal System.Collections.Generic.List<object> abfp(EvalContext c4503) {
                bool u;
                // Any length outcome other than a clear true goes to the lookup.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4503, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c4503, "codeValue8")}), RT.I(0M))) != true)) {
                    System.Collections.Generic.List<object> a;
                    EvalContext b;
                    string c;
                    string d;
                    string e;
                    string f;
                    XFunc[] g;
                    XFunc[] h;
                    int i;
                    XFunc j;
                    System.Collections.Generic.List<object> k;
                    EvalContext l;
                    string m;
                    string n;
                    string o;
                    string p;
                    XFunc[] q;
                    XFunc[] r;
                    int s;
                    XFunc t;
                    // Steps from the named code document to its codedb element.
                    a = RT.Axis(RT.Filter(RT.Call(c4503, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4503, null), c4503, "child", "name", "codedb", "", null);
                    b = c4503;
                    c = "child";
                    d = "name";
                    e = "cl";
                    f = "";
                    g = new XFunc[1];
                    h = g;
                    i = 0;
                    // uji holds the abfq delegate once built.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uji != null)) {
                        j = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uji;
                    }
                    else {
                        j = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abfq);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.uji = j;
                    }
                    h[i] = j;
                    k = RT.Axis(a, b, c, d, e, f, g);
                    l = c4503;
                    m = "child";
                    n = "name";
                    o = "enumeration";
                    p = "";
                    q = new XFunc[1];
                    r = q;
                    s = 0;
                    // ujj holds the abfr delegate once built.
                    if ((global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujj != null)) {
                        t = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujj;
                    }
                    else {
                        t = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.abfr);
                        global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ujj = t;
                    }
                    r[s] = t;
                    // The enumeration selection's RT.EBV value decides the result on this branch.
                    u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
                }
                else {
                    // An empty codeValue8 passes without a lookup.
                    u = true;
                }
                return RT.B(u);
            }
        }
    }
}
