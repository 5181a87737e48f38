/*
 * Evaluates XPath-style tests over an invoice XML tree, each method building one expression from
 * nested calls whose string arguments name the axis, local name and prefix of every step. Some
 * methods start at the document root and select a node sequence, such as the ExchangedDocument,
 * the header trade agreement or the included notes, and union it with an empty sequence. The other
 * methods work relative to the context node they are given and return a comparison, a count check
 * or a boolean. Several methods build a predicate delegate on first use and keep it in an instance
 * field, so later calls on the same instance reuse it. The code-list check reads a separate XML
 * file through the document function and the variable codeValue3 from the evaluation context.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Tests whether the space-normalized text of the context node differs from that of the
            /// first node matched by //ram:SpecifiedTradeSettlementPaymentMeans/ram:TypeCode.
            /// Example: with TypeCode values '30' and '58', the test gives '58' != '30' (true) on
            /// the second node and false on the first. Counting the nodes that pass therefore shows
            /// whether any payment-means TypeCode differs from the first one.
            /// </summary>
            [SpecialName]
            internal List<object> xbp(EvalContext context)
            {
                string op = "!=";
                bool flag = false;
                // The left operand is the node under test, not a document-wide value, so the
                // result changes with the context node even though the right side does not.
                List<object> left = RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Dot(context)
                });
                EvalContext callContext = context;
                string funcName = "normalize-space";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                // The path goes through every descendant-or-self node of the root, so
                // SpecifiedTradeSettlementPaymentMeans elements are found at any depth, not only
                // at a fixed position.
                List<object> typeCodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "TypeCode", "ram", null);
                EvalContext filterContext = context;
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // The predicate delegate is created on the first call and stored in qdv, and every
                // later call on this instance reuses that same delegate.
                if (qdv != null)
                {
                    predicate = qdv;
                }
                else
                {
                    predicate = new XFunc(nps.xbq);
                    qdv = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // With the constant-1 predicate, the filter keeps only the first TypeCode in
                // document order, so normalize-space receives at most one node. If no TypeCode
                // exists, it receives an empty sequence.
                argsRef[argIndex] = RT.Filter(typeCodes, filterContext, predicates);
                return RT.Cmp(op, flag, left, RT.Call(callContext, funcName, args));
            }
            /// <summary>
            /// A predicate that ignores its context and returns a value built from decimal.One.
            /// Under XPath predicate rules, a numeric value selects by position, so it keeps only
            /// the first node of the filtered sequence.
            /// </summary>
            [SpecialName]
            internal List<object> xbq(EvalContext context)
            {
                return RT.I(decimal.One);
            }
            /// <summary>
            /// Passes when no //ram:SpecifiedTradeSettlementPaymentMeans/ram:Information element
            /// has normalized text that differs from the first such element, that is, when all of
            /// them agree. Example: the values 'A', ' A ', 'B' give one mismatch ('B'), a count of
            /// 1 and a false result. Zero or one Information element gives a count of 0 and passes.
            /// </summary>
            [SpecialName]
            internal List<object> xbr(EvalContext context)
            {
                string op = "=";
                bool flag = false;
                EvalContext callContext = context;
                string funcName = "count";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                // paymentMeans is the base for the Information step below. The xbs predicate walks
                // again from the root on its own to find the first Information to compare against.
                List<object> paymentMeans = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "Information";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Cached in qdz and bound to nps.xbs, which is evaluated once per Information node
                // to decide whether that node is counted.
                if (qdz != null)
                {
                    predicate = qdz;
                }
                else
                {
                    predicate = new XFunc(nps.xbs);
                    qdz = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                argsRef[argIndex] = RT.Axis(paymentMeans, axisContext, axis, test, localName, prefix, predicates);
                // count(...) = 0, so one mismatching Information node is enough to make the test
                // fail.
                return RT.Cmp(op, flag, RT.Call(callContext, funcName, args), RT.I(decimal.Zero));
            }
            /// <summary>
            /// The predicate used by xbr. It is true when the context Information node's normalized
            /// text differs from the first Information found under any payment means in the
            /// document. It has the same form as xbp, with only the element name and the cache
            /// field changed.
            /// </summary>
            [SpecialName]
            internal List<object> xbs(EvalContext context)
            {
                string op = "!=";
                bool flag = false;
                List<object> left = RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Dot(context)
                });
                EvalContext callContext = context;
                string funcName = "normalize-space";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                List<object> information = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "Information", "ram", null);
                EvalContext filterContext = context;
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Cached in qdy. The bound xbt predicate narrows the document-wide Information
                // list to its first node.
                if (qdy != null)
                {
                    predicate = qdy;
                }
                else
                {
                    predicate = new XFunc(nps.xbt);
                    qdy = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // As in xbp, the filter keeps only the first Information node, and that node is
                // the reference every other node is compared against.
                argsRef[argIndex] = RT.Filter(information, filterContext, predicates);
                return RT.Cmp(op, flag, left, RT.Call(callContext, funcName, args));
            }
            /// <summary>
            /// The same constant positional predicate as xbq, kept as its own method with its own
            /// cache field, qdy.
            /// </summary>
            [SpecialName]
            internal List<object> xbt(EvalContext context)
            {
                return RT.I(decimal.One);
            }
            /// <summary>
            /// Passes when the whole document holds at most one ram:PaymentReference under any
            /// ram:ApplicableHeaderTradeSettlement. A count of 0 also passes. The path starts at
            /// the root, so the context node does not change the result.
            /// </summary>
            [SpecialName]
            internal List<object> xbu(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PaymentReference", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Encodes "if any CategoryCode equals 'B', then every CountryID must equal 'IT'", with
            /// both elements searched anywhere in the document. CountryID != 'IT' is an existential
            /// test that is true when at least one CountryID differs, so its negation needs all of
            /// them to equal 'IT'. The negation also holds when there is no CountryID at all.
            /// </summary>
            [SpecialName]
            internal List<object> xbv(EvalContext context)
            {
                bool matches;
                // The CategoryCode comparison is evaluated only when the CountryID test succeeds,
                // which matches the short-circuit of an XPath "and".
                if (RT.EBV(RT.Call(context, "not", new List<object>[]
                {
                    RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CountryID", "ram", null), RT.S("IT"))
                })))
                {
                    matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("B")));
                }
                else
                {
                    matches = false;
                }
                bool result;
                // When matches is false, the result falls back to not(CategoryCode = 'B').
                // Example: a 'B' code with CountryIDs 'IT' and 'FR' gives false on both sides, so
                // the test fails. A document with no 'B' code passes whatever its countries are.
                if (!RT.EBV(RT.B(matches)))
                {
                    result = RT.EBV(RT.Call(context, "not", new List<object>[]
                    {
                        RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("B"))
                    }));
                }
                else
                {
                    result = true;
                }
                return RT.B(result);
            }
            /// <summary>
            /// Encodes "if any CategoryCode equals 'B', then no CategoryCode may equal 'S'" over
            /// the whole document. Example: codes 'B' and 'S' together make matches false and the
            /// fallback false, so the test fails. 'B' alone or 'S' alone passes.
            /// </summary>
            [SpecialName]
            internal List<object> xbw(EvalContext context)
            {
                bool matches;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("B"))))
                {
                    matches = RT.EBV(RT.Call(context, "not", new List<object>[]
                    {
                        RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"))
                    }));
                }
                else
                {
                    matches = false;
                }
                bool result;
                // The fallback evaluates the 'B' comparison again, so when matches is false the
                // test passes only for documents that have no 'B' code.
                if (!RT.EBV(RT.B(matches)))
                {
                    result = RT.EBV(RT.Call(context, "not", new List<object>[]
                    {
                        RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("B"))
                    }));
                }
                else
                {
                    result = true;
                }
                return RT.B(result);
            }
            /// <summary>
            /// Selects the ram:IncludedNote children of
            /// /rsm:CrossIndustryInvoice/rsm:ExchangedDocument that have at least one
            /// ram:SubjectCode child. This path is anchored at the root element, unlike the
            /// descendant searches above, so notes placed under any other element are left out.
            /// </summary>
            [SpecialName]
            internal List<object> xbx(EvalContext context)
            {
                List<object>[] parts = new List<object>[2];
                List<object>[] partsRef = parts;
                int partIndex = 0;
                List<object> document = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "IncludedNote";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Cached in qee and bound to nps.xby, the predicate that looks for the SubjectCode
                // child.
                if (qee != null)
                {
                    predicate = qee;
                }
                else
                {
                    predicate = new XFunc(nps.xby);
                    qee = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                partsRef[partIndex] = RT.Axis(document, axisContext, axis, test, localName, prefix, predicates);
                // The second union operand is an empty sequence, so the union holds only the
                // filtered notes.
                parts[1] = RT.Empty();
                return RT.Union(parts);
            }
            /// <summary>
            /// The predicate for xbx. It returns the SubjectCode children themselves, and a
            /// non-empty node sequence counts as true in a predicate, so a note is kept when it has
            /// at least one.
            /// </summary>
            [SpecialName]
            internal List<object> xby(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "child", "name", "SubjectCode", "ram", null);
            }
            /// <summary>
            /// True when the context node has a ram:ContentCode child or, failing that, a
            /// ram:Content child. A node with neither gives false.
            /// </summary>
            [SpecialName]
            internal List<object> xbz(EvalContext context)
            {
                bool result;
                // Content is looked up only when ContentCode is absent, so a node that has
                // ContentCode passes without a Content child.
                if (!RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "ContentCode", "ram", null)))
                {
                    result = RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "Content", "ram", null));
                }
                else
                {
                    result = true;
                }
                return RT.B(result);
            }
            /// <summary>
            /// Selects the ApplicableHeaderTradeAgreement under the root CrossIndustryInvoice and
            /// SupplyChainTradeTransaction. The methods that follow read SellerTradeParty,
            /// BuyerTradeParty and AdditionalReferencedDocument relative to whatever context node
            /// they receive.
            /// </summary>
            [SpecialName]
            internal List<object> xca(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Passes when the context node's ram:AdditionalReferencedDocument children whose
            /// normalized TypeCode is '916' have at most one ram:Name among them. Example: two such
            /// documents, each with a Name, give a count of 2 and fail. A Name on a document with
            /// any other TypeCode is not counted.
            /// </summary>
            [SpecialName]
            internal List<object> xcb(EvalContext context)
            {
                string op = "<=";
                bool flag = false;
                EvalContext callContext = context;
                string funcName = "count";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                List<object> current = RT.Dot(context);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Cached in qei and bound to nps.xcc, the TypeCode test that picks which
                // referenced documents are counted.
                if (qei != null)
                {
                    predicate = qei;
                }
                else
                {
                    predicate = new XFunc(nps.xcc);
                    qei = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                // The predicate filters the documents before the Name step is taken, so the count
                // covers all matching documents together rather than each one on its own.
                argsRef[argIndex] = RT.Axis(RT.Axis(current, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "Name", "ram", null);
                return RT.Cmp(op, flag, RT.Call(callContext, funcName, args), RT.I(decimal.One));
            }
            /// <summary>
            /// The predicate for xcb. It compares the normalized text of the document's
            /// ram:TypeCode children with the literal '916', so a code with spaces before or after
            /// it still matches.
            /// </summary>
            [SpecialName]
            internal List<object> xcc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)
                }), RT.S("916"));
            }
            /// <summary>
            /// Has the same form as xcb but counts ram:AttachmentBinaryObject children of the '916'
            /// documents, allowing at most one across all of them.
            /// </summary>
            [SpecialName]
            internal List<object> xcd(EvalContext context)
            {
                string op = "<=";
                bool flag = false;
                EvalContext callContext = context;
                string funcName = "count";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                List<object> current = RT.Dot(context);
                EvalContext axisContext = context;
                string axis = "child";
                string test = "name";
                string localName = "AdditionalReferencedDocument";
                string prefix = "ram";
                XFunc[] predicates = new XFunc[1];
                XFunc[] predicatesRef = predicates;
                int predicateIndex = 0;
                XFunc predicate;
                // Cached in qek, separately from qei, even though the bound xce performs the same
                // test as xcc.
                if (qek != null)
                {
                    predicate = qek;
                }
                else
                {
                    predicate = new XFunc(nps.xce);
                    qek = predicate;
                }
                predicatesRef[predicateIndex] = predicate;
                argsRef[argIndex] = RT.Axis(RT.Axis(current, axisContext, axis, test, localName, prefix, predicates), context, "child", "name", "AttachmentBinaryObject", "ram", null);
                return RT.Cmp(op, flag, RT.Call(callContext, funcName, args), RT.I(decimal.One));
            }
            /// <summary>
            /// Performs the same test as xcc and serves as the predicate for xcd.
            /// </summary>
            [SpecialName]
            internal List<object> xce(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)
                }), RT.S("916"));
            }
            /// <summary>
            /// Fails when the context node's SellerTradeParty/DefinedTradeContact path leads to
            /// both a PersonName and a DepartmentName. The two paths are evaluated separately, so a
            /// PersonName on one contact and a DepartmentName on another contact also make the test
            /// fail.
            /// </summary>
            [SpecialName]
            internal List<object> xcf(EvalContext context)
            {
                EvalContext callContext = context;
                string funcName = "not";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                bool hasBoth;
                // DepartmentName is looked up only when a PersonName exists. Without one, hasBoth
                // stays false and not(false) passes.
                if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "PersonName", "ram", null)))
                {
                    hasBoth = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "DepartmentName", "ram", null));
                }
                else
                {
                    hasBoth = false;
                }
                argsRef[argIndex] = RT.B(hasBoth);
                return RT.Call(callContext, funcName, args);
            }
            /// <summary>
            /// The same test as xcf applied to BuyerTradeParty contacts, including the same
            /// behavior across separate contacts.
            /// </summary>
            [SpecialName]
            internal List<object> xcg(EvalContext context)
            {
                EvalContext callContext = context;
                string funcName = "not";
                List<object>[] args = new List<object>[1];
                List<object>[] argsRef = args;
                int argIndex = 0;
                bool hasBoth;
                if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "PersonName", "ram", null)))
                {
                    hasBoth = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "DepartmentName", "ram", null));
                }
                else
                {
                    hasBoth = false;
                }
                argsRef[argIndex] = RT.B(hasBoth);
                return RT.Call(callContext, funcName, args);
            }
            /// <summary>
            /// Passes only when the context node has exactly one ram:SellerTradeParty child. Having
            /// none or having two both fail.
            /// </summary>
            [SpecialName]
            internal List<object> xch(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "SellerTradeParty", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Passes only when the context node has exactly one ram:BuyerTradeParty child. Having
            /// none or having two both fail.
            /// </summary>
            [SpecialName]
            internal List<object> xci(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "BuyerTradeParty", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects the root-anchored ApplicableHeaderTradeDelivery, unioned with an empty
            /// sequence, as the node that ShipToTradeParty checks are read from.
            /// </summary>
            [SpecialName]
            internal List<object> xcj(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// If the context node has ShipToTradeParty/PostalTradeAddress, at least one CountryID
            /// under it must compare unequal to the empty literal. If there is no such address, the
            /// test passes. An address with no CountryID child leaves the comparison with no items,
            /// which gives false, so the test fails.
            /// </summary>
            [SpecialName]
            internal List<object> xck(EvalContext context)
            {
                bool matches;
                if (RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null)))
                {
                    // The CountryID path is walked again from the context node instead of reusing
                    // the address sequence found by the condition.
                    matches = RT.EBV(RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.S("")));
                }
                else
                {
                    matches = false;
                }
                bool result;
                // When matches is false, not(address) rescues only the case where there is no
                // address. An address whose CountryID check failed still gives false here.
                if (!RT.EBV(RT.B(matches)))
                {
                    result = RT.EBV(RT.Call(context, "not", new List<object>[]
                    {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null)
                    }));
                }
                else
                {
                    result = true;
                }
                return RT.B(result);
            }
            /// <summary>
            /// Selects every InvoiceReferencedDocument under the root's header trade settlement,
            /// the nodes that the IssuerAssignedID checks read from.
            /// </summary>
            [SpecialName]
            internal List<object> xcl(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceReferencedDocument", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// True when any ram:IssuerAssignedID child compares unequal to the empty literal. With
            /// no such child, the comparison has nothing to test and is false.
            /// </summary>
            [SpecialName]
            internal List<object> xcm(EvalContext context)
            {
                return RT.Cmp("!=", false, RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null), RT.S(""));
            }
            /// <summary>
            /// Passes only with exactly one ram:IssuerAssignedID child, so a repeated ID fails even
            /// when its text is non-empty.
            /// </summary>
            [SpecialName]
            internal List<object> xcn(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects the root's ExchangedDocument element, whose direct children the count checks
            /// below examine.
            /// </summary>
            [SpecialName]
            internal List<object> xco(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Passes only with exactly one ram:ID child. Having none or having two both fail.
            /// </summary>
            [SpecialName]
            internal List<object> xcp(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// At most one ram:Name child; a node with no Name also passes.
            /// </summary>
            [SpecialName]
            internal List<object> xcq(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Passes only with exactly one ram:TypeCode child.
            /// </summary>
            [SpecialName]
            internal List<object> xcr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// At most one ram:LanguageID child; a node with no LanguageID passes.
            /// </summary>
            [SpecialName]
            internal List<object> xcs(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "LanguageID", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects the EffectiveSpecifiedPeriod directly under ExchangedDocument. A period
            /// placed elsewhere is not selected.
            /// </summary>
            [SpecialName]
            internal List<object> xct(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "EffectiveSpecifiedPeriod", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Passes only with exactly one ram:CompleteDateTime child.
            /// </summary>
            [SpecialName]
            internal List<object> xcu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompleteDateTime", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects udt:DateTimeString under the period's CompleteDateTime. This is the only
            /// step here that uses the udt prefix.
            /// </summary>
            [SpecialName]
            internal List<object> xcv(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "EffectiveSpecifiedPeriod", "ram", null), context, "child", "name", "CompleteDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Returns the unprefixed format attribute of the context node as a sequence that is
            /// empty when the attribute is absent.
            /// </summary>
            [SpecialName]
            internal List<object> xcw(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }
            /// <summary>
            /// The same format-attribute lookup as xcw, kept as a separate method.
            /// </summary>
            [SpecialName]
            internal List<object> xcx(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }
            /// <summary>
            /// Checks codeValue3 against a code list. When its string length is 0 the check passes.
            /// Otherwise it passes only if the XML file loaded through the document function has a
            /// codedb child holding a cl element with id equal to the numeric literal 3, and under
            /// it an enumeration whose value attribute equals codeValue3.
            /// </summary>
            [SpecialName]
            internal List<object> xcy(EvalContext context)
            {
                bool valid;
                // A zero-length value returns true at once, so the external file is loaded only
                // when there is a value to look up.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                {
                    RT.Var(context, "codeValue3")
                }), RT.I(decimal.Zero))))
                {
                    // The loaded document goes through Filter with null predicates before the
                    // codedb step. The codedb, cl and enumeration steps all use an empty prefix.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), context, null), context, "child", "name", "codedb", "", null);
                    EvalContext listContext = context;
                    string listAxis = "child";
                    string listTest = "name";
                    string listName = "cl";
                    string listPrefix = "";
                    XFunc[] listPredicates = new XFunc[1];
                    XFunc[] listPredicatesRef = listPredicates;
                    int listPredicateIndex = 0;
                    XFunc listPredicate;
                    // Cached in qff and bound to nps.xcz, which picks the cl element by its id
                    // attribute.
                    if (qff != null)
                    {
                        listPredicate = qff;
                    }
                    else
                    {
                        listPredicate = new XFunc(nps.xcz);
                        qff = listPredicate;
                    }
                    listPredicatesRef[listPredicateIndex] = listPredicate;
                    List<object> codeList = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
                    EvalContext entryContext = context;
                    string entryAxis = "child";
                    string entryTest = "name";
                    string entryName = "enumeration";
                    string entryPrefix = "";
                    XFunc[] entryPredicates = new XFunc[1];
                    XFunc[] entryPredicatesRef = entryPredicates;
                    int entryPredicateIndex = 0;
                    XFunc entryPredicate;
                    // Cached in qfg and bound to nps.xda, which matches an enumeration entry
                    // against codeValue3.
                    if (qfg != null)
                    {
                        entryPredicate = qfg;
                    }
                    else
                    {
                        entryPredicate = new XFunc(nps.xda);
                        qfg = entryPredicate;
                    }
                    entryPredicatesRef[entryPredicateIndex] = entryPredicate;
                    // Any matching enumeration makes valid true. No matching entry, or no list
                    // with that id, leaves the sequence empty and gives false.
                    valid = RT.EBV(RT.Axis(codeList, entryContext, entryAxis, entryTest, entryName, entryPrefix, entryPredicates));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }
            /// <summary>
            /// The predicate that picks the cl element. Its id attribute is compared with a number
            /// rather than a string.
            /// </summary>
            [SpecialName]
            internal List<object> xcz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(3L)));
            }
            /// <summary>
            /// The predicate that matches an enumeration whose value attribute equals codeValue3,
            /// read from the context again for each entry tested.
            /// </summary>
            [SpecialName]
            internal List<object> xda(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue3"));
            }
            /// <summary>
            /// Selects the Description under ExchangedDocument/EffectiveSpecifiedPeriod, anchored
            /// at the root element.
            /// </summary>
            [SpecialName]
            internal List<object> xdb(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "EffectiveSpecifiedPeriod", "ram", null), context, "child", "name", "Description", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Returns the result of calling the true function with no arguments. The context node
            /// is never examined, so the outcome does not depend on the document.
            /// </summary>
            [SpecialName]
            internal List<object> xdc(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the EndDateTime under ExchangedDocument/EffectiveSpecifiedPeriod.
            /// </summary>
            [SpecialName]
            internal List<object> xdd(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "EffectiveSpecifiedPeriod", "ram", null), context, "child", "name", "EndDateTime", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Like xdc, returns the true call's result without reading the context node.
            /// </summary>
            [SpecialName]
            internal List<object> xde(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the StartDateTime under ExchangedDocument/EffectiveSpecifiedPeriod.
            /// </summary>
            [SpecialName]
            internal List<object> xdf(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "EffectiveSpecifiedPeriod", "ram", null), context, "child", "name", "StartDateTime", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Like xdc, returns the true call's result without reading the context node.
            /// </summary>
            [SpecialName]
            internal List<object> xdg(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the ram:ID directly under the root's ExchangedDocument.
            /// </summary>
            [SpecialName]
            internal List<object> xdh(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Returns the schemeID attribute of the context node, or an empty sequence when it is
            /// absent.
            /// </summary>
            [SpecialName]
            internal List<object> xdi(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Selects every IncludedNote under ExchangedDocument. Unlike xbx, this one keeps notes
            /// that have no SubjectCode.
            /// </summary>
            [SpecialName]
            internal List<object> xdj(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "IncludedNote", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// At most one ram:Content child; a note with none passes.
            /// </summary>
            [SpecialName]
            internal List<object> xdk(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "Content", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// At most one ram:SubjectCode child; a note with none passes.
            /// </summary>
            [SpecialName]
            internal List<object> xdl(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "SubjectCode", "ram", null)
                }), RT.I(decimal.One));
            }
            /// <summary>
            /// Selects the ContentCode children of all root-anchored IncludedNote elements, so one
            /// node is returned for each code across every note.
            /// </summary>
            [SpecialName]
            internal List<object> xdm(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "IncludedNote", "ram", null), context, "child", "name", "ContentCode", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Returns the listID attribute of the context node, or an empty sequence when it is
            /// absent.
            /// </summary>
            [SpecialName]
            internal List<object> xdn(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }
            /// <summary>
            /// Returns the listVersionID attribute of the context node, or an empty sequence when
            /// it is absent.
            /// </summary>
            [SpecialName]
            internal List<object> xdo(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
            }
            /// <summary>
            /// Selects the SubjectCode children of all root-anchored IncludedNote elements.
            /// </summary>
            [SpecialName]
            internal List<object> xdp(EvalContext context)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "IncludedNote", "ram", null), context, "child", "name", "SubjectCode", "ram", null),
                    RT.Empty()
                });
            }
            /// <summary>
            /// Returns the context node itself, so the result is whatever node the caller passes
            /// in.
            /// </summary>
            [SpecialName]
            internal List<object> xdq(EvalContext context)
            {
                return RT.Dot(context);
            }
        }
    }
}
