/*
 * Evaluates invoice line items for the FX_EXTENDED rule set, inside its nested ft class. Path
 * selectors start at RT.Root and walk through CrossIndustryInvoice, SupplyChainTradeTransaction
 * and IncludedSupplyChainTradeLineItem down to the seller order reference, ultimate customer order
 * reference and line delivery elements. Attribute selectors read format, schemeID or unitCode from
 * the context node, alongside constant conditions, one count test and several code-list checks.
 * Each code-list check reads a value bound as codeValue3, codeValue15 or codeValue17, accepts it
 * when it is empty, and otherwise looks for a matching enumeration entry in a cl element of the
 * code database file. Every method takes an EvalContext and returns a List<object>. The only state
 * they write is a set of static ft fields that cache the filter delegates of the code-list checks
 * after their first use.
 */
namespace AlviNia.Validation.Rules {
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
            /// <summary>
            /// Selects the DateTimeString under FormattedIssueDateTime of each line's
            /// SellerOrderReferencedDocument by nesting seven child steps on RT.Root(c4023):
            /// rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction,
            /// ram:IncludedSupplyChainTradeLineItem, ram:SpecifiedLineTradeAgreement,
            /// ram:SellerOrderReferencedDocument, ram:FormattedIssueDateTime and
            /// qdt:DateTimeString. The innermost call runs first, so each step gets the list
            /// produced by the step before it. Unlike the attribute selectors, it starts from
            /// RT.Root rather than RT.Dot.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aand(EvalContext c4023) {
                // The final step uses the qdt prefix, while the delivery path in aaor uses udt for
                // the same local name DateTimeString. Making the two prefixes match would change
                // which elements are selected. The path list is the first of the two lists passed
                // to RT.Union, and RT.Empty() is the second.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4023), c4023, "child", "name", "CrossIndustryInvoice", "rsm", null), c4023, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4023, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4023, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4023, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4023, "child", "name", "FormattedIssueDateTime", "ram", null), c4023, "child", "name", "DateTimeString", "qdt", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the attribute named format from the context node given by RT.Dot(c4024),
            /// passing an empty prefix string and no predicates.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aane(EvalContext c4024) {
                return RT.Axis(RT.Dot(c4024), c4024, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Makes the same selection as aane, the format attribute of the context node. Because
            /// the two are separate methods, an edit to one does not carry over to the other.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanf(EvalContext c4025) {
                return RT.Axis(RT.Dot(c4025), c4025, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Checks codeValue17 against the code database. An empty value passes outright, and a
            /// non-empty value passes only as RT.EBV judges the enumeration entries that survive
            /// both filters. Worked case: if codeValue17 is bound to an empty string, string-length
            /// gives 0 and the comparison with 0 holds, so the outer test fails. valid is then set
            /// to true without the code database being requested.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aang(EvalContext c4026) {
                // valid is assigned on both branches, and RT.B turns it into the returned list at
                // the end.
                bool valid;
                // The lookup runs only when the length comparison with 0 is false. The variable
                // must already be bound in c4026 under the name codeValue17, because this method
                // reads it but never sets it.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4026, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c4026, "codeValue17")}), RT.I(0))) == false)) {
                    // The code database file is requested through the function named document on
                    // every call that reaches this branch, and the codedb child is taken as the
                    // starting point. Only the filter delegates are cached in ft fields, not the
                    // selected nodes.
                    System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4026, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4026, null), c4026, "child", "name", "codedb", "", null);
                    EvalContext listContext = c4026;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    // The predicate array has a single slot and starts with null. That slot is
                    // filled below with either a freshly built or a cached delegate.
                    XFunc[] listPredicates = new XFunc[] {
                            null};
                    // listSlots refers to the same array object as listPredicates, so writing
                    // through listSlots is what places the filter into the array handed to
                    // RT.Axis.
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listFilter;
                    // tqu is a static field of ft. A call that finds it null wraps nps.aanh in a
                    // new XFunc and stores it there, and calls that find it set reuse the stored
                    // delegate.
                    if ((FX_EXTENDED.ft.tqu == null)) {
                        listFilter = new XFunc(FX_EXTENDED.ft.nps.aanh);
                        FX_EXTENDED.ft.tqu = listFilter;
                    }
                    else {
                        listFilter = FX_EXTENDED.ft.tqu;
                    }
                    // This assignment must come before the RT.Axis call that reads listPredicates;
                    // otherwise that call receives the slot still holding null.
                    listSlots[listIndex] = listFilter;
                    // Selects the cl children of codedb together with the filter stored in the
                    // slot, and the resulting codeLists is the input for the enumeration step.
                    System.Collections.Generic.List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext enumContext = c4026;
                    string enumAxis = "child";
                    string enumTest = "name";
                    string enumName = "enumeration";
                    string enumPrefix = "";
                    // The enumeration step repeats the one-slot pattern: enumPredicates starts
                    // with null and is filled through its alias enumSlots.
                    XFunc[] enumPredicates = new XFunc[] {
                            null};
                    XFunc[] enumSlots = enumPredicates;
                    int enumIndex = 0;
                    XFunc enumFilter;
                    // tqv caches the delegate bound to nps.aani in the same way that tqu caches
                    // the list filter. Each of the two fields is filled on the first call that
                    // finds it null.
                    if ((FX_EXTENDED.ft.tqv == null)) {
                        enumFilter = new XFunc(FX_EXTENDED.ft.nps.aani);
                        FX_EXTENDED.ft.tqv = enumFilter;
                    }
                    else {
                        enumFilter = FX_EXTENDED.ft.tqv;
                    }
                    enumSlots[enumIndex] = enumFilter;
                    // valid is RT.EBV of the enumeration children of codeLists taken with the
                    // value filter. The outcome therefore turns only on what those filtered
                    // entries yield under RT.EBV.
                    valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
                }
                else {
                    // Reached when codeValue17 has length 0, so this check never fails for an
                    // empty value.
                    valid = true;
                }
                return RT.B(valid);
            }
            
            /// <summary>
            /// Tests whether the id attribute of the context node equals the integer 17, using
            /// RT.Cmp with the "=" operator and false as its second argument.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanh(EvalContext c4027) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4027), c4027, "attribute", "name", "id", "", null), RT.I(17));
            }
            
            /// <summary>
            /// Tests whether the value attribute of the context node equals the variable
            /// codeValue17 read from c4028. Because the value comes through the context rather than
            /// a parameter, the binding must be visible in the context the filter is run with.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aani(EvalContext c4028) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4028), c4028, "attribute", "name", "value", "", null), RT.Var(c4028, "codeValue17"));
            }
            
            /// <summary>
            /// Selects IssuerAssignedID under each line's SellerOrderReferencedDocument, using six
            /// child steps from RT.Root; this path stops one level higher than the date path in
            /// aand.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanj(EvalContext c4029) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4029), c4029, "child", "name", "CrossIndustryInvoice", "rsm", null), c4029, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4029, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4029, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4029, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4029, "child", "name", "IssuerAssignedID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node, the same selection that aanm
            /// makes.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aank(EvalContext c4030) {
                return RT.Axis(RT.Dot(c4030), c4030, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects LineID under each line's SellerOrderReferencedDocument, following the same
            /// six-step chain as aanj with only the last name changed.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanl(EvalContext c4031) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4031), c4031, "child", "name", "CrossIndustryInvoice", "rsm", null), c4031, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4031, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4031, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4031, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4031, "child", "name", "LineID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node, the same selection that aank
            /// makes.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanm(EvalContext c4032) {
                return RT.Axis(RT.Dot(c4032), c4032, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the ram:Name children of each line's SellerOrderReferencedDocument,
            /// following the same six-step chain as the other seller order selectors.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aann(EvalContext c4033) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4033), c4033, "child", "name", "CrossIndustryInvoice", "rsm", null), c4033, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4033, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4033, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4033, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4033, "child", "name", "Name", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Returns the result of calling the function named true with an empty argument array.
            /// Nothing from c4034 except the call itself is used, so the outcome does not depend on
            /// the context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aano(EvalContext c4034) {
                return RT.Call(c4034, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects ReferenceTypeCode under each line's SellerOrderReferencedDocument.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanp(EvalContext c4035) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4035), c4035, "child", "name", "CrossIndustryInvoice", "rsm", null), c4035, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4035, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4035, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4035, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4035, "child", "name", "ReferenceTypeCode", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the same constant call as aano, with no arguments and no reference to the
            /// context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanq(EvalContext c4036) {
                return RT.Call(c4036, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects TypeCode under each line's SellerOrderReferencedDocument; the last step asks
            /// for ram:TypeCode, which is a different name from ReferenceTypeCode in aanp.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanr(EvalContext c4037) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4037), c4037, "child", "name", "CrossIndustryInvoice", "rsm", null), c4037, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4037, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4037, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4037, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4037, "child", "name", "TypeCode", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the same constant call to the function named true, with an empty argument
            /// array.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aans(EvalContext c4038) {
                return RT.Call(c4038, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects URIID under each line's SellerOrderReferencedDocument, the last of the
            /// seller order child elements selected here.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aant(EvalContext c4039) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4039), c4039, "child", "name", "CrossIndustryInvoice", "rsm", null), c4039, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4039, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4039, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4039, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4039, "child", "name", "URIID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the same constant call to the function named true as the others in this class.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanu(EvalContext c4040) {
                return RT.Call(c4040, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// From here the same set of selectors is repeated for
            /// UltimateCustomerOrderReferencedDocument in place of SellerOrderReferencedDocument.
            /// This one starts the set by selecting AttachmentBinaryObject, an element that has no
            /// seller order selector here.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanv(EvalContext c4041) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4041), c4041, "child", "name", "CrossIndustryInvoice", "rsm", null), c4041, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4041, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4041, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4041, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4041, "child", "name", "AttachmentBinaryObject", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the constant call to the function named true with no arguments.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanw(EvalContext c4042) {
                return RT.Call(c4042, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Makes the same seven-step date path as aand, but through
            /// UltimateCustomerOrderReferencedDocument; it also ends in qdt:DateTimeString.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanx(EvalContext c4043) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4043), c4043, "child", "name", "CrossIndustryInvoice", "rsm", null), c4043, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4043, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4043, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4043, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4043, "child", "name", "FormattedIssueDateTime", "ram", null), c4043, "child", "name", "DateTimeString", "qdt", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the format attribute of the context node, the same selection as aane.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aany(EvalContext c4044) {
                return RT.Axis(RT.Dot(c4044), c4044, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Makes the same format attribute selection as aany.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aanz(EvalContext c4045) {
                return RT.Axis(RT.Dot(c4045), c4045, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Runs the same codeValue17 check as aang: an empty value passes, and a non-empty
            /// value is looked up in the cl elements of codedb through two filters. It keeps its
            /// own cache fields, tro and trp, so the two copies of the check must be kept in step
            /// if the lookup is changed.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoa(EvalContext c4046) {
                bool valid;
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4046, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c4046, "codeValue17")}), RT.I(0))) == false)) {
                    System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4046, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4046, null), c4046, "child", "name", "codedb", "", null);
                    EvalContext listContext = c4046;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[] {
                            null};
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listFilter;
                    // tro holds the list filter built from nps.aaob, and it is set on the first
                    // call that finds it null.
                    if ((FX_EXTENDED.ft.tro == null)) {
                        listFilter = new XFunc(FX_EXTENDED.ft.nps.aaob);
                        FX_EXTENDED.ft.tro = listFilter;
                    }
                    else {
                        listFilter = FX_EXTENDED.ft.tro;
                    }
                    // Writing through the alias fills listPredicates before RT.Axis reads it.
                    listSlots[listIndex] = listFilter;
                    System.Collections.Generic.List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext enumContext = c4046;
                    string enumAxis = "child";
                    string enumTest = "name";
                    string enumName = "enumeration";
                    string enumPrefix = "";
                    XFunc[] enumPredicates = new XFunc[] {
                            null};
                    XFunc[] enumSlots = enumPredicates;
                    int enumIndex = 0;
                    XFunc enumFilter;
                    // trp holds the value filter built from nps.aaoc, and it is cached the same
                    // way as tro.
                    if ((FX_EXTENDED.ft.trp == null)) {
                        enumFilter = new XFunc(FX_EXTENDED.ft.nps.aaoc);
                        FX_EXTENDED.ft.trp = enumFilter;
                    }
                    else {
                        enumFilter = FX_EXTENDED.ft.trp;
                    }
                    enumSlots[enumIndex] = enumFilter;
                    // The result turns on RT.EBV of the filtered enumeration entries, just as in
                    // aang.
                    valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
                }
                else {
                    // An empty codeValue17 is accepted without the code database being requested.
                    valid = true;
                }
                return RT.B(valid);
            }
            
            /// <summary>
            /// Tests whether the id attribute of the context node equals the integer 17, the same
            /// test as aanh.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaob(EvalContext c4047) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4047), c4047, "attribute", "name", "id", "", null), RT.I(17));
            }
            
            /// <summary>
            /// Tests whether the value attribute of the context node equals codeValue17 read
            /// through c4048, the same test as aani.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoc(EvalContext c4048) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4048), c4048, "attribute", "name", "value", "", null), RT.Var(c4048, "codeValue17"));
            }
            
            /// <summary>
            /// Selects IssuerAssignedID under each line's UltimateCustomerOrderReferencedDocument,
            /// using six child steps from RT.Root.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaod(EvalContext c4049) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4049), c4049, "child", "name", "CrossIndustryInvoice", "rsm", null), c4049, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4049, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4049, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4049, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4049, "child", "name", "IssuerAssignedID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoe(EvalContext c4050) {
                return RT.Axis(RT.Dot(c4050), c4050, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects LineID under each line's UltimateCustomerOrderReferencedDocument.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaof(EvalContext c4051) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4051), c4051, "child", "name", "CrossIndustryInvoice", "rsm", null), c4051, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4051, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4051, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4051, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4051, "child", "name", "LineID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the context node, the same selection as aaoe.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaog(EvalContext c4052) {
                return RT.Axis(RT.Dot(c4052), c4052, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the ram:Name children of each line's
            /// UltimateCustomerOrderReferencedDocument.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoh(EvalContext c4053) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4053), c4053, "child", "name", "CrossIndustryInvoice", "rsm", null), c4053, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4053, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4053, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4053, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4053, "child", "name", "Name", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the constant call to the function named true with an empty argument array.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoi(EvalContext c4054) {
                return RT.Call(c4054, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects ReferenceTypeCode under each line's UltimateCustomerOrderReferencedDocument.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoj(EvalContext c4055) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4055), c4055, "child", "name", "CrossIndustryInvoice", "rsm", null), c4055, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4055, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4055, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4055, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4055, "child", "name", "ReferenceTypeCode", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the constant call to the function named true, which does not depend on the
            /// context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaok(EvalContext c4056) {
                return RT.Call(c4056, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects TypeCode under each line's UltimateCustomerOrderReferencedDocument.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaol(EvalContext c4057) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4057), c4057, "child", "name", "CrossIndustryInvoice", "rsm", null), c4057, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4057, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4057, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4057, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4057, "child", "name", "TypeCode", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the constant call to the function named true with no arguments.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaom(EvalContext c4058) {
                return RT.Call(c4058, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects URIID under each line's UltimateCustomerOrderReferencedDocument, the last
            /// selector in the ultimate customer order set.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaon(EvalContext c4059) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4059), c4059, "child", "name", "CrossIndustryInvoice", "rsm", null), c4059, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4059, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4059, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4059, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), c4059, "child", "name", "URIID", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Makes the constant call to the function named true with an empty argument array.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoo(EvalContext c4060) {
                return RT.Call(c4060, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects ActualDeliverySupplyChainEvent under each line's SpecifiedLineTradeDelivery.
            /// This path has only five child steps, because the delivery elements sit directly
            /// under the line item's delivery part rather than under an agreement reference.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaop(EvalContext c4061) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4061), c4061, "child", "name", "CrossIndustryInvoice", "rsm", null), c4061, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4061, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4061, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4061, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Counts the ram:OccurrenceDateTime children of the context node and compares the
            /// count with 1, so the test holds only for exactly one child. For example, zero
            /// children or two children give counts of 0 and 2, and either makes the comparison
            /// false.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoq(EvalContext c4062) {
                return RT.Cmp("=", false, RT.Call(c4062, "count", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c4062), c4062, "child", "name", "OccurrenceDateTime", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Selects the DateTimeString under OccurrenceDateTime of each line's
            /// ActualDeliverySupplyChainEvent, using seven child steps. The last step uses the udt
            /// prefix, not the qdt prefix used in the order reference date paths.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaor(EvalContext c4063) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4063), c4063, "child", "name", "CrossIndustryInvoice", "rsm", null), c4063, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4063, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4063, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4063, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), c4063, "child", "name", "OccurrenceDateTime", "ram", null), c4063, "child", "name", "DateTimeString", "udt", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the format attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaos(EvalContext c4064) {
                return RT.Axis(RT.Dot(c4064), c4064, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Makes the same format attribute selection as aaos.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaot(EvalContext c4065) {
                return RT.Axis(RT.Dot(c4065), c4065, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Checks codeValue3 in the same way the codeValue17 checks work, but against the cl
            /// element whose id equals 3. An empty codeValue3 passes, and a non-empty one depends
            /// on RT.EBV of the matching enumeration entries.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaou(EvalContext c4066) {
                bool valid;
                // The variable read here is codeValue3, so it must be bound in c4066 before this
                // method is called.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4066, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c4066, "codeValue3")}), RT.I(0))) == false)) {
                    System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4066, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4066, null), c4066, "child", "name", "codedb", "", null);
                    EvalContext listContext = c4066;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[] {
                            null};
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listFilter;
                    // tsk caches the list filter built from nps.aaov, and it is filled on the
                    // first call that finds it null.
                    if ((FX_EXTENDED.ft.tsk == null)) {
                        listFilter = new XFunc(FX_EXTENDED.ft.nps.aaov);
                        FX_EXTENDED.ft.tsk = listFilter;
                    }
                    else {
                        listFilter = FX_EXTENDED.ft.tsk;
                    }
                    // This assignment fills listPredicates through its alias listSlots; it must
                    // come before the cl selection.
                    listSlots[listIndex] = listFilter;
                    System.Collections.Generic.List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext enumContext = c4066;
                    string enumAxis = "child";
                    string enumTest = "name";
                    string enumName = "enumeration";
                    string enumPrefix = "";
                    XFunc[] enumPredicates = new XFunc[] {
                            null};
                    XFunc[] enumSlots = enumPredicates;
                    int enumIndex = 0;
                    XFunc enumFilter;
                    // tsl caches the value filter built from nps.aaow for the enumeration step.
                    if ((FX_EXTENDED.ft.tsl == null)) {
                        enumFilter = new XFunc(FX_EXTENDED.ft.nps.aaow);
                        FX_EXTENDED.ft.tsl = enumFilter;
                    }
                    else {
                        enumFilter = FX_EXTENDED.ft.tsl;
                    }
                    enumSlots[enumIndex] = enumFilter;
                    // valid is taken from RT.EBV of the enumeration children of the cl elements
                    // that the list filter selected.
                    valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
                }
                else {
                    // An empty codeValue3 takes this branch and passes.
                    valid = true;
                }
                return RT.B(valid);
            }
            
            /// <summary>
            /// Tests whether the id attribute of the context node equals the integer 3.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaov(EvalContext c4067) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4067), c4067, "attribute", "name", "id", "", null), RT.I(3));
            }
            
            /// <summary>
            /// Tests whether the value attribute of the context node equals the variable codeValue3
            /// read through c4068.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaow(EvalContext c4068) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4068), c4068, "attribute", "name", "value", "", null), RT.Var(c4068, "codeValue3"));
            }
            
            /// <summary>
            /// Selects BilledQuantity under each line's SpecifiedLineTradeDelivery, using five
            /// child steps from RT.Root.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaox(EvalContext c4069) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4069), c4069, "child", "name", "CrossIndustryInvoice", "rsm", null), c4069, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4069, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4069, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4069, "child", "name", "BilledQuantity", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the unitCode attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoy(EvalContext c4070) {
                return RT.Axis(RT.Dot(c4070), c4070, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Checks codeValue15 against the cl element whose id equals 15, following the same
            /// two-filter lookup as the other checks. An empty codeValue15 passes without the code
            /// database being requested.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aaoz(EvalContext c4071) {
                bool valid;
                // The branch depends only on whether codeValue15 has a length other than 0, and
                // that variable must already be bound in c4071.
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4071, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c4071, "codeValue15")}), RT.I(0))) == false)) {
                    System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4071, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4071, null), c4071, "child", "name", "codedb", "", null);
                    EvalContext listContext = c4071;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[] {
                            null};
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listFilter;
                    // tsp caches the list filter built from nps.aapa, and it is filled on the
                    // first call that finds it null.
                    if ((FX_EXTENDED.ft.tsp == null)) {
                        listFilter = new XFunc(FX_EXTENDED.ft.nps.aapa);
                        FX_EXTENDED.ft.tsp = listFilter;
                    }
                    else {
                        listFilter = FX_EXTENDED.ft.tsp;
                    }
                    // Writing through listSlots is what places the filter into listPredicates.
                    listSlots[listIndex] = listFilter;
                    System.Collections.Generic.List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext enumContext = c4071;
                    string enumAxis = "child";
                    string enumTest = "name";
                    string enumName = "enumeration";
                    string enumPrefix = "";
                    XFunc[] enumPredicates = new XFunc[] {
                            null};
                    XFunc[] enumSlots = enumPredicates;
                    int enumIndex = 0;
                    XFunc enumFilter;
                    // tsq caches the value filter built from nps.aapb for the enumeration step.
                    if ((FX_EXTENDED.ft.tsq == null)) {
                        enumFilter = new XFunc(FX_EXTENDED.ft.nps.aapb);
                        FX_EXTENDED.ft.tsq = enumFilter;
                    }
                    else {
                        enumFilter = FX_EXTENDED.ft.tsq;
                    }
                    enumSlots[enumIndex] = enumFilter;
                    // The outcome comes from RT.EBV of the enumeration entries that passed the
                    // value filter.
                    valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
                }
                else {
                    // An empty codeValue15 is accepted here.
                    valid = true;
                }
                return RT.B(valid);
            }
            
            /// <summary>
            /// Tests whether the id attribute of the context node equals the integer 15.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aapa(EvalContext c4072) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4072), c4072, "attribute", "name", "id", "", null), RT.I(15));
            }
            
            /// <summary>
            /// Tests whether the value attribute of the context node equals codeValue15 read
            /// through c4073.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aapb(EvalContext c4073) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4073), c4073, "attribute", "name", "value", "", null), RT.Var(c4073, "codeValue15"));
            }
            
            /// <summary>
            /// Selects ChargeFreeQuantity under each line's SpecifiedLineTradeDelivery, the same
            /// five-step chain that aaox uses for BilledQuantity.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aapc(EvalContext c4074) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4074), c4074, "child", "name", "CrossIndustryInvoice", "rsm", null), c4074, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4074, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4074, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4074, "child", "name", "ChargeFreeQuantity", "ram", null),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Reads the unitCode attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aapd(EvalContext c4075) {
                return RT.Axis(RT.Dot(c4075), c4075, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Makes the same unitCode selection as aapd, in a separate method so that the two can
            /// change independently.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aape(EvalContext c4076) {
                return RT.Axis(RT.Dot(c4076), c4076, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Runs a second codeValue15 check, with the same logic as aaoz but its own cache
            /// fields, tsv and tsw. A change to the code list lookup has to be made in both copies.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated()]
            internal System.Collections.Generic.List<object> aapf(EvalContext c4077) {
                bool valid;
                if ((RT.EBV(RT.Cmp("=", false, RT.Call(c4077, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c4077, "codeValue15")}), RT.I(0))) == false)) {
                    System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4077, "document", new System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4077, null), c4077, "child", "name", "codedb", "", null);
                    EvalContext listContext = c4077;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[] {
                            null};
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listFilter;
                    // tsv caches the list filter built from nps.aapg, and it is separate from tsp,
                    // which serves aaoz.
                    if ((FX_EXTENDED.ft.tsv == null)) {
                        listFilter = new XFunc(FX_EXTENDED.ft.nps.aapg);
                        FX_EXTENDED.ft.tsv = listFilter;
                    }
                    else {
                        listFilter = FX_EXTENDED.ft.tsv;
                    }
                    // This assignment fills the shared array before RT.Axis reads listPredicates.
                    listSlots[listIndex] = listFilter;
                    System.Collections.Generic.List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext enumContext = c4077;
                    string enumAxis = "child";
                    string enumTest = "name";
                    string enumName = "enumeration";
                    string enumPrefix = "";
                    XFunc[] enumPredicates = new XFunc[] {
                            null};
                    XFunc[] enumSlots = enumPredicates;
                    int enumIndex = 0;
                    XFunc enumFilter;
                    // tsw caches the value filter built from nps.aaph, and it is separate from
                    // tsq.
                    if ((FX_EXTENDED.ft.tsw == null)) {
                        enumFilter = new XFunc(FX_EXTENDED.ft.nps.aaph);
                        FX_EXTENDED.ft.tsw = enumFilter;
                    }
                    else {
                        enumFilter = FX_EXTENDED.ft.tsw;
                    }
                    enumSlots[enumIndex] = enumFilter;
                    // valid comes from RT.EBV of the enumeration entries under the selected cl
                    // elements that pass the value filter.
                    valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
                }
                else {
                    // An empty codeValue15 passes here as well.
                    valid = true;
                }
                // RT.B wraps the boolean result so that it returns as a List<object>, like every
                // other method in this class.
                return RT.B(valid);
            }
        }
    }
}
