/*
 * Evaluates XPath-style expressions over a cross-industry invoice. Each method takes an
 * EvalContext and returns its result as a List<object> sequence. Selector methods start at the
 * document root and walk
 * rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement
 * down to payment terms, monetary summation amounts or allowance/charge reason codes. Test methods
 * work relative to the context item: they check element counts, compare currencyID with the header
 * currencies, or look up a code held in a context variable among the enumeration entries of
 * FACTUR-X_BASIC_codedb.xml. Predicate methods are wrapped in XFunc delegates that are created on
 * first use, cached in fields and handed to RT.Axis to filter a step; apart from that cache, the
 * methods share no state.
 */
namespace AlviNia.Validation.Rules {
    using AlviNia.Validation;

    internal partial class FX_BASIC : CompiledRuleSet {
        internal sealed partial class fq {
            
            /// <summary>
            /// Tests the context node's ram:ChargeIndicator/udt:Indicator against the string
            /// "true". The "=" comparison works over sequences, so one matching Indicator is
            /// enough; a node with no Indicator compares an empty sequence and yields false.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nfw(global::AlviNia.Validation.EvalContext context) {
                // Both axis steps are child steps with no predicate (null), so a ChargeIndicator
                // with several Indicator children passes if any one of them is "true".
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Yields true only when the context node has a listID attribute whose value differs
            /// from "5153". For example, listID="5153" gives false, a missing listID gives false,
            /// and listID="X" gives true.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nfx(global::AlviNia.Validation.EvalContext context) {
                bool result;
                // The double not() turns the attribute sequence into an existence test:
                // not(@listID) is true when the attribute is absent, so negating it again is true
                // only when the attribute is present. When it is absent, the else branch sets
                // false without running the value comparison.
                if (RT.EBV(RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null)})}))) {
                    // Runs only when listID exists, so the comparison always has an attribute to
                    // compare with "5153".
                    result = RT.EBV(RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null), RT.S("5153"))}));
                }
                else {
                    // A missing listID ends up here, which makes the method behave like "@listID
                    // and not(@listID = '5153')" with short-circuit evaluation.
                    result = false;
                }
                // RT.B wraps the C# bool back into the List<object> form that every method here
                // returns.
                return RT.B(result);
            }
            
            /// <summary>
            /// Constant condition: calls the XPath true() function with no arguments, so the result
            /// is true whatever the context holds.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nfy(global::AlviNia.Validation.EvalContext context) {
                return RT.Call(context, "true", new global::System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects the ram:ReasonCode children of the header's
            /// ram:SpecifiedTradeAllowanceCharge elements, with both steps filtered. The path is
            /// anchored at RT.Root, so the result does not depend on the context item.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nfz(global::AlviNia.Validation.EvalContext context) {
                // Walks the three fixed levels from the root to the header settlement. If any
                // level is missing, the sequence is empty and the later steps select nothing.
                global::System.Collections.Generic.List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                // Keeps only the allowance/charge elements accepted by the jpd.nga predicate. The
                // delegate is built on the first call and stored in lfp, and later calls reuse it.
                global::System.Collections.Generic.List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new global::AlviNia.Validation.XFunc[] {
                            lfp ?? (lfp = new global::AlviNia.Validation.XFunc(jpd.nga))});
                // The ReasonCode step is filtered by jpd.ngb, cached in lfq. The union with
                // RT.Empty() adds no nodes, so the result is exactly the filtered ReasonCode
                // elements.
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(charges, context, "child", "name", "ReasonCode", "ram", new global::AlviNia.Validation.XFunc[] {
                                    lfq ?? (lfq = new global::AlviNia.Validation.XFunc(jpd.ngb))}),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Same test as nfw: true when any ram:ChargeIndicator/udt:Indicator child path of the
            /// context node has the string value "true", false when the path selects nothing.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nga(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// True when the context node has no listID attribute; not() of an empty attribute
            /// sequence is true.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngb(global::AlviNia.Validation.EvalContext context) {
                return RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null)});
            }
            
            /// <summary>
            /// Returns the context item itself, the "." expression, with no navigation.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngc(global::AlviNia.Validation.EvalContext context) {
                return RT.Dot(context);
            }
            
            /// <summary>
            /// Checks the code held in variable codeValue22 against code list 22 of
            /// FACTUR-X_BASIC_codedb.xml. An empty code passes, and a non-empty code passes only if
            /// it appears as the value of an enumeration entry in that list.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngd(global::AlviNia.Validation.EvalContext context) {
                bool result;
                // The code value is read from the context with RT.Var, so codeValue22 must already
                // be bound in the context before this runs. A string length of 0 takes the else
                // branch, so an empty value never triggers the document lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new global::System.Collections.Generic.List<object>[] {
                                RT.Var(context, "codeValue22")}), RT.I(0m)))) {
                    // Loads the code database with document(), keeps the returned nodes through
                    // RT.Filter (no predicates are given), then steps to codedb/cl and keeps only
                    // the cl elements that pass jpd.nge, cached in lft.
                    global::System.Collections.Generic.List<object> codeLists = RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new global::System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new global::AlviNia.Validation.XFunc[] {
                                lft ?? (lft = new global::AlviNia.Validation.XFunc(jpd.nge))});
                    // Any enumeration child accepted by jpd.ngf (cached in lfu) makes the
                    // effective boolean value true. For example, codeValue22 = "ABC" with no
                    // enumeration whose value attribute is "ABC" selects nothing and yields false.
                    result = RT.EBV(RT.Axis(codeLists, context, "child", "name", "enumeration", "", new global::AlviNia.Validation.XFunc[] {
                                lfu ?? (lfu = new global::AlviNia.Validation.XFunc(jpd.ngf))}));
                }
                else {
                    // An empty code value counts as passing, so the check only constrains codes
                    // that are present.
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Predicate on a cl element: its id attribute compared with the numeric literal 22. An
            /// element without id compares an empty sequence and is rejected.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nge(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(22m));
            }
            
            /// <summary>
            /// Predicate on an enumeration element: its value attribute must equal the context
            /// variable codeValue22. This is the same variable that ngd tests for emptiness.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngf(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue22"));
            }
            
            /// <summary>
            /// Selects every ram:SpecifiedTradePaymentTerms element under the header settlement,
            /// starting from the root. The union with an empty sequence leaves the selection
            /// unchanged.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngg(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradePaymentTerms", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Allows zero or one ram:Description child: count() &lt;= 1, so 0 passes and 2 fails.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngh(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "Description", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Allows zero or one ram:DirectDebitMandateID child of the context node. An absent
            /// element passes, because count() is 0.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngi(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "DirectDebitMandateID", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Selects the DirectDebitMandateID elements of all payment terms under the header
            /// settlement, from the root. If there are several payment terms, their mandate IDs are
            /// gathered into one sequence.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngj(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), context, "child", "name", "DirectDebitMandateID", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the context node, or an empty sequence if it has
            /// none.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngk(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the udt:DateTimeString under each payment term's ram:DueDateDateTime. Note
            /// the udt prefix on the last step while the others use ram.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngl(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), context, "child", "name", "DueDateDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the format attribute of the context node; an empty sequence when absent.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngm(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Identical expression to ngm: the context node's format attribute.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngn(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same code-list check as ngd, but for variable codeValue3 and the cl element whose id
            /// equals 3. An empty codeValue3 passes without opening the code database.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngo(global::AlviNia.Validation.EvalContext context) {
                bool result;
                // A zero-length codeValue3 goes to the else branch, which yields true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new global::System.Collections.Generic.List<object>[] {
                                RT.Var(context, "codeValue3")}), RT.I(0m)))) {
                    // Opens FACTUR-X_BASIC_codedb.xml and keeps the cl elements that pass jpd.ngp,
                    // using the delegate cached in lge.
                    global::System.Collections.Generic.List<object> codeLists = RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new global::System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new global::AlviNia.Validation.XFunc[] {
                                lge ?? (lge = new global::AlviNia.Validation.XFunc(jpd.ngp))});
                    // True if at least one enumeration in the selected lists passes jpd.ngq
                    // (cached in lgf); otherwise false.
                    result = RT.EBV(RT.Axis(codeLists, context, "child", "name", "enumeration", "", new global::AlviNia.Validation.XFunc[] {
                                lgf ?? (lgf = new global::AlviNia.Validation.XFunc(jpd.ngq))}));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Predicate on cl elements: id attribute equal to the numeric literal 3.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngp(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(3m));
            }
            
            /// <summary>
            /// Predicate on enumeration elements: the value attribute must equal the context
            /// variable codeValue3.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngq(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue3"));
            }
            
            /// <summary>
            /// Selects the header's ram:SpecifiedTradeSettlementHeaderMonetarySummation elements,
            /// from the root, for use as a context by the count tests that follow.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngr(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Requires exactly one ram:LineTotalAmount child; 0 or 2 both fail.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngs(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// ram:ChargeTotalAmount is optional but must not repeat: count() &lt;= 1.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngt(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "ChargeTotalAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// ram:AllowanceTotalAmount is optional but must not repeat: count() &lt;= 1.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngu(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "AllowanceTotalAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Requires exactly one ram:TaxBasisTotalAmount child.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngv(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "TaxBasisTotalAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Counts only the TaxTotalAmount children whose currency matches the invoice currency,
            /// and allows at most one. Amounts in other currencies are filtered out before
            /// counting, so they never cause a failure here.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngw(global::AlviNia.Validation.EvalContext context) {
                // The filter is jpd.ngx, cached in lgm. For example, two TaxTotalAmount elements
                // with currencyID "EUR" when InvoiceCurrencyCode is "EUR" give a count of 2 and a
                // false result.
                global::System.Collections.Generic.List<object> taxTotals = RT.Axis(RT.Dot(context), context, "child", "name", "TaxTotalAmount", "ram", new global::AlviNia.Validation.XFunc[] {
                            lgm ?? (lgm = new global::AlviNia.Validation.XFunc(jpd.ngx))});
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            taxTotals}), RT.I(1m));
            }
            
            /// <summary>
            /// Predicate on a TaxTotalAmount: its currencyID attribute must equal
            /// ram:InvoiceCurrencyCode found two parent steps up. From a TaxTotalAmount under the
            /// monetary summation, those two steps reach the header settlement. A missing attribute
            /// or a missing code makes the comparison false.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngx(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null));
            }
            
            /// <summary>
            /// Same rule as ngw, for the tax currency: at most one TaxTotalAmount whose currencyID
            /// equals TaxCurrencyCode. The filter is jpd.ngz, cached in lgo.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngy(global::AlviNia.Validation.EvalContext context) {
                global::System.Collections.Generic.List<object> taxTotals = RT.Axis(RT.Dot(context), context, "child", "name", "TaxTotalAmount", "ram", new global::AlviNia.Validation.XFunc[] {
                            lgo ?? (lgo = new global::AlviNia.Validation.XFunc(jpd.ngz))});
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            taxTotals}), RT.I(1m));
            }
            
            /// <summary>
            /// Predicate: the context node's currencyID must equal ram:TaxCurrencyCode two parent
            /// steps up. If the grandparent has no TaxCurrencyCode, the comparison is against an
            /// empty sequence and every node is rejected.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> ngz(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "TaxCurrencyCode", "ram", null));
            }
            
            /// <summary>
            /// Requires exactly one ram:GrandTotalAmount child.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nha(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "GrandTotalAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// ram:TotalPrepaidAmount may be absent or appear once.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhb(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "TotalPrepaidAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Requires exactly one ram:DuePayableAmount child.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhc(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "count", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "DuePayableAmount", "ram", null)}), RT.I(1m));
            }
            
            /// <summary>
            /// Selects AllowanceTotalAmount under the header monetary summation, from the root. The
            /// result is empty when the optional element is absent.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhd(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "AllowanceTotalAmount", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the context node's currencyID attribute; empty when the attribute is
            /// missing.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhe(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects ChargeTotalAmount under the header monetary summation, from the root.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhf(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "ChargeTotalAmount", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the context node's currencyID attribute, as nhe does.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhg(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects DuePayableAmount under the header monetary summation, from the root.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhh(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "DuePayableAmount", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the currencyID attribute of the context node.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhi(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects GrandTotalAmount under the header monetary summation, from the root.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhj(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "GrandTotalAmount", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the currencyID attribute of the context node.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhk(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects LineTotalAmount under the header monetary summation, from the root.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhl(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "LineTotalAmount", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the currencyID attribute of the context node.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhm(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects TaxBasisTotalAmount under the header monetary summation, from the root.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhn(global::AlviNia.Validation.EvalContext context) {
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxBasisTotalAmount", "ram", null),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Returns the currencyID attribute of the context node.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nho(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects the summation's TaxTotalAmount elements that pass jpd.nhq (cached in lhf),
            /// which is the complement of the two currency filters used by ngw and ngy.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhp(global::AlviNia.Validation.EvalContext context) {
                // Only the path down to the monetary summation is computed here; the filtered
                // TaxTotalAmount step is taken inside the union below.
                global::System.Collections.Generic.List<object> summation = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(summation, context, "child", "name", "TaxTotalAmount", "ram", new global::AlviNia.Validation.XFunc[] {
                                    lhf ?? (lhf = new global::AlviNia.Validation.XFunc(jpd.nhq))}),
                        RT.Empty()});
            }
            
            /// <summary>
            /// True when the context node's currencyID matches neither InvoiceCurrencyCode nor
            /// TaxCurrencyCode on the grandparent. For example, with invoice currency EUR, no tax
            /// currency and currencyID "USD", both comparisons are false, so both not() calls are
            /// true and the result is true. A missing currencyID also gives true, because both
            /// comparisons are false.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhq(global::AlviNia.Validation.EvalContext context) {
                bool result;
                // First branch: the amount does not use the invoice currency. If it does, the else
                // branch returns false without checking the tax currency.
                if (RT.EBV(RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null))}))) {
                    // Reached only for a non-invoice currency; the result is true unless the
                    // currency equals the tax currency.
                    result = RT.EBV(RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "TaxCurrencyCode", "ram", null))}));
                }
                else {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Constant condition: XPath true(), independent of the context.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhr(global::AlviNia.Validation.EvalContext context) {
                return RT.Call(context, "true", new global::System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects the summation's TaxTotalAmount elements in the invoice currency, using the
            /// jpd.nht filter cached in lhi.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhs(global::AlviNia.Validation.EvalContext context) {
                global::System.Collections.Generic.List<object> summation = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
                return RT.Union(new global::System.Collections.Generic.List<object>[] {
                        RT.Axis(summation, context, "child", "name", "TaxTotalAmount", "ram", new global::AlviNia.Validation.XFunc[] {
                                    lhi ?? (lhi = new global::AlviNia.Validation.XFunc(jpd.nht))}),
                        RT.Empty()});
            }
            
            /// <summary>
            /// Predicate: currencyID equals ram:InvoiceCurrencyCode of the grandparent. This is the
            /// same test as ngx, but held in its own cached delegate.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nht(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null));
            }
            
            /// <summary>
            /// Returns the currencyID attribute of the context node.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhu(global::AlviNia.Validation.EvalContext context) {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Same code-list check as ngd and ngo, for variable codeValue23 against the cl element
            /// with id 23. An empty value passes.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhv(global::AlviNia.Validation.EvalContext context) {
                bool result;
                // A zero-length codeValue23 goes straight to the true branch, and
                // FACTUR-X_BASIC_codedb.xml is not read.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new global::System.Collections.Generic.List<object>[] {
                                RT.Var(context, "codeValue23")}), RT.I(0m)))) {
                    // Steps from the loaded code database through codedb to the cl elements that
                    // pass jpd.nhw, cached in lhl.
                    global::System.Collections.Generic.List<object> codeLists = RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new global::System.Collections.Generic.List<object>[] {
                                        RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new global::AlviNia.Validation.XFunc[] {
                                lhl ?? (lhl = new global::AlviNia.Validation.XFunc(jpd.nhw))});
                    // The effective boolean value is true as soon as one enumeration passes
                    // jpd.nhx (cached in lhm).
                    result = RT.EBV(RT.Axis(codeLists, context, "child", "name", "enumeration", "", new global::AlviNia.Validation.XFunc[] {
                                lhm ?? (lhm = new global::AlviNia.Validation.XFunc(jpd.nhx))}));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Predicate on cl elements: the id attribute compared with the numeric literal 23.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhw(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(23m));
            }
            
            /// <summary>
            /// Predicate on enumeration elements: the value attribute must equal the context
            /// variable codeValue23.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> nhx(global::AlviNia.Validation.EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue23"));
            }
        }
    }
}
