/*
 * Builds path and test expressions over an invoice tree rooted at rsm:CrossIndustryInvoice. Every
 * method takes an EvalContext and returns a List<object> built from RT helper calls. Thirteen
 * selector methods start from RT.Root(context) and name the path SupplyChainTradeTransaction,
 * ApplicableHeaderTradeAgreement, AdditionalReferencedDocument, then usually one child element;
 * each pairs that path with a TypeCode test taken from a sibling method. The selector wraps that
 * sibling method in an XFunc over nps and keeps the delegate in a field, so the delegate is built
 * on first use and reused afterwards. The remaining methods work from the context item (RT.Dot):
 * they read an attribute, count children, return true, or look up a code-list variable in
 * FACTUR-X_EXTENDED_codedb.xml.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Fills a two-slot branch array and hands it to RT.Union. Slot 0 gets the
            /// IssuerAssignedID step taken under the AdditionalReferencedDocument entries that
            /// carry the TypeCode 130 predicate, and slot 1 gets RT.Empty(). The starting point is
            /// RT.Root(context), not RT.Dot, so the selection is made from the root of the tree
            /// whichever node the context sits on.
            /// </summary>
            internal List<object> xfv(EvalContext context)
            {
                // The array has length 2 because RT.Union receives the whole array. Index 1 is set
                // to RT.Empty() below rather than left null, so both entries are set when the
                // union is formed.
                List<object>[] branches = new List<object>[2];
                // target refers to the same array object as branches, and slot is 0, so the write
                // to target[slot] further down fills branches[0].
                List<object>[] target = branches;
                int slot = 0;
                // Three nested RT.Axis calls name the fixed steps rsm:CrossIndustryInvoice,
                // rsm:SupplyChainTradeTransaction and ram:ApplicableHeaderTradeAgreement. Each of
                // them passes null as its predicate array.
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                // The arguments of the next step, ram:AdditionalReferencedDocument on the child
                // axis, are held in locals so that the step can be called with a predicate array
                // instead of null.
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                // The array has one slot, because this step has a single predicate: the TypeCode
                // test.
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // qic is null until the first call. That call creates the delegate over nps.xfw
                // and stores it; later calls pick up the stored delegate, so a change to the bound
                // method only takes effect while qic is still null.
                if (qic != null)
                {
                    predicate = qic;
                }
                else
                {
                    predicate = new XFunc(nps.xfw); qic = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                // The inner RT.Axis call carries the predicate on the AdditionalReferencedDocument
                // step. The outer call adds ram:IssuerAssignedID with no predicate, so the
                // TypeCode test is applied to the document entry and not to the ID element.
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "IssuerAssignedID", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate that xfv binds. It compares the ram:TypeCode child of the context item
            /// with the literal "130" built by RT.S, using the = operator with false as the second
            /// argument to RT.Cmp.
            /// </summary>
            internal List<object> xfw(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Passes the attribute axis with local name schemeID and an empty prefix, whereas the
            /// element steps pass ram. It starts at RT.Dot, so the result depends on the node the
            /// caller has made current.
            /// </summary>
            internal List<object> xfx(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Same shape as xfv, with its own cache field qif. Only the last step differs:
            /// ram:LineID instead of IssuerAssignedID.
            /// </summary>
            internal List<object> xfy(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // qif is a separate field from qic even though xfz repeats the test in xfw, so xfv
                // and xfy never share a delegate.
                if (qif != null)
                {
                    predicate = qif;
                }
                else
                {
                    predicate = new XFunc(nps.xfz); qif = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "LineID", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Same TypeCode = "130" test as xfw, in a separate method. A change to the filter
            /// value in one of these predicates leaves the other predicates with the old value.
            /// </summary>
            internal List<object> xfz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Calls the zero-argument function true through RT.Call with an empty argument array.
            /// Nothing in the call reads the context item.
            /// </summary>
            internal List<object> xga(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }

            /// <summary>
            /// Selects ram:Name under the TypeCode 130 AdditionalReferencedDocument entries. Its
            /// predicate delegate, over nps.xgc, is kept in qii.
            /// </summary>
            internal List<object> xgb(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qii != null)
                {
                    predicate = qii;
                }
                else
                {
                    predicate = new XFunc(nps.xgc); qii = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "Name", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xgb, with the same comparison against "130" as xfw.
            /// </summary>
            internal List<object> xgc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Returns the same constant call to true as xga.
            /// </summary>
            internal List<object> xgd(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }

            /// <summary>
            /// Same path as xfv, but it ends at ram:ReferenceTypeCode. The predicate over nps.xgf
            /// is cached in qil.
            /// </summary>
            internal List<object> xge(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qil != null)
                {
                    predicate = qil;
                }
                else
                {
                    predicate = new XFunc(nps.xgf); qil = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "ReferenceTypeCode", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xge. It compares TypeCode with "130".
            /// </summary>
            internal List<object> xgf(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Returns the context item itself through RT.Dot, with no step or test applied.
            /// </summary>
            internal List<object> xgg(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Looks up the variable codeValue20 in code list 20 of FACTUR-X_EXTENDED_codedb.xml.
            /// If the string-length of the variable is 0, isValid is set to true and the file is
            /// never requested, so an empty value passes. Otherwise the result is RT.EBV of the
            /// enumeration entries that the two cached predicates select. Example: if codeValue20
            /// is empty, string-length gives 0, the = 0 comparison is true, its negation is false,
            /// and the method returns RT.B(true).
            /// </summary>
            internal List<object> xgh(EvalContext context)
            {
                bool isValid;
                // The comparison is negated, so the lookup branch runs only for a value whose
                // string-length is not 0. Example: a three-character value gives length 3. The = 0
                // test is then false, the ! makes it true, and the code-db lookup follows.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue20")}), RT.I(0m)))) 
                {
                    // Calls the document function with the code-db file name, passes the result
                    // through RT.Filter with a null predicate argument, then takes the unprefixed
                    // codedb child. The document call is made again on every call that enters this
                    // branch.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                    EvalContext listContext = context;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[1];
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listPredicate;
                    // qio holds the list predicate over nps.xgi, which compares the id attribute
                    // of a cl element with 20. It is created on first use, like the selector
                    // caches.
                    if (qio != null)
                    {
                        listPredicate = qio;
                    }
                    else
                    {
                        listPredicate = new XFunc(nps.xgi); qio = listPredicate;
                    }
                    listSlots[listIndex] = listPredicate;
                    // codeList holds the cl step selected with the id predicate. It becomes the
                    // input of the enumeration step below, so the values are looked up only inside
                    // that list.
                    List<object> codeList = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext entryContext = context;
                    string entryAxis = "child";
                    string entryTest = "name";
                    string entryName = "enumeration";
                    string entryPrefix = "";
                    XFunc[] entryPredicates = new XFunc[1];
                    XFunc[] entrySlots = entryPredicates;
                    int entryIndex = 0;
                    XFunc entryPredicate;
                    // qip holds the entry predicate over nps.xgj, which compares the value
                    // attribute of an enumeration element with codeValue20.
                    if (qip != null)
                    {
                        entryPredicate = qip;
                    }
                    else
                    {
                        entryPredicate = new XFunc(nps.xgj); qip = entryPredicate;
                    }
                    entrySlots[entryIndex] = entryPredicate;
                    // isValid is RT.EBV applied to the enumeration step taken under codeList with
                    // the value predicate. The outcome therefore depends on both predicates: the
                    // cl id and the enumeration value.
                    isValid = RT.EBV(RT.Axis(codeList, entryContext, entryAxis, entryTest, entryName, entryPrefix, entryPredicates));
                }
                else 
                {
                    isValid = true;
                }
                // RT.B wraps the C# bool, so the method returns the same List<object> type as the
                // other expressions.
                return RT.B(isValid);
            }

            /// <summary>
            /// Compares the id attribute of the context element with RT.I(20m). This is a number
            /// built from a decimal literal, unlike the string literals used in the TypeCode tests.
            /// </summary>
            internal List<object> xgi(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(20m));
            }

            /// <summary>
            /// Reads codeValue20 through RT.Var from the context passed in. This is the same
            /// variable name that xgh tests for length, so both depend on the same binding being
            /// available.
            /// </summary>
            internal List<object> xgj(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue20"));
            }

            /// <summary>
            /// Ends at ram:TypeCode under the entries whose own TypeCode test passes. For an entry
            /// with a single TypeCode, the selected node is the same element the predicate compared
            /// with "130".
            /// </summary>
            internal List<object> xgk(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qir != null)
                {
                    predicate = qir;
                }
                else
                {
                    predicate = new XFunc(nps.xgl); qir = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "TypeCode", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xgk, with the "130" comparison again.
            /// </summary>
            internal List<object> xgl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Same as xgg: returns RT.Dot(context) unchanged.
            /// </summary>
            internal List<object> xgm(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Same logic as xgh, but for codeValue40 and code list 40. The cl predicate is cached
            /// in qiu and the enumeration predicate in qiv. An empty codeValue40 makes the method
            /// return true without calling the document function.
            /// </summary>
            internal List<object> xgn(EvalContext context)
            {
                bool isValid;
                // A non-empty codeValue40 makes this negated comparison true and leads into the
                // lookup. An empty value skips the lookup and sets isValid to true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue40")}), RT.I(0m)))) 
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                    EvalContext listContext = context;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[1];
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listPredicate;
                    if (qiu != null)
                    {
                        listPredicate = qiu;
                    }
                    else
                    {
                        listPredicate = new XFunc(nps.xgo); qiu = listPredicate;
                    }
                    listSlots[listIndex] = listPredicate;
                    List<object> codeList = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext entryContext = context;
                    string entryAxis = "child";
                    string entryTest = "name";
                    string entryName = "enumeration";
                    string entryPrefix = "";
                    XFunc[] entryPredicates = new XFunc[1];
                    XFunc[] entrySlots = entryPredicates;
                    int entryIndex = 0;
                    XFunc entryPredicate;
                    if (qiv != null)
                    {
                        entryPredicate = qiv;
                    }
                    else
                    {
                        entryPredicate = new XFunc(nps.xgp); qiv = entryPredicate;
                    }
                    entrySlots[entryIndex] = entryPredicate;
                    isValid = RT.EBV(RT.Axis(codeList, entryContext, entryAxis, entryTest, entryName, entryPrefix, entryPredicates));
                }
                else 
                {
                    isValid = true;
                }
                return RT.B(isValid);
            }

            /// <summary>
            /// Compares the cl id attribute with RT.I(40m) for the list that xgn searches.
            /// </summary>
            internal List<object> xgo(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(40m));
            }

            /// <summary>
            /// Compares an enumeration's value attribute with codeValue40, read through RT.Var.
            /// </summary>
            internal List<object> xgp(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue40"));
            }

            /// <summary>
            /// Ends at ram:URIID under the TypeCode 130 entries. The predicate over nps.xgr is
            /// cached in qix.
            /// </summary>
            internal List<object> xgq(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qix != null)
                {
                    predicate = qix;
                }
                else
                {
                    predicate = new XFunc(nps.xgr); qix = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "URIID", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xgq. It is the last of the "130" comparisons; the predicates
            /// after it compare with "50".
            /// </summary>
            internal List<object> xgr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("130"));
            }

            /// <summary>
            /// Constant call to the true function, as in xga.
            /// </summary>
            internal List<object> xgs(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }

            /// <summary>
            /// Differs from the other selectors: it stops at the AdditionalReferencedDocument step
            /// and adds no child step after it. The predicate over nps.xgu compares TypeCode with
            /// "50" and is cached in qja.
            /// </summary>
            internal List<object> xgt(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qja != null)
                {
                    predicate = qja;
                }
                else
                {
                    predicate = new XFunc(nps.xgu); qja = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                // Only one RT.Axis call wraps agreement here, so the branch holds the document
                // entries themselves rather than one of their children.
                target[slot] = RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xgt. From here on, the TypeCode predicates compare with "50"
            /// instead of "130", each in its own method with its own cache field.
            /// </summary>
            internal List<object> xgu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Compares the count of ram:IssuerAssignedID children of the context item with 1.
            /// Example: one ID gives count 1 and the test passes; none gives 0 and two give 2, and
            /// both of those fail, so the test rejects a missing element as well as a repeated one.
            /// </summary>
            internal List<object> xgv(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Same count test as xgv, applied to ram:TypeCode children. Exactly one TypeCode child
            /// makes the = 1 comparison true; zero or several make it false.
            /// </summary>
            internal List<object> xgw(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Ends at ram:AttachmentBinaryObject under the TypeCode 50 entries. The predicate over
            /// nps.xgy is cached in qje.
            /// </summary>
            internal List<object> xgx(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qje != null)
                {
                    predicate = qje;
                }
                else
                {
                    predicate = new XFunc(nps.xgy); qje = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "AttachmentBinaryObject", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xgx. It compares TypeCode with "50".
            /// </summary>
            internal List<object> xgy(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Constant call to true, like xga.
            /// </summary>
            internal List<object> xgz(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }

            /// <summary>
            /// Goes two levels below the document entry: from the TypeCode 50 entries to
            /// ram:FormattedIssueDateTime and then to DateTimeString. DateTimeString is the only
            /// step in these methods that uses the qdt prefix.
            /// </summary>
            internal List<object> xha(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qjh != null)
                {
                    predicate = qjh;
                }
                else
                {
                    predicate = new XFunc(nps.xhb); qjh = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                // Three RT.Axis calls are nested around the predicate step. The TypeCode predicate
                // stays on the innermost AdditionalReferencedDocument step, while the two outer
                // steps pass null.
                target[slot] = RT.Axis(RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xha, comparing TypeCode with "50".
            /// </summary>
            internal List<object> xhb(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Passes the attribute axis for format with an empty prefix, starting from RT.Dot.
            /// </summary>
            internal List<object> xhc(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Same expression as xhc, kept in a separate method. Editing one of them leaves the
            /// other unchanged.
            /// </summary>
            internal List<object> xhd(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Same logic as xgh, but for codeValue17 and code list 17, with its predicates cached
            /// in qjl and qjm. An empty codeValue17 passes without any code-db lookup.
            /// </summary>
            internal List<object> xhe(EvalContext context)
            {
                bool isValid;
                // Only a non-empty codeValue17 makes this negated test true. Example: length 0
                // makes the = 0 comparison true, the negation false, and isValid true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue17")}), RT.I(0m)))) 
                {
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                    EvalContext listContext = context;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[1];
                    XFunc[] listSlots = listPredicates;
                    int listIndex = 0;
                    XFunc listPredicate;
                    if (qjl != null)
                    {
                        listPredicate = qjl;
                    }
                    else
                    {
                        listPredicate = new XFunc(nps.xhf); qjl = listPredicate;
                    }
                    listSlots[listIndex] = listPredicate;
                    List<object> codeList = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext entryContext = context;
                    string entryAxis = "child";
                    string entryTest = "name";
                    string entryName = "enumeration";
                    string entryPrefix = "";
                    XFunc[] entryPredicates = new XFunc[1];
                    XFunc[] entrySlots = entryPredicates;
                    int entryIndex = 0;
                    XFunc entryPredicate;
                    if (qjm != null)
                    {
                        entryPredicate = qjm;
                    }
                    else
                    {
                        entryPredicate = new XFunc(nps.xhg); qjm = entryPredicate;
                    }
                    entrySlots[entryIndex] = entryPredicate;
                    isValid = RT.EBV(RT.Axis(codeList, entryContext, entryAxis, entryTest, entryName, entryPrefix, entryPredicates));
                }
                else 
                {
                    isValid = true;
                }
                return RT.B(isValid);
            }

            /// <summary>
            /// Compares the cl id attribute with RT.I(17m) for the list that xhe searches.
            /// </summary>
            internal List<object> xhf(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(17m));
            }

            /// <summary>
            /// Compares an enumeration's value attribute with codeValue17, read from the context
            /// through RT.Var.
            /// </summary>
            internal List<object> xhg(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
            }

            /// <summary>
            /// Same path and final ram:IssuerAssignedID step as xfv; only the predicate differs,
            /// since it tests for "50" through nps.xhi. It is cached in qjo.
            /// </summary>
            internal List<object> xhh(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qjo != null)
                {
                    predicate = qjo;
                }
                else
                {
                    predicate = new XFunc(nps.xhi); qjo = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "IssuerAssignedID", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xhh, comparing TypeCode with "50".
            /// </summary>
            internal List<object> xhi(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Reads the schemeID attribute of the context item, with the same arguments as xfx.
            /// </summary>
            internal List<object> xhj(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Ends at ram:LineID under the TypeCode 50 entries, mirroring xfy. The predicate over
            /// nps.xhl is cached in qjr.
            /// </summary>
            internal List<object> xhk(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qjr != null)
                {
                    predicate = qjr;
                }
                else
                {
                    predicate = new XFunc(nps.xhl); qjr = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "LineID", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xhk, comparing TypeCode with "50".
            /// </summary>
            internal List<object> xhl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Constant call to true with no arguments.
            /// </summary>
            internal List<object> xhm(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }

            /// <summary>
            /// Ends at ram:Name under the TypeCode 50 entries, mirroring xgb. The predicate over
            /// nps.xho is cached in qju.
            /// </summary>
            internal List<object> xhn(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qju != null)
                {
                    predicate = qju;
                }
                else
                {
                    predicate = new XFunc(nps.xho); qju = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "Name", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xhn, comparing TypeCode with "50".
            /// </summary>
            internal List<object> xho(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Constant call to true, as in xga.
            /// </summary>
            internal List<object> xhp(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }

            /// <summary>
            /// Ends at ram:ReferenceTypeCode under the TypeCode 50 entries, mirroring xge. The
            /// predicate over nps.xhr is cached in qjx.
            /// </summary>
            internal List<object> xhq(EvalContext context)
            {
                List<object>[] branches = new List<object>[2];
                List<object>[] target = branches;
                int slot = 0;
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicateSlots = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                if (qjx != null)
                {
                    predicate = qjx;
                }
                else
                {
                    predicate = new XFunc(nps.xhr); qjx = predicate;
                }
                predicateSlots[predicateIndex] = predicate;
                target[slot] = RT.Axis(RT.Axis(agreement, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "ReferenceTypeCode", "ram", null);
                branches[1] = RT.Empty();
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate bound by xhq, comparing TypeCode with "50".
            /// </summary>
            internal List<object> xhr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null), RT.S("50"));
            }

            /// <summary>
            /// Constant call to true, the same expression as xga and the other true-returning
            /// methods.
            /// </summary>
            internal List<object> xhs(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[]{});
            }
        }
    }
}
